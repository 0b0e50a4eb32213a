namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete RT image and its complete plan.
    /// </summary>
    public interface IRTImagePlanDMA
    {
        long ID { get; }
        long RTImageID { get; }
        long PlanID { get; }
    }
}
