// Stand-in for DevExpress.XtraGrid.Columns.GridColumn, written from ZensaLor's callers: one column of a grid view, by field name.
namespace DevExpress.XtraGrid.Columns
{
    using System;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class GridColumn
    {
        private string caption;
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        private ColumnSortOrder sortOrder;

        public string Name { get; set; }

        /// <summary>The property (or DataTable column) the column shows.</summary>
        public string FieldName { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                Changed();
            }
        }

        /// <summary>The header's tool tip.</summary>
        public string ToolTip { get; set; }

        /// <summary>The editor: a check edit shows check boxes, a memo edit wraps the text.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        /// <summary>Whether rows sort by value or by the text shown.</summary>
        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                View?.RefreshData();
            }
        }

        public int MinWidth { get; set; } = 20;

        /// <summary>The widest the column gets; 0 for no limit.</summary>
        public int MaxWidth { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        /// <summary>The position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return Math.Max(MinWidth, MaxWidth > 0 ? Math.Min(MaxWidth, width) : width); }
            set
            {
                if (value == width)
                {
                    return;
                }

                width = value;
                Changed();
            }
        }

        public ColumnView View { get; internal set; }

        /// <summary>Whether the column's view is being initialised (between BeginInit and EndInit).</summary>
        public bool IsLoading => View != null && View.IsLoading;

        /// <summary>Sets the width that fits the caption and the shown values.</summary>
        public void BestFit()
        {
            Width = GetBestWidth();
        }

        public int GetBestWidth()
        {
            return (View as GridView)?.GetBestWidth(this) ?? Width;
        }

        private void Changed()
        {
            View?.LayoutChanged();
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>Column filter settings; the stand-in has no column filters.</summary>
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }
}
