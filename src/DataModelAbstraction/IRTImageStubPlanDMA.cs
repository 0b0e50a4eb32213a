namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete RT image and its stub plan.
    /// </summary>
    public interface IRTImageStubPlanDMA
    {
        long ID { get; }
        long RTImageID { get; }
        long StubPlanID { get; }
    }
}
