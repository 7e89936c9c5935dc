// Stand-in for the DevExpress.XtraGrid.Views.Grid option objects, written from ZensaLor's callers (designer code sets them).
// GridView reads the ones it acts on; the rest are for features the stand-in has not got (groups, column filters, menus)
// or for the printing stand-in (OptionsPrint).
namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Export;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;

        public bool AllowIncrementalSearch { get; set; }

        public bool AutoExpandAllGroups { get; set; }

        public bool AutoPopulateColumns { get; set; } = true;

        public bool Editable { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; } = DefaultBoolean.Default;

        public DefaultBoolean AllowCsvFormat { get; set; }

        public DefaultBoolean AllowExcelFormat { get; set; }

        public DefaultBoolean AllowHtmlFormat { get; set; }

        public DefaultBoolean AllowRtfFormat { get; set; }

        public DefaultBoolean AllowTxtFormat { get; set; }

        public ClipboardMode ClipboardMode { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;

        public bool AllowGroup { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool CustomizationFormSearchBoxVisible { get; set; }
    }

    public class GridOptionsDetail
    {
        /// <summary>
        /// Starts false here; DevExpress starts it true.
        /// </summary>
        public bool EnableMasterViewMode { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }

        public bool AllowFilterEditor { get; set; }
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; }
    }

    public class GridOptionsLayout
    {
        public bool StoreAppearance { get; set; }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// These menu switches all start false here, while DevExpress starts EnableColumnMenu,
        /// EnableFooterMenu and EnableGroupPanelMenu true.
        /// </summary>
        public bool EnableColumnMenu { get; set; }

        public bool EnableFooterMenu { get; set; }

        public bool EnableGroupPanelMenu { get; set; }

        public bool ShowAutoFilterRowItem { get; set; }

        public bool ShowDateTimeGroupIntervalItems { get; set; }

        public bool ShowGroupSortSummaryItems { get; set; }

        public bool ShowSplitItem { get; set; }
    }

    public class GridOptionsNavigation
    {
        /// <summary>Focus a row when it is added to the data source.</summary>
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool AllowCancelPrintExport { get; set; }

        public bool AutoWidth { get; set; } = true;

        public bool EnableAppearanceOddRow { get; set; }

        public bool PrintHorzLines { get; set; } = true;

        public bool PrintVertLines { get; set; } = true;

        public bool ShowPrintExportProgress { get; set; }

        public bool UsePrintStyles { get; set; }
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// Starts false here; DevExpress starts it true.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; }

        public bool MultiSelect { get; set; }

        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        /// <summary>How many rows best fit measures; -1 for all.</summary>
        public int BestFitMaxRowCount { get; set; } = -1;

        /// <summary>Stretch the columns over the view's width.</summary>
        public bool ColumnAutoWidth { get; set; } = true;

        public bool EnableAppearanceEvenRow { get; set; }

        public bool EnableAppearanceOddRow { get; set; }

        public GroupFooterShowMode GroupFooterShowMode { get; set; }

        /// <summary>Where the row that adds a row shows (Bottom) or None.</summary>
        public NewItemRowPosition NewItemRowPosition { get; set; }

        public bool RowAutoHeight { get; set; }

        public bool ShowAutoFilterRow { get; set; }

        /// <summary>
        /// ShowDetailButtons, ShowGroupExpandCollapseButtons and ShowGroupPanel start false here,
        /// where DevExpress starts them true.
        /// </summary>
        public bool ShowDetailButtons { get; set; }

        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        public bool ShowGroupExpandCollapseButtons { get; set; }

        public bool ShowGroupPanel { get; set; }

        /// <summary>Show the row indicator (the row header).</summary>
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }
}
