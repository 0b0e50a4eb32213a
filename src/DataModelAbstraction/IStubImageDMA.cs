namespace DataModelAbstraction
{
    /// <summary>
    /// A stub image row: an image in the NotSet state.
    /// </summary>
    public interface IStubImageDMA
    {
        long ID { get; set; }
        string SOPInstanceUID { get; set; }
    }
}
