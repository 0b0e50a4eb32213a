namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete dose and a complete beam.
    /// </summary>
    public interface IDoseBeamDMA
    {
        long ID { get; }
        long DoseID { get; set; }
        long BeamID { get; set; }
    }
}
