using System;

namespace DataModelAbstraction
{
    /// <summary>
    /// A complete plan row; enum values are given as their integer codes.
    /// </summary>
    public interface IPlanDMA
    {
        long ObjectID { get; }
        long ID { get; }
        string Name { get; }
        string Label { get; }
        string Description { get; }
        string Intent { get; }
        int BrachyTreatmentType { get; }
        int PlanType { get; }
        int? ApprovalStatus { get; }
        string ReviewerName { get; }
        DateTime? PlanDateTime { get; }
        DateTime? CreationDateTime { get; }
        DateTime? ReviewDateTime { get; }
        int ExternalSubtype { get; }
    }
}
