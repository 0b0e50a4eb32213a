namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete plan and its stub structure set.
    /// </summary>
    public interface IPlanStubStrSetDMA
    {
        long ID { get; }
        long PlanID { get; set; }
        long StubStructureSetID { get; set; }
    }
}
