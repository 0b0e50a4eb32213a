/*
 * A read-only patient row; only the birth date may be missing.
 */
using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A patient row.
    /// </summary>
    public interface IPatientDMA
    {
        long ID { get; }
        string PatientFullName { get; }
        string PersonID { get; }
        DateTime? Birthdate { get; }
    }
}
