/*
 * Records a plan-to-structure-set link from a single plan. It checks that the plan and its
 * structure set are Complete and have ObjectIDs, then stores both IDs, which stay fixed
 * afterwards. ID throws NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class PlanStrSetDMA_DM_Adapter : DataModelAbstraction.IPlanStrSetDMA
    {
        public PlanStrSetDMA_DM_Adapter(IPlan _plan)
        {
            Initialize(_plan);
        }

        public long ID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public long PlanID
        {
            get;
            private set;
        }

        public long StructureSetID
        {
            get;
            private set;
        }

        private void Initialize(IPlan _plan)
        {
            // not support nullable argument
            if (_plan == null)
            {
                throw new NullReferenceException();
            }

            // for upload
            if (_plan?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete
                || _plan?.StructureSet?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete)
            {
                // A null StructureSet makes the ?. chain null and throws NotSupportedException
                // here, before the StructureSet reads below.
                throw new NotSupportedException();
            }

            // not support nullable argument
            if (_plan.ObjectID != null)
            {
                // The != null test guards the cast, since casting a null long? to long throws
                // InvalidOperationException.
                PlanID = (long)_plan.ObjectID;
            }
            else
            {
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (_plan.StructureSet.ObjectID.HasValue)
            {
                StructureSetID = _plan.StructureSet.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
