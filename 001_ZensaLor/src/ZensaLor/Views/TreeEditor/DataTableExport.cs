using DevExpress.XtraGrid;

namespace ZensaLor.Views.TreeEditor
{
    /// <summary>A grid that shows a table only to export or print it.</summary>
    internal sealed class DataTableExport
    {
        public GridControl GridControl { get; } = new GridControl();
    }
}
