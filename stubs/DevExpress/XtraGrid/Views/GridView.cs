// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView, written from ZensaLor's callers: shows the grid control's data
// (a list, a binding list or a DataTable) on a DataGridView in virtual mode. A row handle is the index of a shown row.
namespace DevExpress.XtraGrid.Views.Grid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public partial class GridView : ColumnView
    {
        private List<object> rows = new List<object>();
        private PropertyDescriptorCollection properties;
        private IBindingList boundList;
        private int updateCount;
        private int lastFocused = GridControl.InvalidRowHandle;
        private bool layingOut;
        private bool pushing;
        private string findText;
        private string searchText;
        private DateTime searchTime;

        public GridView()
        {
            var grid = Grid;
            grid.VirtualMode = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.BorderStyle = BorderStyle.None;
            grid.RowHeadersWidth = 24;
            grid.CellValueNeeded += (s, e) => e.Value = GetValue(GetRow(e.RowIndex), Column(e.ColumnIndex));
            grid.CellValuePushed += OnCellValuePushed;
            grid.CellFormatting += OnCellFormatting;
            grid.CellBeginEdit += (s, e) => e.Cancel = !CanEdit(Column(e.ColumnIndex));
            grid.EditingControlShowing += (s, e) =>
            {
                e.Control.ParentChanged -= OnEditorParentChanged;
                e.Control.ParentChanged += OnEditorParentChanged;
                ActiveEditor = new BaseEdit(e.Control);
                ShownEditor?.Invoke(this, EventArgs.Empty);
            };
            grid.CellEndEdit += (s, e) => CloseEditor();
            grid.CellPainting += (s, e) =>
            {
                // the row that adds a row shows only its text (drawn after the row) until it is edited
                if (e.ColumnIndex >= 0 && IsIdleNewItemRow(e.RowIndex))
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    e.Handled = true;
                }
            };
            grid.RowPostPaint += OnRowPostPaint;
            grid.CurrentCellChanged += OnCurrentCellChanged;
            grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            grid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            grid.ColumnWidthChanged += OnColumnWidthChanged;
            grid.SizeChanged += (s, e) => LayoutChanged();
            grid.MouseDown += OnMouseDown;
            grid.MouseUp += OnMouseUp;
            grid.KeyDown += OnKeyDown;
            grid.KeyPress += OnKeyPress;
        }

        public GridView(GridControl ownerGrid)
            : this()
        {
            GridControl = ownerGrid;
        }

        public event EventHandler DoubleClick;

        public event EventHandler<FocusedRowChangedEventArgs> FocusedRowChanged;

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        /// <summary>Raised for each row of the data source while the rows to show are chosen.</summary>
        public event EventHandler<RowFilterEventArgs> CustomRowFilter;

        public event EventHandler<RowStyleEventArgs> RowStyle;

        public event EventHandler<RowCellStyleEventArgs> RowCellStyle;

        /// <summary>Raised after an edited value is written to the row.</summary>
        public event EventHandler<RowObjectEventArgs> RowUpdated;

        public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing;

        public event EventHandler ShownEditor;

        public event EventHandler HiddenEditor;

        /// <summary>Raised by printing and export as they go.</summary>
        public event ProgressChangedEventHandler PrintExportProgress;

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();

        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();

        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();

        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();

        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();

        public GridOptionsLayout OptionsLayout { get; } = new GridOptionsLayout();

        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();

        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>The text the row that adds a row shows.</summary>
        public string NewItemRowText { get; set; } = "Click here to add a new row";

        public int BestFitMaxRowCount
        {
            get { return OptionsView.BestFitMaxRowCount; }
            set { OptionsView.BestFitMaxRowCount = value; }
        }

        public object DataSource => GridControl?.DataSource;

        /// <summary>The editor of the cell being edited, or null.</summary>
        public BaseEdit ActiveEditor { get; private set; }

        public GridColumn FocusedColumn => Column(Grid.CurrentCellAddress.X);

        public int RowCount => rows.Count;

        /// <summary>
        /// Always equal to RowCount, as this stub shows no group rows; in DevExpress, RowCount also
        /// counts the group rows shown, and DataRowCount does not.
        /// </summary>
        public int DataRowCount => rows.Count;

        public int SelectedRowsCount => GetSelectedRows().Length;

        public GridViewInfo ViewInfo => new GridViewInfo(Grid.ClientSize.Width - (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0)
            - (Grid.Controls.OfType<VScrollBar>().Any(b => b.Visible) ? SystemInformation.VerticalScrollBarWidth : 0));

        /// <summary>
        /// The row that adds a row gives InvalidRowHandle here, and setting a negative handle or
        /// one past the rows changes nothing; in DevExpress that row has the handle
        /// GridControl.NewItemRowHandle, which the getter returns and the setter accepts to focus
        /// it.
        /// </summary>
        public int FocusedRowHandle
        {
            get
            {
                var row = Grid.CurrentCellAddress.Y;
                return row >= 0 && row < rows.Count ? row : GridControl.InvalidRowHandle;
            }

            set
            {
                var column = Grid.CurrentCellAddress.X >= 0 ? Grid.CurrentCellAddress.X : Grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible)?.Index ?? -1;
                if (value >= 0 && value < Grid.RowCount && column >= 0)
                {
                    Grid.CurrentCell = Grid[column, value];
                }
            }
        }

        protected virtual string ViewName => "GridView";

        private IList List => ListBindingHelper.GetList(DataSource) as IList;

        /// <summary>
        /// A new DataController is built over the list on each get, so nothing set on one is kept;
        /// DevExpress gives the same controller object for the life of the view.
        /// </summary>
        public DataController DataController => new DataController(List);

        private bool ShowsNewItemRow => OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.AllowAddRows != DefaultBoolean.False
            && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && List != null;

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetValue(GetRow(rowHandle), fieldName);
        }

        /// <summary>The handles of the rows that have a selected cell, in order.</summary>
        public int[] GetSelectedRows()
        {
            return Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Where(r => r < rows.Count).Distinct().OrderBy(r => r).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= rows.Count)
            {
                return;
            }

            foreach (DataGridViewCell cell in Grid.Rows[rowHandle].Cells)
            {
                cell.Selected = cell.Visible;
            }
        }

        public void SelectAll()
        {
            Grid.SelectAll();
        }

        public void ClearSelection()
        {
            Grid.ClearSelection();
        }

        /// <summary>Copies the shown text of the selected rows' selected columns, with the column captions, tab separated.</summary>
        public void CopyToClipboard()
        {
            var selected = GetSelectedRows();
            if (OptionsClipboard.AllowCopy == DefaultBoolean.False || selected.Length == 0)
            {
                return;
            }

            var cells = Grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningColumn.Tag).Distinct().ToList();
            var columns = Columns.Where(c => c.Visible && cells.Contains(c)).OrderBy(c => c.VisibleIndex).ToList();
            Clipboard.SetText(string.Join("\t", columns.Select(c => c.Caption)) + Environment.NewLine
                + string.Join(Environment.NewLine, selected.Select(r => string.Join("\t", columns.Select(c => GetDisplayText(c, GetValue(rows[r], c)))))));
        }

        /// <summary>Removes the selected rows from the data source.</summary>
        public void DeleteSelectedRows()
        {
            var list = List;
            if (list == null)
            {
                return;
            }

            foreach (var row in GetSelectedRows().Select(GetRow).ToList())
            {
                list.Remove(row);
            }

            RefreshData();
        }

        /// <summary>Adds a row to the data source and focuses it.</summary>
        public void AddNewRow()
        {
            var row = AddNew();
            if (row == null)
            {
                return;
            }

            RefreshData();
            FocusedRowHandle = rows.IndexOf(row);
        }

        public void ShowEditor()
        {
            LayoutChanged();
            Grid.BeginEdit(true);
        }

        public void MakeRowVisible(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < rows.Count && !Grid.Rows[rowHandle].Displayed)
            {
                Grid.FirstDisplayedScrollingRowIndex = rowHandle;
            }
        }

        public void Focus()
        {
            Grid.Focus();
        }

        /// <summary>Shows only the rows where a visible column's text contains the given text (all rows for an empty text).</summary>
        public void ApplyFindFilter(string text)
        {
            findText = text;
            RefreshData();
        }

        public void ClearColumnsFilter()
        {
            // the stand-in has no column filters (the find filter is not one)
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void BeginDataUpdate()
        {
            updateCount++;
        }

        /// <summary>Ends BeginDataUpdate; the last one shows the data again.</summary>
        public void EndDataUpdate()
        {
            if (updateCount > 0)
            {
                updateCount--;
            }

            RefreshData();
        }

        /// <summary>Ends BeginUpdate, as EndDataUpdate does.</summary>
        public void EndUpdate()
        {
            EndDataUpdate();
        }

        public void BestFitColumns(bool fast = false)
        {
            foreach (var column in Columns.Where(c => c.Visible).ToList())
            {
                column.BestFit();
            }
        }

        /// <summary>Makes a column for each property of the data source's rows.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            var list = List;
            if (list == null)
            {
                return;
            }

            var index = 0;
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
            {
                var column = Columns.NewColumn();
                column.FieldName = property.Name;
                column.Caption = Regex.Replace(property.DisplayName, "(?<=[a-z])(?=[A-Z])", " ");
                column.VisibleIndex = index++;
                Columns.Add(column);
            }
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hit = Grid.HitTest(point.X, point.Y);
            var row = hit.RowIndex >= 0 && hit.RowIndex < rows.Count ? hit.RowIndex : GridControl.InvalidRowHandle;
            return new GridHitInfo
            {
                HitPoint = point,
                RowHandle = row,
                Column = Column(hit.ColumnIndex),
                InRow = row >= 0,
                InRowCell = row >= 0 && hit.Type == DataGridViewHitTestType.Cell,
                InColumnPanel = hit.Type == DataGridViewHitTestType.ColumnHeader
            };
        }

        /// <summary>Shows the columns and options on the DataGridView.</summary>
        public override void LayoutChanged()
        {
            if (layingOut || IsLoading)
            {
                return;
            }

            layingOut = true;
            try
            {
                var grid = Grid;
                grid.RowHeadersVisible = OptionsView.ShowIndicator;
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.SelectionMode = OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                    ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
                grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow
                    ? GridSkins.GetSkin(GridControl?.LookAndFeel)[GridSkins.SkinGridEvenRow].Color.BackColor : Color.Empty;
                if (!Appearance.SelectedRow.BackColor.IsEmpty)
                {
                    grid.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
                    grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor;
                }

                foreach (var old in grid.Columns.Cast<DataGridViewColumn>().Where(d => !Columns.Contains(d.Tag as GridColumn)).ToList())
                {
                    grid.Columns.Remove(old);
                }

                var order = 0;
                foreach (var column in Columns.OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
                {
                    var type = Property(column.FieldName)?.PropertyType;
                    var check = column.ColumnEdit is RepositoryItemCheckEdit || type == typeof(bool);
                    var shown = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(d => d.Tag == column);
                    if (shown != null && (shown is DataGridViewCheckBoxColumn) != check)
                    {
                        grid.Columns.Remove(shown);
                        shown = null;
                    }

                    if (shown == null)
                    {
                        shown = check ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                        shown.Tag = column;
                        shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                        grid.Columns.Add(shown);
                    }

                    shown.HeaderText = column.Caption;
                    shown.ToolTipText = column.ToolTip;
                    shown.ValueType = type;
                    shown.MinimumWidth = Math.Max(2, column.MinWidth);
                    shown.FillWeight = Math.Max(1, column.Width);
                    if (!OptionsView.ColumnAutoWidth)
                    {
                        shown.Width = column.Width;
                    }

                    shown.Visible = column.Visible;
                    shown.DisplayIndex = order++;
                    shown.DefaultCellStyle.WrapMode = column.ColumnEdit is RepositoryItemMemoEdit ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                    shown.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                }
            }
            finally
            {
                layingOut = false;
            }
        }

        /// <summary>Reads the rows of the data source again, filters and sorts them, and shows them.</summary>
        internal override void RefreshData()
        {
            if (updateCount > 0 || IsLoading)
            {
                return;
            }

            var list = List;
            if (list != boundList)
            {
                if (boundList != null)
                {
                    boundList.ListChanged -= OnListChanged;
                }

                boundList = list as IBindingList;
                if (boundList != null)
                {
                    boundList.ListChanged += OnListChanged;
                }
            }

            var focused = FocusedRowHandle;
            var focusedRow = GetRow(focused);
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns)
            {
                PopulateColumns();
            }

            rows = list?.Cast<object>().ToList() ?? new List<object>();
            if (!string.IsNullOrEmpty(findText) || CustomRowFilter != null)
            {
                rows = rows.Where(IsRowVisible).ToList();
            }

            // Only the first column with a sort order is sorted on, and any other sorted columns
            // are ignored; DevExpress sorts by all of them, in the order of their SortIndex.
            var sorted = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sorted != null)
            {
                Func<object, object> key = r => sorted.SortMode == ColumnSortMode.DisplayText ? GetDisplayText(sorted, GetValue(r, sorted)) : GetValue(r, sorted);
                rows = (sorted.SortOrder == ColumnSortOrder.Ascending ? rows.OrderBy(key) : rows.OrderByDescending(key)).ToList();
            }

            var count = rows.Count + (ShowsNewItemRow ? 1 : 0);
            if (Grid.RowCount > count + 100)
            {
                // Mono's DataGridView drops rows one at a time, slowly; without columns it drops them all at once
                Grid.Columns.Clear();
            }

            LayoutChanged();
            Grid.RowCount = Grid.ColumnCount == 0 ? 0 : count;
            LayoutChanged();
            Grid.Invalidate();
            if (focused >= 0 && rows.Count > 0)
            {
                // keep the focus on the same row where it is still shown
                var index = rows.IndexOf(focusedRow);
                FocusedRowHandle = index >= 0 ? index : Math.Min(focused, rows.Count - 1);
            }
        }

        internal int GetBestWidth(GridColumn column)
        {
            var font = Grid.Font;
            var count = OptionsView.BestFitMaxRowCount < 0 ? rows.Count : Math.Min(rows.Count, OptionsView.BestFitMaxRowCount);
            var width = TextRenderer.MeasureText(column.Caption ?? string.Empty, font).Width + 24;
            for (var i = 0; i < count; i++)
            {
                width = Math.Max(width, TextRenderer.MeasureText(GetDisplayText(column, GetValue(rows[i], column)), font).Width + 10);
            }

            return width;
        }

        internal string GetDisplayText(GridColumn column, object value)
        {
            if (value == null)
            {
                return (column.ColumnEdit as RepositoryItemTextEdit)?.NullText ?? string.Empty;
            }

            var format = column.DisplayFormat.FormatString;
            return string.IsNullOrEmpty(format) ? Convert.ToString(value)
                : string.Format(column.DisplayFormat.Format, format.Contains("{0") ? format : "{0:" + format + "}", value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
            }

            base.Dispose(disposing);
        }

        private GridColumn Column(int index)
        {
            return index >= 0 && index < Grid.ColumnCount ? Grid.Columns[index].Tag as GridColumn : null;
        }

        private PropertyDescriptor Property(string fieldName)
        {
            return properties?.Find(fieldName ?? string.Empty, true);
        }

        private object GetValue(object row, GridColumn column)
        {
            return GetValue(row, column?.FieldName);
        }

        /// <summary>The value of a field of a row; null for a DataTable's DBNull.</summary>
        private object GetValue(object row, string fieldName)
        {
            var value = row == null ? null : Property(fieldName)?.GetValue(row);
            return value is DBNull ? null : value;
        }

        private bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column != null && column.OptionsColumn.AllowEdit;
        }

        private bool IsIdleNewItemRow(int row)
        {
            return row == rows.Count && !(Grid.IsCurrentCellInEditMode && Grid.CurrentCellAddress.Y == row);
        }

        private bool IsRowVisible(object row, int listSourceRow)
        {
            var found = string.IsNullOrEmpty(findText) || Columns.Any(c => c.Visible
                && GetDisplayText(c, GetValue(row, c)).IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            var e = new RowFilterEventArgs(listSourceRow, found);
            CustomRowFilter?.Invoke(this, e);
            return e.Handled ? e.Visible : found;
        }

        private object AddNew()
        {
            var list = List;
            if (list is IBindingList bindingList && bindingList.AllowNew)
            {
                var item = bindingList.AddNew();
                (bindingList as ICancelAddNew)?.EndNew(list.IndexOf(item));
                (item as IEditableObject)?.EndEdit();
                return item;
            }

            if (list == null || list.IsFixedSize || list.IsReadOnly)
            {
                return null;
            }

            var row = Activator.CreateInstance(ListBindingHelper.GetListItemType(list));
            list.Add(row);
            return row;
        }

        private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var row = GetRow(e.RowIndex);
            var property = Property(Column(e.ColumnIndex)?.FieldName);
            if (property == null || property.IsReadOnly)
            {
                return;
            }

            pushing = true;
            try
            {
                if (row == null)
                {
                    // a value typed into the row that adds a row
                    row = AddNew();
                    if (row == null)
                    {
                        return;
                    }

                    rows.Add(row);
                    Grid.RowCount++;
                }

                property.SetValue(row, e.Value is DBNull && !(row is DataRowView) ? null : e.Value);
            }
            finally
            {
                pushing = false;
            }

            RowUpdated?.Invoke(this, new RowObjectEventArgs(row));
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (pushing || e.ListChangedType == ListChangedType.ItemChanged)
            {
                Grid.Invalidate();
                return;
            }

            RefreshData();
            if (e.ListChangedType == ListChangedType.ItemAdded && OptionsNavigation.AutoFocusNewRow && e.NewIndex < boundList.Count)
            {
                FocusedRowHandle = rows.IndexOf(boundList[e.NewIndex]);
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var column = Column(e.ColumnIndex);
            if (column == null || e.RowIndex < 0 || e.RowIndex >= rows.Count)
            {
                return;
            }

            // Mono draws only the error text set on a cell (it never raises CellErrorTextNeeded)
            Grid[e.ColumnIndex, e.RowIndex].ErrorText = (rows[e.RowIndex] as IDataErrorInfo)?[column.FieldName] ?? string.Empty;

            if (!(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = GetDisplayText(column, e.Value);
                e.FormattingApplied = true;
            }

            if (RowStyle == null && RowCellStyle == null)
            {
                return;
            }

            var style = new RowStyleEventArgs((Grid.CurrentCellAddress.Y == e.RowIndex ? GridRowCellState.Focused : 0)
                | (Grid[e.ColumnIndex, e.RowIndex].Selected ? GridRowCellState.Selected : 0));
            RowStyle?.Invoke(this, style);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(column, style.Appearance));
            var appearance = style.Appearance;
            if (!appearance.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = appearance.BackColor;
                if (style.HighPriority)
                {
                    e.CellStyle.SelectionBackColor = appearance.BackColor;
                }
            }

            if (!appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
                if (style.HighPriority)
                {
                    e.CellStyle.SelectionForeColor = appearance.ForeColor;
                }
            }
        }

        private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!IsIdleNewItemRow(e.RowIndex))
            {
                return;
            }

            var bounds = e.RowBounds;
            var left = Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0;
            bounds = new Rectangle(bounds.X + left + 4, bounds.Y, bounds.Width - left - 4, bounds.Height);
            TextRenderer.DrawText(e.Graphics, NewItemRowText, Grid.Font, bounds, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        private void OnEditorParentChanged(object sender, EventArgs e)
        {
            // Mono's DataGridView takes the editor away on Escape without CellEndEdit, and leaves the focus on it
            var editor = (Control)sender;
            if (editor.Parent == null && ActiveEditor != null)
            {
                if (editor.Focused)
                {
                    Grid.Focus();
                }

                CloseEditor();
            }
        }

        private void CloseEditor()
        {
            if (ActiveEditor == null)
            {
                return;
            }

            ActiveEditor.Close();
            ActiveEditor = null;
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            var focused = FocusedRowHandle;
            if (focused == lastFocused)
            {
                return;
            }

            var args = new FocusedRowChangedEventArgs(lastFocused, focused);
            lastFocused = focused;
            FocusedRowChanged?.Invoke(this, args);
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var column = Column(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || column == null || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }

            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginDataUpdate();
            // Each accepted click leaves this column as the only sorted one, toggling it between
            // ascending and descending, because this stub has no Shift or Ctrl handling; in
            // DevExpress a Shift click adds the column to the current sort and a Ctrl click clears
            // its sort.
            foreach (var other in Columns)
            {
                other.SortOrder = ColumnSortOrder.None;
            }

            column.SortOrder = order;
            EndDataUpdate();
        }

        private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!layingOut && !OptionsView.ColumnAutoWidth && e.Column.Tag is GridColumn column)
            {
                column.Width = e.Column.Width;
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // a right click focuses the row under it, as a left click does
            var row = CalcHitInfo(e.Location).RowHandle;
            if (e.Button == MouseButtons.Right && row >= 0 && !GetSelectedRows().Contains(row))
            {
                FocusedRowHandle = row;
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // Only a right click on a row raises this, with GridMenuType.Row and no menu;
            // DevExpress raises PopupMenuShowing also for column headers and other parts of the
            // view, passing their built-in menus.
            if (e.Button == MouseButtons.Right && CalcHitInfo(e.Location).InRow)
            {
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(GridMenuType.Row, null, e.Location));
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && e.Control && OptionsBehavior.AllowDeleteRows == DefaultBoolean.True)
            {
                DeleteSelectedRows();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.C && e.Control)
            {
                CopyToClipboard();
                e.Handled = true;
            }
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            // incremental search: typing in a cell that can't be edited focuses the first row whose text starts with what was typed
            var column = FocusedColumn;
            if (!OptionsBehavior.AllowIncrementalSearch || column == null || CanEdit(column) || char.IsControl(e.KeyChar))
            {
                return;
            }

            searchText = (DateTime.Now - searchTime).TotalSeconds < 1 ? searchText + e.KeyChar : e.KeyChar.ToString();
            searchTime = DateTime.Now;
            var row = rows.FindIndex(r => GetDisplayText(column, GetValue(r, column)).StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase));
            if (row >= 0)
            {
                FocusedRowHandle = row;
            }

            e.Handled = true;
        }
    }
}
