namespace DataModelAbstraction
{
    /// <summary>
    /// A stub plan row.
    /// </summary>
    public interface IStubPlanDMA
    {
    }
}
