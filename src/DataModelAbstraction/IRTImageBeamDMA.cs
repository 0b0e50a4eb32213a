namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete RT image and the complete beam it images.
    /// </summary>
    public interface IRTImageBeamDMA
    {
        long ID { get; set; }
        long RTImageID { get; set; }
        long BeamID { get; set; }
    }
}
