// Stand-in for DevExpress.XtraGrid enums, written from ZensaLor's callers (only the values they use).
namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        /// <summary>
        /// DevExpress has Value before this, so its number differs here.
        /// </summary>
        DisplayText
    }
}

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Ids of the grid's built-in menu entries (callers only compare numbers).</summary>
    public enum GridStringId
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using System;

    [Flags]
    public enum GridRowCellState
    {
        Focused = 1,
        Selected = 2
    }

    public enum ShowFilterPanelMode
    {
        Never
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode
    {
        RowSelect,
        CellSelect
    }

    public enum NewItemRowPosition
    {
        None,
        Bottom
    }

    public enum DrawFocusRectStyle
    {
        CellFocus,
        RowFocus,
        RowFullFocus
    }

    public enum GroupFooterShowMode
    {
        Hidden
    }

    public enum GridMenuType
    {
        Column,
        Group,
        Row
    }
}
