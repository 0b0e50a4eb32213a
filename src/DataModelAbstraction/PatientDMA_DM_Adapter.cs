/*
 * Presents a DM.IPatient as an IPatientDMA by forwarding each getter to the wrapped patient at
 * call time, keeping no copies of its values. The patient is stored unchecked, so a null one fails
 * only when a getter runs.
 */
using System;

namespace DataModelAbstraction
{
    class PatientDMA_DM_Adapter : IPatientDMA
    {
        private DM.IPatient mPatient;
        public PatientDMA_DM_Adapter(DM.IPatient _patient)
        {
            this.mPatient = _patient;
        }

        /// <summary>
        /// Returns the patient's ObjectID; when it has no value the getter throws
        /// NullReferenceException instead of yielding 0.
        /// </summary>
        public long ID
        {
            get
            {
                if (mPatient.ObjectID.HasValue)
                {
                    return mPatient.ObjectID.Value;
                }
                else
                {
                    throw new NullReferenceException();
                }
            }
        }

        public string PatientFullName
        {
            get
            {
                return mPatient.Name;
            }
        }

        public string PersonID
        {
            get
            {
                return mPatient.ID;
            }
        }

        public DateTime? Birthdate
        {
            get
            {
                return mPatient.BirthDateTime;
            }
        }
    }
}
