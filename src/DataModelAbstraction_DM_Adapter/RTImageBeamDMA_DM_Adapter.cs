/*
 * Links an RT image to a beam of its plan. The beam is found by the image's beam number, both
 * objects must be Complete and have ObjectIDs, and their two IDs are then stored. ID throws
 * NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class RTImageBeamDMA_DM_Adapter: DataModelAbstraction.IRTImageBeamDMA
    {
        public RTImageBeamDMA_DM_Adapter(IRTImage _rt_image)
        {
            Initialize(_rt_image);
        }

        public long ID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public long RTImageID
        {
            get;
            set;
        }

        public long BeamID
        {
            get;
            set;
        }

        private void Initialize(IRTImage _rt_image)
        {
            // not support nullable argument
            if (_rt_image == null || _rt_image.BeamNumber == null || _rt_image.Plan == null)
            {
                throw new NullReferenceException();
            }

            // The beam comes from the plan, not from a separate argument; beam number 2 looks up
            // the plan's beam numbered 2.
            IBeam beam = _rt_image.Plan.GetBeamByBeamNumber((int)_rt_image.BeamNumber);

            // for upload
            if (_rt_image?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete ||
                beam.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete)
            {
                // A missing completeness interface on either object also ends up here, since the
                // ?. chain then yields null.
                throw new NotSupportedException();
            }

            // not support nullable argument
            if (_rt_image.ObjectID.HasValue)
            {
                RTImageID = _rt_image.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (beam.ObjectID.HasValue)
            {
                BeamID = beam.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
