namespace DataModelAbstraction
{
    /// <summary>
    /// A row for any complete object, with the IDs of its patient and series.
    /// </summary>
    public interface IObjectDMA
    {
        long ID { get; }
        string Modality { get; }
        long? PatientID { get; }
        long? SeriesID { get; }
    }
}
