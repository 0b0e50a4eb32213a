namespace DataModelAbstraction
{
    /// <summary>
    /// Newest sorts by each patient's latest plan date.
    /// </summary>
    public enum PatientSortProperty
    {
        Newest,
        Name,
        ID
    }
}
