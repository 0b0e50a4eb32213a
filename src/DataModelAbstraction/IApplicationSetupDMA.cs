namespace DataModelAbstraction
{
    /// <summary>
    /// An application setup row of a complete plan.
    /// </summary>
    public interface IApplicationSetupDMA
    {
        long ID { get; set; }
        long ObjectID { get; set; }
        long PlanObjectID { get; set; }
        int? ApplicationSetupNumber { get; set; }
        string ApplicationSetupName { get; set; }
        string ApplicationSetupType { get; set; }
    }
}
