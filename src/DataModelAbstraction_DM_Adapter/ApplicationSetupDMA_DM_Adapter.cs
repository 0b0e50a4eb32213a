using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    /// <summary>
    /// Database Mapping Adapter of IApplicationSetup
    /// </summary>
    public class ApplicationSetupDMA_DM_Adapter : DataModelAbstraction.IApplicationSetupDMA
    {
        /// <summary>
        /// These fields are copied once in the constructor, so later changes to the source records
        /// are not seen.
        /// </summary>
        long mID;
        long mPlanID;
        string mType; // from IApplicationSetup
        string mName; // from IApplicationSetup
        int? mNumber; // from IApplicationSetup

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_app_setup">IApplicationSetup</param>
        /// <param name="_plan">IPlan</param>
        public ApplicationSetupDMA_DM_Adapter(IApplicationSetup _app_setup, IPlan _plan)
        {
            // Throws unless both records are non-null, complete and have object IDs.
            Initialize(_app_setup, _plan);
        }

        /// <summary>
        /// ID of this object
        /// </summary>
        public long ID
        {
            get
            {
                return mID;
            }
            set
            {
                // The mapping is read-only, and every setter in this class throws.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ID of this object
        /// </summary>
        public long ObjectID
        {
            get
            {
                return mID;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ID of the IPlan
        /// </summary>
        public long PlanObjectID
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

        /// <summary>
        /// The number specifying when the ApplicationSetup occurred in the ApplicationSetup sequence, i.e. ApplicationSetup 1, 2, 3 etc.
        /// </summary>
        public int? ApplicationSetupNumber
        {
            get
            {
                return mNumber;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// User-defined name for the ApplicationSetup.
        /// </summary>
        public string ApplicationSetupName
        {
            get
            {
                return mName;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Type of the ApplicationSetup.
        /// </summary>
        public string ApplicationSetupType
        {
            get
            {
                return mType;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        // private method
        private void Initialize(IApplicationSetup _app_setup, IPlan _plan)
        {
            // not support nullable argument
            if (_app_setup == null || _plan == null)
            {
                // Null arguments are rejected before anything is copied.
                throw new NullReferenceException();
            }

            // for upload
            if (_app_setup?.CompletenessStateInterface?.CompletenessState != DM.CompletenessStateType.Complete ||
                _plan?.CompletenessStateInterface?.CompletenessState != DM.CompletenessStateType.Complete)
            {
                // Only complete records may be uploaded. This check runs before the ID reads, so
                // an incomplete record fails with NotSupportedException even when it has no ID.
                throw new NotSupportedException();
            }

            // not support nullable argument
            if (_app_setup.ObjectID.HasValue)
            {
                // A missing object ID on either record ends construction with
                // NullReferenceException.
                mID = _app_setup.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }

            // not support nullable argument
            if (_plan.ObjectID.HasValue)
            {
                mPlanID = _plan.ObjectID.Value;
            }
            else
            {
                throw new NullReferenceException();
            }

            // These values may be null and are copied as they stand.
            mType = _app_setup.ApplicationSetupType;
            mName = _app_setup.ApplicationSetupName;
            mNumber = _app_setup.ApplicationSetupNumber;
        }
    }
}
