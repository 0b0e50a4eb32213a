/*
 * Links a dose to a plan by storing both ObjectIDs at construction, with read-only IDs afterwards.
 * Unlike the dose-plan adapter, it makes no completeness check, so objects in any completeness
 * state are accepted.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class DoseStubPlanDMA_DM_Adapter : DataModelAbstraction.IDoseStubPlan_DMA
    {
        public DoseStubPlanDMA_DM_Adapter(IDose _dose, IPlan _plan)
        {
            Initialize(_dose, _plan);
        }

        public long ID
        {
            get
            {
                // ID is not backed by any value and always throws.
                throw new NotImplementedException();
            }
        }

        public long DoseID
        {
            get;
            private set;
        }

        public long StubPlanID
        {
            get;
            private set;
        }

        private void Initialize(IDose _dose, IPlan _plan)
        {
            // not support nullable argument
            if (_dose == null || _plan == null)
            {
                // Checked before any ObjectID access; a missing ObjectID on either object then
                // throws as well.
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (_dose.ObjectID.HasValue)
            {
                DoseID = _dose.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (_plan.ObjectID.HasValue)
            {
                StubPlanID = _plan.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
