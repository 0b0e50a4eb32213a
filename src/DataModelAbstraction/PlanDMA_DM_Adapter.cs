/*
 * Presents a DM.IPlan as an IPlanDMA by reading the wrapped plan on every getter call, with
 * nothing cached. Enum-typed plan properties are returned as their integer values. Approval data
 * comes from the plan's approval module, where a missing plan or module yields null rather than an
 * exception. ID and ObjectID report the same value.
 */
using System;

namespace DataModelAbstraction
{
    class PlanDMA_DM_Adapter : IPlanDMA
    {
        private DM.IPlan mPlan;
        public PlanDMA_DM_Adapter(DM.IPlan _plan)
        {
            mPlan = _plan;
        }

        /// <summary>
        /// Both this and ID return the plan's ObjectID and throw NullReferenceException when it has
        /// none.
        /// </summary>
        public long ObjectID
        {
            get
            {
                if (mPlan.ObjectID.HasValue)
                {
                    return mPlan.ObjectID.Value;
                }
                else
                {
                    throw new NullReferenceException();
                }

            }
        }

        public long ID
        {
            get
            {
                if (mPlan.ObjectID.HasValue)
                {
                    return mPlan.ObjectID.Value;
                }
                else
                {
                    throw new NullReferenceException();
                }
            }
        }

        public string Name
        {
            get
            {
                return mPlan.Name;
            }
        }

        public string Label
        {
            get
            {
                return mPlan.Label;
            }
        }

        public string Description
        {
            get
            {
                return mPlan.Description;
            }
        }

        public string Intent
        {
            get
            {
                return mPlan.PlanIntent;
            }
        }

        /// <summary>
        /// The int is the underlying value of the plan's enum; PlanType and ExternalSubtype are
        /// converted the same way.
        /// </summary>
        public int BrachyTreatmentType
        {
            get
            {
                return ((int)mPlan.BrachyTreatmentType);
            }
        }

        public int PlanType
        {
            get
            {
                return ((int)mPlan.PlanType);
            }
        }

        public int? ApprovalStatus
        {
            get
            {
                // Null-conditional access gives null if the plan, its approval module or the
                // status is missing; otherwise an enum member with value 2 is returned as 2.
                var approval_status = mPlan?.ApprovalModule?.ApprovalStatus;
                if (approval_status.HasValue)
                {
                    return (int)approval_status.GetValueOrDefault();
                }
                else
                {
                    return null;
                }
            }
        }

        public string ReviewerName
        {
            get
            {
                return mPlan?.ApprovalModule?.ReviewerName;
            }
        }

        public DateTime? PlanDateTime
        {
            get
            {
                // Unlike the approval getters, this and the other direct reads dereference mPlan
                // without ?., so a null plan throws here.
                return mPlan.PlanDateTime;
            }
        }

        public DateTime? CreationDateTime
        {
            get
            {
                return mPlan.CreationDateTime;
            }
        }

        public DateTime? ReviewDateTime
        {
            get
            {
                return mPlan?.ApprovalModule?.ReviewDateTime;
            }
        }

        public int ExternalSubtype
        {
            get
            {
                return (int)mPlan.ExternalSubtype;
            }
        }
    }
}
