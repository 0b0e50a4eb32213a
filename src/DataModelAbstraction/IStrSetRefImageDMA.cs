namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete structure set and a complete image it references.
    /// </summary>
    public interface IStrSetRefImageDMA
    {
        long ID { get; }
        long StructureSetID { get; }
        long ImageID { get; }
    }
}
