namespace DataModelAbstraction
{
    /// <summary>
    /// A link row between a complete structure set and a stub image it references.
    /// </summary>
    public interface IStrSetRefStubImageDMA
    {
        long ID { get; }
        long StructureSetID { get; }
        long StubImageID { get; }
    }
}
