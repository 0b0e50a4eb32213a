/*
 * Sort direction for PatientSortRule; Ascending, being 0, is the default.
 */
namespace DataModelAbstraction
{
    public enum SortDirection
    {
        Ascending,
        Descending
    }
}
