namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete plan and its complete structure set.
    /// </summary>
    public interface IPlanStrSetDMA
    {
        long ID { get; }
        long PlanID { get; }
        long StructureSetID { get; }
    }
}
