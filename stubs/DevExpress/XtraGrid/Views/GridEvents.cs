// Stand-in for the DevExpress.XtraGrid event arguments ZensaLor's handlers take.
namespace DevExpress.XtraGrid.Views.Base
{
    using System;

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }

    /// <summary>Asks whether a row of the data source is shown; <see cref="Visible"/> counts only when <see cref="Handled"/> is set.</summary>
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible)
        {
            ListSourceRow = listSourceRow;
            Visible = visible;
        }

        public int ListSourceRow { get; }

        public bool Visible { get; set; }

        public bool Handled { get; set; }
    }

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(object row)
        {
            Row = row;
        }

        public object Row { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using System;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>Lets a handler colour a row; with <see cref="HighPriority"/> the colours also hold for selected rows.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(GridRowCellState state)
        {
            State = state;
        }

        public GridRowCellState State { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool HighPriority { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(GridColumn column, AppearanceObject appearance)
        {
            Column = column;
            Appearance = appearance;
        }

        public GridColumn Column { get; }

        public AppearanceObject Appearance { get; }
    }

    /// <summary>Raised before a menu shows; for row menus <see cref="Menu"/> is null (the grid has no built-in row menu).</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, DXSubMenuItem menu, Point point)
        {
            MenuType = menuType;
            Menu = menu;
            Point = point;
        }

        public GridMenuType MenuType { get; }

        public DXSubMenuItem Menu { get; }

        public Point Point { get; }
    }
}
