/*
 * Records a plan-to-structure-set link from a single plan, storing the ObjectIDs of the plan and
 * its structure set at construction. Unlike the plan-structure-set adapter, it skips the
 * completeness check, so incomplete objects are accepted. A missing plan, structure set or
 * ObjectID still throws NullReferenceException, and ID and both setters throw
 * NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class PlanStubStrSetDMA_DM_Adapter : DataModelAbstraction.IPlanStubStrSetDMA
    {
        long mPlanID;
        long mStubStructureSetID;

        public PlanStubStrSetDMA_DM_Adapter(IPlan _plan)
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
            get
            {
                return mPlanID;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public long StubStructureSetID
        {
            get
            {
                return mStubStructureSetID;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        private void Initialize(IPlan _plan)
        {
            // The structure set is checked here explicitly because no completeness check runs
            // first to catch a null one.
            if (_plan == null || _plan.StructureSet == null)
            {
                throw new NullReferenceException();
            }

            if (_plan.ObjectID.HasValue)
            {
                mPlanID = _plan.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }

            if (_plan.StructureSet.ObjectID.HasValue)
            {
                mStubStructureSetID = _plan.StructureSet.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
