namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete dose and a complete plan.
    /// </summary>
    public interface IDosePlanDMA
    {
        long ID { get; }
        long DoseID { get; }
        long PlanID { get; }
    }
}
