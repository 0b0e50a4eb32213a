namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete dose and a stub plan.
    /// </summary>
    public interface IDoseStubPlan_DMA
    {
        long ID { get; }
        long DoseID { get; }
        long StubPlanID { get; }
    }
}
