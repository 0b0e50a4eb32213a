/*
 * Links an RT image to its plan by storing the image's ObjectID and its plan's ObjectID at
 * construction. Only the plan's completeness is checked, not the image's, and a null image
 * argument throws NullReferenceException on the first read. ID throws NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class RTImagePlanDMA_DM_Adapter:DataModelAbstraction.IRTImagePlanDMA
    {
        public RTImagePlanDMA_DM_Adapter(IRTImage _rt_image)
        {
            Initialize(_rt_image);
        }

        public long ID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public long RTImageID
        {
            get;
            private set;
        }

        public long PlanID
        {
            get;
            private set;
        }

        private void Initialize(IRTImage _rt_image)
        {
            // for upload
            if (_rt_image.Plan?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete)
            {
                // A null Plan makes the ?. chain null and is refused here with
                // NotSupportedException, before Plan.ObjectID is read below.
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
            if (_rt_image.Plan.ObjectID.HasValue)
            {
                PlanID = _rt_image.Plan.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
