namespace DataModelAbstraction
{
    /// <summary>
    /// A complete beam row of a complete plan.
    /// </summary>
    public interface IBeamDMA
    {
        long ID { get; set; }
        long ObjectID { get; set; }
        long PlanObjectID { get; set; }
        int? Number { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        int BeamTechniqueType { get; set; }
        int DicomBeamType { get; set; }
        int RadiationType { get; set; }
    }
}
