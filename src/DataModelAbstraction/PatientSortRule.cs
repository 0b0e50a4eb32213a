namespace DataModelAbstraction
{
    /// <summary>
    /// What patients are sorted by, and in which direction.
    /// </summary>
    public class PatientSortRule
    {
        public PatientSortProperty PatientSortProperty { get; set; }

        public SortDirection SortDirection { get; set; }
    }
}
