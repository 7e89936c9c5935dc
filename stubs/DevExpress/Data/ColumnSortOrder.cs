// Stand-in for DevExpress.Data.ColumnSortOrder, written from ZensaLor's callers.
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
