// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo (hit test and view sizes), written from ZensaLor's callers.
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using System.Drawing;
    using DevExpress.XtraGrid.Columns;

    /// <summary>What lies under a point of the grid control.</summary>
    public class GridHitInfo
    {
        public Point HitPoint { get; internal set; }

        public int RowHandle { get; internal set; }

        public GridColumn Column { get; internal set; }

        /// <summary>On a row: a cell or the row's indicator.</summary>
        public bool InRow { get; internal set; }

        public bool InRowCell { get; internal set; }

        public bool InColumnPanel { get; internal set; }
    }

    public class GridViewInfo
    {
        internal GridViewInfo(int columnPanelWidth)
        {
            ViewRects = new GridViewRects { ColumnPanelWidth = columnPanelWidth };
        }

        public GridViewRects ViewRects { get; }
    }

    public class GridViewRects
    {
        /// <summary>The width the columns can take without scrolling.</summary>
        public int ColumnPanelWidth { get; internal set; }
    }
}
