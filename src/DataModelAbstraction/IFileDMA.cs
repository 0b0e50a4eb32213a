namespace DataModelAbstraction
{
    /// <summary>
    /// A source file row of a complete object, joined to its watched root folder.
    /// </summary>
    public interface IFileDMA
    {
        long ID { get; set; }
        long? ObjectId { get; set; }
        long? RootFolderID { get; set; }
        string Path { get; set; }
    }
}
