/*
 * Copies an IBeam's identity and descriptive fields, plus its plan's ObjectID, into private fields
 * at construction and exposes them read-only through IBeamDMA. Construction validates in order:
 * both arguments non-null, both objects in the Complete completeness state, then both ObjectIDs
 * present. Any failure throws, so no adapter is produced. Because the values are copied, the
 * adapter does not follow later changes to the beam, and every setter throws
 * NotImplementedException.
 */
using DM;
using System;

namespace DataModelAbstraction_DM_Adapter
{
    /// <summary>
    /// Database Mapping Adapter of IBeam
    /// </summary>
    public class BeamDMA_DM_Adapter : DataModelAbstraction.IBeamDMA
    {
        /// <summary>
        /// Beam ObjectID, returned by both ID and ObjectID.
        /// </summary>
        long mID;
        /// <summary>
        /// Parent plan's ObjectID, taken from the plan argument rather than read from the beam.
        /// </summary>
        long mPlanID; // from IBeam->Plan
        int? mNumber; // from IBeam
        string mName; // from IBeam
        string mDescription; // from IBeam
        /// <summary>
        /// This field and the next two hold enum values cast to int at construction.
        /// </summary>
        int mBeamTechniqueType; // from IBeam
        int mDicomBeamType; // from IBeam
        int mRadiationType; // from IBeam

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_beam">IBeam</param>
        /// <param name="_plan">IPlan</param>
        public BeamDMA_DM_Adapter(IBeam _beam, IPlan _plan)
        {
            // All validation and copying happens in Initialize, in the order its checks appear.
            Initialize(_beam, _plan);
        }

        /// <summary>
        /// Primary key
        /// </summary>
        public long ID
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
        /// RT object ID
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
        /// Foreign key of IPlan.ObjectID.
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
        /// Reference <see cref="IBeam.BeamNumber"/>
        /// </summary>
        public int? Number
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
        /// Reference <see cref="IBeam.BeamName"/>
        /// </summary>
        public string Name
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
        /// Reference <see cref="IBeam.BeamDescription"/>
        /// </summary>
        public string Description
        {
            get
            {
                return mDescription;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reference <see cref="IBeam.BeamTechnique"/>
        /// </summary>
        public int BeamTechniqueType
        {
            get
            {
                return mBeamTechniqueType;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reference <see cref="IBeam.BeamType"/>
        /// </summary>
        public int DicomBeamType
        {
            get
            {
                return mDicomBeamType;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Reference <see cref="IBeam.RadiationType"/>
        /// </summary>
        public int RadiationType
        {
            get
            {
                return mRadiationType;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        // private method
        private void Initialize(IBeam _beam, IPlan _plan)
        {
            // not support nullable argument
            if (_beam == null || _plan == null)
            {
                // Null arguments are rejected first, so the ObjectID reads below never dereference
                // null.
                throw new NullReferenceException();
            }

            // for upload
            if (_beam?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete ||
                _plan?.CompletenessStateInterface?.CompletenessState != CompletenessStateType.Complete)
            {
                // A missing completeness interface makes the ?. chain null, which differs from
                // Complete, so that case also throws; a complete beam on an incomplete plan is
                // refused as well.
                throw new NotSupportedException();
            }

            // not support nullable argument
            if (_beam.ObjectID.HasValue)
            {
                mID = _beam.ObjectID.Value;
            }
            else
            {
                // A beam without an ObjectID cannot supply the key, so construction fails with
                // NullReferenceException.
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

            // The remaining fields are read only after every check has passed, so a half-filled
            // adapter never leaves the constructor.
            mNumber = _beam.BeamNumber;
            mName = _beam.BeamName;
            mDescription = _beam.BeamDescription;
            // The cast keeps the enum's numeric value, so a member defined as 3 is stored as 3.
            mBeamTechniqueType = (int)_beam.BeamTechnique;
            mDicomBeamType = (int)_beam.BeamType;
            mRadiationType = (int)_beam.RadiationType;
        }
    }
}
