/*
 * Records a dose-to-beam link: the constructor checks that both objects are non-null, Complete and
 * have ObjectIDs, then stores the two ObjectIDs. ID has no value and throws
 * NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class DoseBeamDMA_DM_Adapter: DataModelAbstraction.IDoseBeamDMA
    {
        public DoseBeamDMA_DM_Adapter(IDose _dose, IBeam _beam)
        {
            Initialize(_dose, _beam);
        }

        public long ID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Unlike the private setters in the dose-plan adapter, this property and BeamID can be
        /// reassigned by callers after construction.
        /// </summary>
        public long DoseID
        {
            get;
            set;
        }

        public long BeamID
        {
            get;
            set;
        }

        private void Initialize(IDose _dose, IBeam _beam)
        {
            // not support nullable argument
            if (_dose == null || _beam == null)
            {
                throw new NullReferenceException();
            }

            // for upload
            if (_dose?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete ||
                _beam?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete)
            {
                // Thrown when either completeness state is not Complete, including when the
                // completeness interface itself is null.
                throw new NotSupportedException();
            }

            // not support nullable argument
            if (_dose.ObjectID.HasValue)
            {
                // Assigned only after both the null and completeness checks have passed.
                DoseID = _dose.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (_beam.ObjectID.HasValue)
            {
                BeamID = _beam.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
