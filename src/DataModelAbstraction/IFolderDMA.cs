namespace DataModelAbstraction
{
    /// <summary>
    /// A watched folder row.
    /// </summary>
    public interface IFolderDMA
    {
        long ID { get; set; }
        string Path { get; set; }
        bool? Active { get; set; }
        int? LockedState { get; set; }
    }
}
