/*
 * Records a dose-to-plan link by checking both objects and storing their ObjectIDs once at
 * construction. The IDs have private setters, so they stay fixed afterwards, and ID throws
 * NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    public class DosePlanDMA_DM_Adapter : DataModelAbstraction.IDosePlanDMA
    {
        public DosePlanDMA_DM_Adapter(IDose _dose, IPlan _plan)
        {
            Initialize(_dose, _plan);
        }

        public long ID
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public long DoseID
        {
            get;
            private set;
        }

        public long PlanID
        {
            get;
            private set;
        }

        private void Initialize(IDose _dose, IPlan _plan)
        {
            // not support nullable argument
            if (_dose == null || _plan == null)
            {
                // Null arguments are rejected before the completeness and ObjectID checks, which
                // dereference them.
                throw new NullReferenceException();
            }

            // for upload
            if (_plan?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete ||
                _dose?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete)
            {
                // The plan is tested first, but if either object is not Complete, or lacks a
                // completeness interface, NotSupportedException is thrown.
                throw new NotSupportedException();
            }

            // not support nullable argument
            if (_dose.ObjectID.HasValue)
            {
                DoseID = _dose.ObjectID.Value;
            }
            else
            {
                // A dose without an ObjectID has no key to store, so construction fails.
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (_plan.ObjectID.HasValue)
            {
                PlanID = _plan.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }
        }
    }
}
