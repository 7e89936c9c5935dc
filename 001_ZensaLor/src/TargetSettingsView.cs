/*
 * A user control that lists HL7 send targets in a grid grouped by host and edits the focused
 * target through data-bound controls, two hex boxes for the framing bytes and an encoding picker.
 * The grid and every editor binding use the same BindingList from the settings manager. Edits set
 * _isModified. The previous target is saved when focus moves to another row or when the hosting
 * popup closes. The last focused key and the splitter position are kept in the view settings and
 * written back on close-up. The constructor wires bindings and grid events, and OnLoad wires the
 * toolbar and search events and then refocuses the remembered target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Aga.Controls;
using Be.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZensaLor.Core;
using ZensaLor.Views.SendHL7;
using NLog;

internal sealed class TargetSettingsView : XtraUserControl
{
    private readonly AppContext _appContext;

    /// <summary>
    /// Owns the BindingList the grid and bindings share, and loads, reloads, saves and deletes
    /// individual targets.
    /// </summary>
    private readonly TargetSettingsManager _settings;
    /// <summary>
    /// Holds LastDestination and SplitterDistance; written back through CoreSettings in
    /// targetList_CloseUp only when HasChanges is set.
    /// </summary>
    private readonly SendHL7Settings _viewSettings;
    /// <summary>
    /// The popup editor that hosts this view; its CloseUp event is where pending edits and view
    /// settings are persisted.
    /// </summary>
    private readonly PopupContainerEdit _targetList;
    /// <summary>
    /// The target whose edits are being tracked; it is saved when focus leaves it and is published
    /// through CurrentTarget.
    /// </summary>
    private HL7TargetSetting _selectedTarget;
    private readonly Logger _logger = LogManager.GetLogger(StringResolver.LookupString(1232));
    /// <summary>
    /// Set by any property change, hex edit or encoding sync, and cleared only after a save or a
    /// row change.
    /// </summary>
    private bool _isModified;
    /// <summary>
    /// Raised on every focused-row change with the new target, which is null when a group row or no
    /// row is focused.
    /// </summary>
    public EventHandler<EventArgs> TargetChanged;
    /// <summary>
    /// Re-entrancy guard: the group-row helper assigns FocusedRowHandle, which raises
    /// FocusedRowChanged again while the helper is still running.
    /// </summary>
    private bool _isUIThreadUsed;

    public TargetSettingsView(AppContext appContext, TargetSettingsManager settings, PopupContainerEdit targetList)
    {
        _appContext = appContext;
        _settings = settings;
        _targetList = targetList;
        // Fetches or creates the view's settings section; the false argument is passed through as
        // given.
        _viewSettings = _appContext.CoreSettings.EnsureSettings<SendHL7Settings>(SendHL7Settings.Instance, false);

        InitializeComponent();

        // Configure hex editors
        _startFrame.ByteProvider = new FixedDynamicByteProvider(_startFrame, 8);
        _endFrame.ByteProvider = new FixedDynamicByteProvider(_startFrame, 8);

        // Rows sort by the displayed name and are grouped by the host column, so changing a host
        // moves a row to another group.
        _columnName.SortMode = ColumnSortMode.DisplayText;
        _columnName.SortOrder = ColumnSortOrder.Ascending;
        _columnGroupName.Group();

        BindingList<HL7TargetSetting> settingsList = _settings.Settings;

        // Forces the grid to finish initialising, with its columns and grouping, before the list
        // is attached.
        _settingsGrid.ForceInitialize();
        _settingsGrid.DataSource = settingsList;

        // Bind editors            
        BindToControl(_name, StringResolver.LookupString(40274), "Name", DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_host, StringResolver.LookupString(40274), "Host", DataSourceUpdateMode.OnValidation);
        BindToControl(_description, StringResolver.LookupString(40274), "Description", DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_port, StringResolver.LookupString(40274), StringResolver.LookupString(963), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_sendTimeout, StringResolver.LookupString(41797), StringResolver.LookupString(970), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_receiveTimeout, StringResolver.LookupString(41797), StringResolver.LookupString(900), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_waitForReply, StringResolver.LookupString(40654), StringResolver.LookupString(990), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_autoResend, StringResolver.LookupString(40654), StringResolver.LookupString(937), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_useTls, StringResolver.LookupString(40654), StringResolver.LookupString(932), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_randomizeRepeatValues, StringResolver.LookupString(40654), StringResolver.LookupString(945), DataSourceUpdateMode.OnPropertyChanged);
        BindToControl(_useSimulatedResponse, StringResolver.LookupString(40654), StringResolver.LookupString(894), DataSourceUpdateMode.OnPropertyChanged);

        BindToControl(_simulatedResponse, StringResolver.LookupString(1202), StringResolver.LookupString(868), DataSourceUpdateMode.OnPropertyChanged);

        // All events
        _gridView.BeforeLeaveRow += new RowAllowEventHandler(gridView_BeforeLeaveRow);
        _gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
        _gridView.RowStyle += gridView_RowStyle;

        _targetList.CloseUp += new CloseUpEventHandler(targetList_CloseUp);
        // Keeps the remembered target so OnLoad can refocus it once the grid is populated.
        _selectedTarget = _settings.Load(_viewSettings.LastDestination);

        // Form events          
        _targetList.QueryDisplayText += new QueryDisplayTextEventHandler(targetList_QueryDisplayText);
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        if (_viewSettings.SplitterDistance > 100) // Sanity distance for first time load
            _splitContainer.SplitterDistance = _viewSettings.SplitterDistance;

        // Subscribed only after the stored distance is applied, so the handler sees only moves
        // made afterwards.
        _splitContainer.SplitterMoved += new SplitterEventHandler(splitContainer_SplitterMoved);
        
        _addTargetItem.ItemClick += new ItemClickEventHandler(addTargetItem_ItemClick);
        _deleteTargetItem.ItemClick += new ItemClickEventHandler(deleteTargetItem_ItemClick);
        _refreshItem.ItemClick += new ItemClickEventHandler(refreshItem_ItemClick);
        
        _barManager.CloseButtonClick += new EventHandler(barManager_CloseButtonClick);
        _searchControl.EditValueChanged += new EventHandler(searchControl_EditValueChanged);
        _searchControl.QueryProcessKey += new QueryProcessKeyEventHandler(searchControl_QueryProcessKey);
        _settingsGrid.KeyDown += _settingsGrid_KeyDown;
        
        // Make sure selected target is shown
        SetSelectedTarget();
        
    }

    /// <summary>
    /// Captures _selectedTarget first because reloading the list can change grid focus and
    /// overwrite the field. The lookup matches by Key, so a reloaded instance with the same key is
    /// still found.
    /// </summary>
    private void SetSelectedTarget(bool reloadSettingsCollection = false)
    {
        HL7TargetSetting selectedTarget = _selectedTarget;
        
        if (reloadSettingsCollection)
            _settings.Reload();
        else
            _settings.Load();

        // Find the position of the last position.
        if (selectedTarget != null)
            SelectTarget(selectedTarget);            
    }

    /// <summary>
    /// Closes the bar's in-place search editor, then uses reflection to clear the bar manager's
    /// non-public active bar control so the bar stops holding keyboard focus and the grid can take
    /// it.
    /// </summary>
    private void DeselectSearchButton()
    {
        // Close the search button editor.
        _barManager.ActiveEditItemLink.CloseEditor();

        // Private property, looks like a leaky abstraction.
        PropertyInfo activeLinksProperty = _barManager.GetType().GetProperty("ActiveLinks", BindingFlags.NonPublic | BindingFlags.Instance);
        BarSelectionInfo activeLinks = (BarSelectionInfo)activeLinksProperty.GetValue(_barManager, null);

        activeLinks.ActiveBarControl = null;
    }

    /// <summary>
    /// Left, Right and Up stay with the search box for caret movement. Down, while the search item
    /// is being edited, hands focus to the grid and is not processed as an editor key.
    /// </summary>
    private void searchControl_QueryProcessKey(object sender, QueryProcessKeyEventArgs e)
    {
        switch (e.KeyData)
        {
            case Keys.Left:
            case Keys.Right:
            case Keys.Up:
                e.IsNeededKey = true;
                break;
            case Keys.Down:
                if (_barManager.ActiveEditItemLink != null 
                    && _barManager.ActiveEditItemLink.Item == _searchItem)
                {
                    DeselectSearchButton();

                    _settingsGrid.Focus();
                    e.IsNeededKey = false;
                }
                break;

        }
    }

    void gridView_RowStyle(object sender, RowStyleEventArgs e)
    {            
        // A row that is selected and also has the 256 bit set in its state is painted with the
        // focused-row appearance instead of the selected one.
        if ((e.State & GridRowCellState.Selected) != 0 && ((int)e.State & 256) != 0)
            e.Appearance.Assign(_gridView.PaintAppearance.FocusedRow);
    }
    
    /// <summary>
    /// Returns the row handle, or a negative value when the target is null or not shown. Clearing
    /// the selection first leaves exactly one selected row, even though the view allows
    /// multi-select.
    /// </summary>
    private int SelectTarget(HL7TargetSetting setting)
    {
        int newPosition = GetGridRowHandle(setting);

        if (newPosition < 0)
            return newPosition;

        _gridView.ClearSelection();
        _gridView.FocusedRowHandle = newPosition;

        // Ensure multiselect is always a single selection
        _gridView.SelectRow(newPosition);

        return newPosition;
    }

    /// <summary>
    /// The order matters. The grid takes focus, then the encoding is synced, and that sync always
    /// sets _isModified, so the current target is always saved here when one exists. View settings
    /// are written only when they report changes, with LastDestination refreshed just before.
    /// </summary>
    private void targetList_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
    {
        _settingsGrid.Select();

        EncodingSelectorSelectedIndexChanged();

        if (_isModified)
        {
            if (_selectedTarget != null)
                _settings.Save(_selectedTarget);

            _isModified = false;
        }

        if (!_viewSettings.HasChanges)
            return;

        if (_selectedTarget != null)
            _viewSettings.LastDestination = _selectedTarget.Key;

        _appContext.CoreSettings.SetSettings<SendHL7Settings>(SendHL7Settings.Instance, _viewSettings, false);
        _viewSettings.HasChanges = false;
    }

    /// <summary>
    /// Runs group-row navigation first. If that moves focus, a nested FocusedRowChanged runs the
    /// rest of this method for the new row, and then the outer call repeats it with the same
    /// focused row.
    /// </summary>
    private void gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {                       
        gridView_FocusedRowChanged(e);

        HL7TargetSetting selectedSetting = _gridView.GetFocusedRow() as HL7TargetSetting;

        // First save the previous row
        if (_selectedTarget != null && _isModified)
            _settings.Save(_selectedTarget);

        _isModified = false;

        if (selectedSetting != null)
        {
            _viewSettings.LastDestination = selectedSetting.Key;

            // Each focused target gets new 8-byte hex providers seeded from its framing bytes. Any
            // edit copies the whole buffer back into the target and flags it modified.
            var startFrameProvider = new FixedDynamicByteProvider(_startFrame, 8, selectedSetting.MessageFraming.StartFrameBytes);
            startFrameProvider.Changed += (o, eventArgs) =>
                                    {
                                        _isModified = true;
                                        selectedSetting.MessageFraming.StartFrameBytes = startFrameProvider.Bytes.ToArray();
                                    };
            var endFrameProvider = new FixedDynamicByteProvider(_endFrame, 8, selectedSetting.MessageFraming.EndFrameBytes);
            endFrameProvider.Changed += (o, eventArgs) =>
            {
                _isModified = true;
                selectedSetting.MessageFraming.EndFrameBytes = endFrameProvider.Bytes.ToArray();
            };
            _startFrame.ByteProvider = startFrameProvider;
            _endFrame.ByteProvider = endFrameProvider;
            
            _encodingSelector.SelectEncoding(selectedSetting.MessageFraming.EncodingCodePage);

            // Removing the handler before adding it keeps a single subscription when the same
            // target is focused again.
            selectedSetting.PropertyChanged -= selectedSetting_PropertyChanged;
            selectedSetting.PropertyChanged += selectedSetting_PropertyChanged;
        }

        // Update the drop down result
        _selectedTarget = selectedSetting;

        // The popup shows the target's Summary, or empty text when a group row is focused.
        _targetList.Text = _selectedTarget?.Summary ?? "";

        // Notify subscribers
        if (TargetChanged != null)
            TargetChanged(this, new TargetSettingEventArgs(selectedSetting));
    }

    /// <summary>
    /// Handles focus landing on a group row from a data row. If the group is the parent of the
    /// previous row, the user moved up out of it: focus goes to the last data row above, or back to
    /// the previous row when the group is the first visible row. Otherwise the user moved down into
    /// a new group, which is expanded before focus moves on to its first child.
    /// </summary>
    private void gridView_FocusedRowChanged(FocusedRowChangedEventArgs e)
    {
        if (this._isUIThreadUsed)
            return;

        try
        {
            this._isUIThreadUsed = true;
            // Example: visible rows A, a1, a2, B, b1. Up from b1 lands on B, the parent of b1, at
            // visible index 3, so focus goes to index 2, which is a2. Down from a2 lands on B,
            // whose parent row is A, so B is expanded and MoveNext goes to b1.
            if (_gridView.IsGroupRow(e.FocusedRowHandle) && !_gridView.IsGroupRow(e.PrevFocusedRowHandle))
            {
                int parentRow = _gridView.GetParentRowHandle(e.PrevFocusedRowHandle);
                if (parentRow == e.FocusedRowHandle)
                {
                    int visibleIndex = _gridView.GetVisibleIndex(e.FocusedRowHandle);
                    if (visibleIndex <= 0)
                    {
                        _gridView.FocusedRowHandle = e.PrevFocusedRowHandle;
                        return;
                    }

                    int previousRow = _gridView.GetVisibleRowHandle(visibleIndex - 1);
                    if (_gridView.IsGroupRow(previousRow))
                        previousRow = _gridView.GetChildRowHandle(previousRow, _gridView.GetChildRowCount(previousRow) - 1);

                    _gridView.FocusedRowHandle = previousRow;
                    return;
                }

                if (_gridView.IsGroupRow(e.FocusedRowHandle))
                    _gridView.ExpandGroupRow(e.FocusedRowHandle, false);

                _gridView.MoveNext();
            }
        }
        finally
        {
            this._isUIThreadUsed = false;
        }
    }

    public HL7TargetSetting CurrentTarget
    {
        get { return _selectedTarget; }
    }

    /// <summary>
    /// Any property change marks the target modified. A Host change regroups the grid and refocuses
    /// the target, because regrouping changes row handles.
    /// </summary>
    void selectedSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        _isModified = true;

        bool hostChanged = e.PropertyName == "Host";

        if (hostChanged)
        {
            HL7TargetSetting activeTarget = _gridView.GetFocusedRow() as HL7TargetSetting;
            _settingsGrid.SuspendLayout();

            _columnGroupName.UnGroup();
            _columnGroupName.Group();
            SelectTarget(activeTarget);

            _settingsGrid.ResumeLayout();
        }
    }

    /// <summary>
    /// Scans the data row handles from 0 up to RowCount and compares by Key rather than by
    /// reference, so reloaded copies still match. Returns -1 for a null setting or when there is no
    /// match.
    /// </summary>
    private int GetGridRowHandle(HL7TargetSetting setting)
    {
        if (setting == null)
            return -1;

        for (int handle = 0; handle < _gridView.RowCount; handle++)
        {
            HL7TargetSetting rowSetting = _gridView.GetRow(handle) as HL7TargetSetting;
            if(rowSetting == null)
                continue;

            if (rowSetting.Key == setting.Key)
                return handle;
        }

        return -1;
    }

    /// <summary>
    /// Copies the picker's code page into the current target only when it differs. _isModified is
    /// still set on every call, even with no target or no selected encoding.
    /// </summary>
    private void EncodingSelectorSelectedIndexChanged()
    {
        HL7TargetSetting setting = CurrentTarget;
        EncodingInfo selectedEncoding = _encodingSelector.GetSelectedEncoding();
        if (selectedEncoding != null)
        {
            if (setting != null)
            {
                if (setting.MessageFraming.EncodingCodePage != selectedEncoding.CodePage)
                {
                    setting.MessageFraming.EncodingCodePage = selectedEncoding.CodePage;
                }
            }
        }

        _isModified = true;
    }

    private void gridView_BeforeLeaveRow(object sender, RowAllowEventArgs e)
    {
        // Group row handles are negative, so they are skipped.
        if (e.RowHandle >= 0) // Ignore group row
            EncodingSelectorSelectedIndexChanged();
    }

    /// <summary>
    /// The new target is appended to the shared list so the grid shows it, saved at once, then
    /// focused. Focusing saves any pending edits to the previous target through
    /// gridView_FocusedRowChanged.
    /// </summary>
    public void AddTarget()
    {
        var newSetting = new HL7TargetSetting
            {
                Key = Guid.NewGuid(),
                Name = "Untitled",
                Host = "127.0.0.1",
                Port = 12000,
                SendTimeout = 20
            };

        _settings.Settings.Add(newSetting);
        _settings.Save(newSetting);

        SelectTarget(newSetting);
    }

    /// <summary>
    /// Tab jumps from the grid to the name editor. Enter closes the popup, which runs the close-up
    /// save. Delete goes through the confirmation below.
    /// </summary>
    private void _settingsGrid_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Tab:
                e.Handled = true;
                _name.Select();
                break;
            case Keys.Enter:
                e.Handled = true;
                _targetList.ClosePopup();
                break;
            case Keys.Delete:
                DeleteSelectedTargets();
                break;
        }
    }

    /// <summary>
    /// With nothing selected, the focused data row is selected first. A negative focused handle,
    /// meaning a group row or no row, aborts. Targets are deleted through the manager only after
    /// the user answers Yes to a prompt that lists each one.
    /// </summary>
    public void DeleteSelectedTargets()
    {
        int selectedRows = _gridView.SelectedRowsCount;
        if (selectedRows == 0)
        {
            if (_gridView.FocusedRowHandle < 0)
                return;

            _gridView.SelectRow(_gridView.FocusedRowHandle);
        }

        int[] selectedRowHandles = _gridView.GetSelectedRows();            
        var settings = new List<HL7TargetSetting>(selectedRowHandles.Length);
        foreach (int selectedRowHandle in selectedRowHandles)
        {
            var targetSetting = (HL7TargetSetting)_gridView.GetRow(selectedRowHandle);
            settings.Add(targetSetting);
        }

        if (MessageDialog.Show(this, $"Are you sure you want to delete {settings.Count} selected target(s)?\n\r{settings.Stringify("\n\r")}", "Confirm deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            return;

        settings.ForEach(_settings.Delete);
    }

    /// <summary>
    /// Binds the named control property to the shared list with formatting enabled. Binding
    /// failures are logged through BindingComplete instead of being raised.
    /// </summary>
    private Binding BindToControl(Control targetControl, string sourceObject, string sourceValue, DataSourceUpdateMode dataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged)
    {
        Binding bind = targetControl.DataBindings.Add(sourceObject, _settings.Settings, sourceValue, true, dataSourceUpdateMode);
        bind.BindingComplete += (_, e) =>
                                {
                                    if (e.Exception != null)
                                        _logger.Error($"Databinding '{sourceValue}' failed with error '{e.ErrorText}'");
                                };
        return bind;
    }

    private void targetList_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
    {
        // Uses the target's ToString for the popup text, with empty text when there is no target.
        e.DisplayText = CurrentTarget?.ToString() ?? string.Empty;
    }

    private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
    {
        // Only stored in memory here; it reaches CoreSettings when the popup closes and the view
        // settings report changes.
        _viewSettings.SplitterDistance = _splitContainer.SplitterDistance;
    }

    private void addTargetItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        AddTarget();
    }

    private void deleteTargetItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        DeleteSelectedTargets();
    }

    private void refreshItem_ItemClick(object sender, ItemClickEventArgs e)
    {
        SetSelectedTarget(true);
    }

    private void barManager_CloseButtonClick(object sender, EventArgs e)
    {
        _targetList.ClosePopup();
    }

    private void searchControl_EditValueChanged(object sender, EventArgs e)
    {
        // Filters with the active bar editor's current text, which is the search box while it is
        // being edited.
        _gridView.ApplyFindFilter(_barManager.ActiveEditor.Text);
    }

    /// <summary>
    /// Disposes the designer container, which owns the bar manager and the tooltip controller.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a non-editable, multi-select grid with groups expanded automatically, and
    /// a toolbar with search, refresh, add and delete. The send and receive timeout boxes are
    /// capped at 100000, and receive steps by 100.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
        DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
        this._splitContainer = new System.Windows.Forms.SplitContainer();
        this._settingsGrid = new DevExpress.XtraGrid.GridControl();
        this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this._columnName = new DevExpress.XtraGrid.Columns.GridColumn();
        this._columnGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
        this._settingsOptions = new System.Windows.Forms.GroupBox();
        this._layoutControl = new System.Windows.Forms.TableLayoutPanel();
        this._descriptionLabel = new System.Windows.Forms.Label();
        this._receiveTimeout = new System.Windows.Forms.NumericUpDown();
        this._sendTimeoutLabel = new System.Windows.Forms.Label();
        this._receiveTimeoutLabel = new System.Windows.Forms.Label();
        this._waitForReply = new System.Windows.Forms.CheckBox();
        this._optionsLabel = new System.Windows.Forms.Label();
        this._description = new System.Windows.Forms.TextBox();
        this._sendTimeout = new System.Windows.Forms.NumericUpDown();
        this._receiveTimeoutUnitLabel = new System.Windows.Forms.Label();
        this._sendTimeoutUnitLabel = new System.Windows.Forms.Label();
        this._startFrame = new Be.Windows.Forms.HexBox();
        this._endFrame = new Be.Windows.Forms.HexBox();
        this._encodingLabel = new System.Windows.Forms.Label();
        this._encodingSelector = new EncodingPicker();
        this._startFrameLabel = new System.Windows.Forms.Label();
        this._endFrameLabel = new System.Windows.Forms.Label();
        this._randomizeRepeatValues = new System.Windows.Forms.CheckBox();
        this._portLabel = new System.Windows.Forms.Label();
        this._port = new Aga.Controls.NumericTextBox();
        this._autoResend = new System.Windows.Forms.CheckBox();
        this._useTls = new System.Windows.Forms.CheckBox();
        this._useSimulatedResponse = new System.Windows.Forms.CheckBox();
        this._simulatedResponse = new DevExpress.XtraEditors.MemoExEdit();
        this._barManager = new DevExpress.XtraBars.BarManager(this.components);
        this._mainBar = new DevExpress.XtraBars.Bar();
        this._searchItem = new DevExpress.XtraBars.BarEditItem();
        this._searchControl = new DevExpress.XtraEditors.Repository.RepositoryItemSearchControl();
        this._refreshItem = new DevExpress.XtraBars.BarButtonItem();
        this._addTargetItem = new DevExpress.XtraBars.BarButtonItem();
        this._deleteTargetItem = new DevExpress.XtraBars.BarButtonItem();
        this._statusBar = new DevExpress.XtraBars.Bar();
        this._topDock = new DevExpress.XtraBars.BarDockControl();
        this._bottomDock = new DevExpress.XtraBars.BarDockControl();
        this._leftDock = new DevExpress.XtraBars.BarDockControl();
        this._rightDock = new DevExpress.XtraBars.BarDockControl();
        this._simulatedResponseHint = new System.Windows.Forms.Label();
        this._destinationOptions = new System.Windows.Forms.TableLayoutPanel();
        this._name = new System.Windows.Forms.TextBox();
        this._nameLabel = new System.Windows.Forms.Label();
        this._hostLabel = new System.Windows.Forms.Label();
        this._host = new System.Windows.Forms.TextBox();
        this.defaultToolTipController = new DevExpress.Utils.ToolTipController(this.components);
        ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).BeginInit();
        this._splitContainer.Panel1.SuspendLayout();
        this._splitContainer.Panel2.SuspendLayout();
        this._splitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._settingsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
        this._settingsOptions.SuspendLayout();
        this._layoutControl.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._receiveTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._sendTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._simulatedResponse.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._searchControl)).BeginInit();
        this._destinationOptions.SuspendLayout();
        this.SuspendLayout();
        // 
        // _splitContainer
        // 
        this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this._splitContainer.Location = new System.Drawing.Point(0, 46);
        this._splitContainer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._splitContainer.Name = StringResolver.LookupString(44570);
        this._splitContainer.Panel1.Controls.Add(this._settingsGrid);
        this._splitContainer.Panel2.Controls.Add(this._settingsOptions);
        this._splitContainer.Panel2.Controls.Add(this._destinationOptions);
        this._splitContainer.Size = new System.Drawing.Size(1098, 701);
        this._splitContainer.SplitterDistance = 436;
        this._splitContainer.TabIndex = 3;
        // 
        // _settingsGrid
        // 
        this._settingsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this._settingsGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._settingsGrid.Location = new System.Drawing.Point(0, 0);
        this._settingsGrid.MainView = this._gridView;
        this._settingsGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._settingsGrid.Name = StringResolver.LookupString(47876);
        this._settingsGrid.Size = new System.Drawing.Size(436, 701);
        this._settingsGrid.TabIndex = 0;
        this._settingsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this._gridView});
        // 
        // _gridView
        // 
        this._gridView.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Highlight;
        this._gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
        this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
        this._gridView.Appearance.FocusedRow.Options.UseForeColor = true;
        this._gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
        this._gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.White;
        this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
        this._gridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
        this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this._columnName,
        this._columnGroupName});
        this._gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this._gridView.GridControl = this._settingsGrid;
        this._gridView.Name = StringResolver.LookupString(47895);
        this._gridView.OptionsBehavior.AllowIncrementalSearch = true;
        this._gridView.OptionsBehavior.AutoExpandAllGroups = true;
        this._gridView.OptionsBehavior.Editable = false;
        this._gridView.OptionsCustomization.AllowFilter = false;
        this._gridView.OptionsFilter.AllowColumnMRUFilterList = false;
        this._gridView.OptionsMenu.EnableColumnMenu = false;
        this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this._gridView.OptionsSelection.MultiSelect = true;
        this._gridView.OptionsSelection.UseIndicatorForSelection = false;
        this._gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        this._gridView.OptionsView.ShowGroupPanel = false;
        this._gridView.OptionsView.ShowIndicator = false;
        // 
        // _columnName
        // 
        this._columnName.Caption = StringResolver.LookupString(1096);
        this._columnName.FieldName = StringResolver.LookupString(53248);
        this._columnName.Name = StringResolver.LookupString(53256);
        this._columnName.Visible = true;
        this._columnName.VisibleIndex = 0;
        // 
        // _columnGroupName
        // 
        this._columnGroupName.Caption = "Host";
        this._columnGroupName.FieldName = "Host";
        this._columnGroupName.Name = StringResolver.LookupString(1116);
        this._columnGroupName.Visible = true;
        this._columnGroupName.VisibleIndex = 1;
        // 
        // _settingsOptions
        // 
        this._settingsOptions.AutoSize = true;
        this._settingsOptions.Controls.Add(this._layoutControl);
        this._settingsOptions.Dock = System.Windows.Forms.DockStyle.Fill;
        this._settingsOptions.Location = new System.Drawing.Point(0, 88);
        this._settingsOptions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._settingsOptions.Name = StringResolver.LookupString(40930);
        this._settingsOptions.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._settingsOptions.Size = new System.Drawing.Size(658, 613);
        this._settingsOptions.TabIndex = 83;
        this._settingsOptions.TabStop = false;
        // 
        // _layoutControl
        // 
        this._layoutControl.AutoSize = true;
        this._layoutControl.ColumnCount = 6;
        this._layoutControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._layoutControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._layoutControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this._layoutControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._layoutControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._layoutControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._layoutControl.Controls.Add(this._descriptionLabel, 0, 1);
        this._layoutControl.Controls.Add(this._receiveTimeout, 1, 5);
        this._layoutControl.Controls.Add(this._sendTimeoutLabel, 0, 3);
        this._layoutControl.Controls.Add(this._receiveTimeoutLabel, 0, 5);
        this._layoutControl.Controls.Add(this._waitForReply, 1, 4);
        this._layoutControl.Controls.Add(this._optionsLabel, 0, 4);
        this._layoutControl.Controls.Add(this._description, 1, 1);
        this._layoutControl.Controls.Add(this._sendTimeout, 1, 3);
        this._layoutControl.Controls.Add(this._startFrame, 1, 6);
        this._layoutControl.Controls.Add(this._endFrame, 1, 7);
        this._layoutControl.Controls.Add(this._encodingLabel, 0, 8);
        this._layoutControl.Controls.Add(this._encodingSelector, 1, 8);
        this._layoutControl.Controls.Add(this._startFrameLabel, 0, 6);
        this._layoutControl.Controls.Add(this._endFrameLabel, 0, 7);
        this._layoutControl.Controls.Add(this._portLabel, 0, 2);
        this._layoutControl.Controls.Add(this._port, 1, 2);
        this._layoutControl.Controls.Add(this._useSimulatedResponse, 0, 10);
        this._layoutControl.Controls.Add(this._simulatedResponse, 1, 10);
        this._layoutControl.Controls.Add(this._simulatedResponseHint, 1, 11);
        this._layoutControl.Controls.Add(this._sendTimeoutUnitLabel, 3, 3);
        this._layoutControl.Controls.Add(this._receiveTimeoutUnitLabel, 3, 5);
        this._layoutControl.Controls.Add(this._randomizeRepeatValues, 4, 5);
        this._layoutControl.Controls.Add(this._autoResend, 2, 4);
        this._layoutControl.Controls.Add(this._useTls, 4, 4);
        this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._layoutControl.Location = new System.Drawing.Point(4, 30);
        this._layoutControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._layoutControl.Name = StringResolver.LookupString(43396);
        this._layoutControl.RowCount = 13;
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._layoutControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._layoutControl.Size = new System.Drawing.Size(650, 579);
        this._layoutControl.TabIndex = 71;
        // 
        // _descriptionLabel
        // 
        this._descriptionLabel.AutoSize = true;
        this._descriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._descriptionLabel.Location = new System.Drawing.Point(2, 6);
        this._descriptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._descriptionLabel.Name = StringResolver.LookupString(33036);
        this._descriptionLabel.Size = new System.Drawing.Size(127, 39);
        this._descriptionLabel.TabIndex = 3;
        this._descriptionLabel.Text = "Description";
        this._descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _receiveTimeout
        // 
        this._receiveTimeout.AutoSize = true;
        this._layoutControl.SetColumnSpan(this._receiveTimeout, 2);
        this._receiveTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
        this._receiveTimeout.Increment = new decimal(new int[] {
        100,
        0,
        0,
        0});
        this._receiveTimeout.Location = new System.Drawing.Point(131, 166);
        this._receiveTimeout.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
        this._receiveTimeout.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
        this._receiveTimeout.Name = StringResolver.LookupString(1071);
        this._receiveTimeout.Size = new System.Drawing.Size(158, 33);
        this._receiveTimeout.TabIndex = 9;
        this.defaultToolTipController.SetTitle(this._receiveTimeout, StringResolver.LookupString(1081));
        this.defaultToolTipController.SetToolTip(this._receiveTimeout, StringResolver.LookupString(1038));
        // 
        // _sendTimeoutLabel
        // 
        this._sendTimeoutLabel.AutoSize = true;
        this._sendTimeoutLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._sendTimeoutLabel.Location = new System.Drawing.Point(2, 84);
        this._sendTimeoutLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._sendTimeoutLabel.Name = StringResolver.LookupString(40568);
        this._sendTimeoutLabel.Size = new System.Drawing.Size(127, 41);
        this._sendTimeoutLabel.TabIndex = 51;
        this._sendTimeoutLabel.Text = StringResolver.LookupString(1440);
        this._sendTimeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _receiveTimeoutLabel
        // 
        this._receiveTimeoutLabel.AutoSize = true;
        this._receiveTimeoutLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._receiveTimeoutLabel.Location = new System.Drawing.Point(2, 162);
        this._receiveTimeoutLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._receiveTimeoutLabel.Name = StringResolver.LookupString(40489);
        this._receiveTimeoutLabel.Size = new System.Drawing.Size(127, 41);
        this._receiveTimeoutLabel.TabIndex = 70;
        this._receiveTimeoutLabel.Text = StringResolver.LookupString(1081);
        this._receiveTimeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _waitForReply
        // 
        this._waitForReply.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._waitForReply.AutoSize = true;
        this._waitForReply.Location = new System.Drawing.Point(133, 129);
        this._waitForReply.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        this._waitForReply.Name = StringResolver.LookupString(1448);
        this._waitForReply.Size = new System.Drawing.Size(134, 29);
        this._waitForReply.TabIndex = 6;
        this._waitForReply.Text = StringResolver.LookupString(990);
        this.defaultToolTipController.SetTitle(this._waitForReply, StringResolver.LookupString(1467));
        this.defaultToolTipController.SetToolTip(this._waitForReply, StringResolver.LookupString(1417));
        this._waitForReply.UseVisualStyleBackColor = true;
        // 
        // _optionsLabel
        // 
        this._optionsLabel.AutoSize = true;
        this._optionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._optionsLabel.Location = new System.Drawing.Point(2, 125);
        this._optionsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._optionsLabel.Name = StringResolver.LookupString(53979);
        this._optionsLabel.Size = new System.Drawing.Size(127, 37);
        this._optionsLabel.TabIndex = 64;
        this._optionsLabel.Text = StringResolver.LookupString(1369);
        this._optionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _description
        // 
        this._layoutControl.SetColumnSpan(this._description, 5);
        this._description.Dock = System.Windows.Forms.DockStyle.Fill;
        this._description.Location = new System.Drawing.Point(134, 9);
        this._description.Name = "_description";
        this._description.Size = new System.Drawing.Size(513, 33);
        this._description.TabIndex = 2;
        this.defaultToolTipController.SetTitle(this._description, StringResolver.LookupString(1320));
        this.defaultToolTipController.SetToolTip(this._description, "An optional description of the target");
        // 
        // _sendTimeout
        // 
        this._layoutControl.SetColumnSpan(this._sendTimeout, 2);
        this._sendTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
        this._sendTimeout.Location = new System.Drawing.Point(131, 88);
        this._sendTimeout.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
        this._sendTimeout.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
        this._sendTimeout.Name = StringResolver.LookupString(1735);
        this._sendTimeout.Size = new System.Drawing.Size(158, 33);
        this._sendTimeout.TabIndex = 4;
        this.defaultToolTipController.SetTitle(this._sendTimeout, StringResolver.LookupString(1739));
        this.defaultToolTipController.SetToolTip(this._sendTimeout, StringResolver.LookupString(1702));
        this._sendTimeout.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        // 
        // _receiveTimeoutUnitLabel
        // 
        this._receiveTimeoutUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._receiveTimeoutUnitLabel.AutoSize = true;
        this._receiveTimeoutUnitLabel.Location = new System.Drawing.Point(293, 170);
        this._receiveTimeoutUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this._receiveTimeoutUnitLabel.Name = StringResolver.LookupString(40543);
        this._receiveTimeoutUnitLabel.Size = new System.Drawing.Size(39, 25);
        this._receiveTimeoutUnitLabel.TabIndex = 71;
        this._receiveTimeoutUnitLabel.Text = StringResolver.LookupString(1636);
        this._receiveTimeoutUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _sendTimeoutUnitLabel
        // 
        this._sendTimeoutUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._sendTimeoutUnitLabel.AutoSize = true;
        this._sendTimeoutUnitLabel.Location = new System.Drawing.Point(293, 92);
        this._sendTimeoutUnitLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this._sendTimeoutUnitLabel.Name = StringResolver.LookupString(53469);
        this._sendTimeoutUnitLabel.Size = new System.Drawing.Size(42, 25);
        this._sendTimeoutUnitLabel.TabIndex = 82;
        this._sendTimeoutUnitLabel.Text = StringResolver.LookupString(1633);
        this._sendTimeoutUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _startFrame
        // 
        this._layoutControl.SetColumnSpan(this._startFrame, 5);
        this._startFrame.Dock = System.Windows.Forms.DockStyle.Fill;
        this._startFrame.FontSize = 9.75F;
        this._startFrame.Location = new System.Drawing.Point(135, 207);
        this._startFrame.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._startFrame.Name = StringResolver.LookupString(1645);
        this._startFrame.ShadowSelectionColor = System.Drawing.Color.FromArgb(100, 60, 188, 255);
        this._startFrame.Size = new System.Drawing.Size(511, 40);
        this._startFrame.TabIndex = 11;
        this.defaultToolTipController.SetTitle(this._startFrame, "Start Frame");
        this.defaultToolTipController.SetToolTip(this._startFrame, "The outgoing HL7 message start frame sequence.");
        // 
        // _endFrame
        // 
        this._layoutControl.SetColumnSpan(this._endFrame, 5);
        this._endFrame.Dock = System.Windows.Forms.DockStyle.Fill;
        this._endFrame.FontSize = 9.75F;
        this._endFrame.Location = new System.Drawing.Point(135, 255);
        this._endFrame.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._endFrame.Name = StringResolver.LookupString(1567);
        this._endFrame.ShadowSelectionColor = System.Drawing.Color.FromArgb(100, 60, 188, 255);
        this._endFrame.Size = new System.Drawing.Size(511, 40);
        this._endFrame.TabIndex = 12;
        this._endFrame.Tag = "";
        this.defaultToolTipController.SetTitle(this._endFrame, StringResolver.LookupString(2019));
        this.defaultToolTipController.SetToolTip(this._endFrame, StringResolver.LookupString(2035));
        // 
        // _encodingLabel
        // 
        this._encodingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._encodingLabel.AutoSize = true;
        this._encodingLabel.Location = new System.Drawing.Point(4, 311);
        this._encodingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this._encodingLabel.Name = StringResolver.LookupString(53496);
        this._encodingLabel.Size = new System.Drawing.Size(98, 25);
        this._encodingLabel.TabIndex = 79;
        this._encodingLabel.Text = StringResolver.LookupString(1976);
        // 
        // _encodingSelector
        // 
        this._encodingSelector.AutoSize = true;
        this._layoutControl.SetColumnSpan(this._encodingSelector, 5);
        this._encodingSelector.Dock = System.Windows.Forms.DockStyle.Fill;
        this._encodingSelector.Location = new System.Drawing.Point(131, 299);
        this._encodingSelector.Margin = new System.Windows.Forms.Padding(0);
        this._encodingSelector.MinimumSize = new System.Drawing.Size(200, 50);
        this._encodingSelector.Name = "_encodingSelector";
        this._encodingSelector.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
        this._encodingSelector.Size = new System.Drawing.Size(519, 50);
        this._encodingSelector.TabIndex = 13;
        this.defaultToolTipController.SetTitle(this._encodingSelector, "Encoding");
        this.defaultToolTipController.SetToolTip(this._encodingSelector, StringResolver.LookupString(1910));
        // 
        // _startFrameLabel
        // 
        this._startFrameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._startFrameLabel.AutoSize = true;
        this._startFrameLabel.Location = new System.Drawing.Point(4, 214);
        this._startFrameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this._startFrameLabel.Name = StringResolver.LookupString(40466);
        this._startFrameLabel.Size = new System.Drawing.Size(123, 25);
        this._startFrameLabel.TabIndex = 75;
        this._startFrameLabel.Text = StringResolver.LookupString(6375);
        // 
        // _endFrameLabel
        // 
        this._endFrameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._endFrameLabel.AutoSize = true;
        this._endFrameLabel.Location = new System.Drawing.Point(4, 262);
        this._endFrameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this._endFrameLabel.Name = StringResolver.LookupString(53523);
        this._endFrameLabel.Size = new System.Drawing.Size(114, 25);
        this._endFrameLabel.TabIndex = 78;
        this._endFrameLabel.Text = StringResolver.LookupString(6379);
        // 
        // _randomizeRepeatValues
        // 
        this._randomizeRepeatValues.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._randomizeRepeatValues.AutoSize = true;
        this._layoutControl.SetColumnSpan(this._randomizeRepeatValues, 2);
        this._randomizeRepeatValues.Location = new System.Drawing.Point(407, 168);
        this._randomizeRepeatValues.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._randomizeRepeatValues.Name = StringResolver.LookupString(6385);
        this._randomizeRepeatValues.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this._randomizeRepeatValues.Size = new System.Drawing.Size(177, 29);
        this._randomizeRepeatValues.TabIndex = 10;
        this._randomizeRepeatValues.Text = StringResolver.LookupString(6337);
        this.defaultToolTipController.SetTitle(this._randomizeRepeatValues, StringResolver.LookupString(6337));
        this.defaultToolTipController.SetToolTip(this._randomizeRepeatValues, StringResolver.LookupString(6354));
        this._randomizeRepeatValues.UseVisualStyleBackColor = true;
        // 
        // _portLabel
        // 
        this._portLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._portLabel.AutoSize = true;
        this._portLabel.Location = new System.Drawing.Point(2, 52);
        this._portLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._portLabel.Name = StringResolver.LookupString(40550);
        this._portLabel.Size = new System.Drawing.Size(50, 25);
        this._portLabel.TabIndex = 4;
        this._portLabel.Text = StringResolver.LookupString(56798);
        this._portLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _port
        // 
        this._port.AllowDecimalSeparator = false;
        this._port.AllowNegativeSign = false;
        this._layoutControl.SetColumnSpan(this._port, 2);
        this._port.Dock = System.Windows.Forms.DockStyle.Fill;
        this._port.Location = new System.Drawing.Point(134, 48);
        this._port.Name = StringResolver.LookupString(6190);
        this._port.Size = new System.Drawing.Size(152, 33);
        this._port.TabIndex = 3;
        this.defaultToolTipController.SetTitle(this._port, StringResolver.LookupString(6198));
        this.defaultToolTipController.SetToolTip(this._port, StringResolver.LookupString(6202));
        // 
        // _autoResend
        // 
        this._autoResend.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._autoResend.AutoSize = true;
        this._layoutControl.SetColumnSpan(this._autoResend, 2);
        this._autoResend.Location = new System.Drawing.Point(279, 129);
        this._autoResend.Margin = new System.Windows.Forms.Padding(10, 2, 4, 2);
        this._autoResend.Name = StringResolver.LookupString(6601);
        this._autoResend.Size = new System.Drawing.Size(120, 29);
        this._autoResend.TabIndex = 7;
        this._autoResend.Text = StringResolver.LookupString(937);
        this.defaultToolTipController.SetTitle(this._autoResend, StringResolver.LookupString(6622));
        this.defaultToolTipController.SetToolTip(this._autoResend, StringResolver.LookupString(6575));
        this._autoResend.UseVisualStyleBackColor = true;
        // 
        // _useTls
        // 
        this._useTls.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._useTls.AutoSize = true;
        this._useTls.Location = new System.Drawing.Point(407, 129);
        this._useTls.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._useTls.Name = StringResolver.LookupString(6509);
        this._useTls.Size = new System.Drawing.Size(146, 29);
        this._useTls.TabIndex = 8;
        this._useTls.Text = StringResolver.LookupString(932);
        this.defaultToolTipController.SetTitle(this._useTls, StringResolver.LookupString(6527));
        this.defaultToolTipController.SetToolTip(this._useTls, StringResolver.LookupString(6477));
        this._useTls.UseVisualStyleBackColor = true;
        // 
        // _useSimulatedResponse
        // 
        this._useSimulatedResponse.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._useSimulatedResponse.AutoSize = true;
        this._useSimulatedResponse.Location = new System.Drawing.Point(4, 365);
        this._useSimulatedResponse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._useSimulatedResponse.Name = StringResolver.LookupString(6417);
        this._useSimulatedResponse.Size = new System.Drawing.Size(119, 29);
        this._useSimulatedResponse.TabIndex = 83;
        this._useSimulatedResponse.Text = StringResolver.LookupString(6887);
        this._useSimulatedResponse.UseVisualStyleBackColor = true;
        // 
        // _simulatedResponse
        // 
        this._layoutControl.SetColumnSpan(this._simulatedResponse, 5);
        this._simulatedResponse.Dock = System.Windows.Forms.DockStyle.Fill;
        this._simulatedResponse.EditValue = "";
        this._simulatedResponse.Location = new System.Drawing.Point(135, 363);
        this._simulatedResponse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._simulatedResponse.MenuManager = this._barManager;
        this._simulatedResponse.Name = "_simulatedResponse";
        this._simulatedResponse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._simulatedResponse.Properties.ShowIcon = false;
        this._simulatedResponse.Size = new System.Drawing.Size(511, 34);
        toolTipTitleItem1.Text = StringResolver.LookupString(6896);
        toolTipItem1.LeftIndent = 6;
        toolTipItem1.Text = StringResolver.LookupString(6852);
        toolTipTitleItem2.LeftIndent = 6;
        toolTipTitleItem2.Text = StringResolver.LookupString(6776);
        superToolTip1.Items.Add(toolTipTitleItem1);
        superToolTip1.Items.Add(toolTipItem1);
        superToolTip1.Items.Add(toolTipTitleItem2);
        this._simulatedResponse.SuperTip = superToolTip1;
        this._simulatedResponse.TabIndex = 84;
        // 
        // _barManager
        // 
        this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this._mainBar,
        this._statusBar});
        this._barManager.DockControls.Add(this._topDock);
        this._barManager.DockControls.Add(this._bottomDock);
        this._barManager.DockControls.Add(this._leftDock);
        this._barManager.DockControls.Add(this._rightDock);
        this._barManager.Form = this;
        this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this._searchItem,
        this._addTargetItem,
        this._deleteTargetItem,
        this._refreshItem});
        this._barManager.MainMenu = this._mainBar;
        this._barManager.MaxItemId = 8;
        this._barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this._searchControl});
        this._barManager.ShowCloseButton = true;
        this._barManager.StatusBar = this._statusBar;
        // 
        // _mainBar
        // 
        this._mainBar.BarItemHorzIndent = 5;
        this._mainBar.BarName = StringResolver.LookupString(53900);
        this._mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
        this._mainBar.DockCol = 0;
        this._mainBar.DockRow = 0;
        this._mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this._mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this._searchItem),
        new DevExpress.XtraBars.LinkPersistInfo(this._refreshItem),
        new DevExpress.XtraBars.LinkPersistInfo(this._addTargetItem),
        new DevExpress.XtraBars.LinkPersistInfo(this._deleteTargetItem)});
        this._mainBar.OptionsBar.AllowQuickCustomization = false;
        this._mainBar.OptionsBar.DisableCustomization = true;
        this._mainBar.OptionsBar.DrawDragBorder = false;
        this._mainBar.OptionsBar.UseWholeRow = true;
        this._mainBar.Text = StringResolver.LookupString(53900);
        // 
        // _searchItem
        // 
        this._searchItem.Caption = StringResolver.LookupString(53906);
        this._searchItem.Edit = this._searchControl;
        this._searchItem.Id = 0;
        this._searchItem.Name = StringResolver.LookupString(3735);
        this._searchItem.Size = new System.Drawing.Size(200, 40);
        toolTipTitleItem3.Text = StringResolver.LookupString(53906);
        toolTipItem2.LeftIndent = 6;
        toolTipItem2.Text = StringResolver.LookupString(6745);
        superToolTip2.Items.Add(toolTipTitleItem3);
        superToolTip2.Items.Add(toolTipItem2);
        this._searchItem.SuperTip = superToolTip2;
        // 
        // _searchControl
        // 
        this._searchControl.AutoHeight = false;
        this._searchControl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Repository.ClearButton(),
        new DevExpress.XtraEditors.Repository.SearchButton()});
        this._searchControl.DropDownRows = 1;
        this._searchControl.Name = StringResolver.LookupString(6657);
        this._searchControl.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
        // 
        // _refreshItem
        // 
        this._refreshItem.Caption = StringResolver.LookupString(53873);
        this._refreshItem.Id = 5;
        this._refreshItem.ImageOptions.Image = ZensaLor.Properties.Resources.refresh_16x16;
        this._refreshItem.Name = StringResolver.LookupString(53882);
        toolTipTitleItem4.Text = StringResolver.LookupString(7140);
        toolTipItem3.LeftIndent = 6;
        toolTipItem3.Text = StringResolver.LookupString(7162);
        superToolTip3.Items.Add(toolTipTitleItem4);
        superToolTip3.Items.Add(toolTipItem3);
        this._refreshItem.SuperTip = superToolTip3;
        // 
        // _addTargetItem
        // 
        this._addTargetItem.Caption = StringResolver.LookupString(7098);
        this._addTargetItem.Id = 1;
        this._addTargetItem.ImageOptions.Image = ZensaLor.Properties.Resources.Add;
        this._addTargetItem.Name = StringResolver.LookupString(53773);
        toolTipTitleItem5.Text = StringResolver.LookupString(7055);
        toolTipItem4.LeftIndent = 6;
        toolTipItem4.Text = StringResolver.LookupString(7056);
        superToolTip4.Items.Add(toolTipTitleItem5);
        superToolTip4.Items.Add(toolTipItem4);
        this._addTargetItem.SuperTip = superToolTip4;
        // 
        // _deleteTargetItem
        // 
        this._deleteTargetItem.Caption = StringResolver.LookupString(7032);
        this._deleteTargetItem.Id = 2;
        this._deleteTargetItem.ImageOptions.Image = ZensaLor.Properties.Resources.Delete_16x16;
        this._deleteTargetItem.Name = StringResolver.LookupString(53776);
        toolTipTitleItem6.Text = StringResolver.LookupString(6986);
        toolTipItem5.LeftIndent = 6;
        toolTipItem5.Text = StringResolver.LookupString(6948);
        superToolTip5.Items.Add(toolTipTitleItem6);
        superToolTip5.Items.Add(toolTipItem5);
        this._deleteTargetItem.SuperTip = superToolTip5;
        // 
        // _statusBar
        // 
        this._statusBar.BarName = StringResolver.LookupString(54247);
        this._statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
        this._statusBar.DockCol = 0;
        this._statusBar.DockRow = 0;
        this._statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this._statusBar.HideWhenMerging = DevExpress.Utils.DefaultBoolean.True;
        this._statusBar.OptionsBar.AllowQuickCustomization = false;
        this._statusBar.OptionsBar.DrawDragBorder = false;
        this._statusBar.OptionsBar.UseWholeRow = true;
        this._statusBar.Text = StringResolver.LookupString(54247);
        this._statusBar.Visible = false;
        // 
        // _topDock
        // 
        this._topDock.CausesValidation = false;
        this._topDock.Dock = System.Windows.Forms.DockStyle.Top;
        this._topDock.Location = new System.Drawing.Point(0, 0);
        this._topDock.Manager = this._barManager;
        this._topDock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._topDock.Size = new System.Drawing.Size(1098, 46);
        // 
        // _bottomDock
        // 
        this._bottomDock.CausesValidation = false;
        this._bottomDock.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._bottomDock.Location = new System.Drawing.Point(0, 747);
        this._bottomDock.Manager = this._barManager;
        this._bottomDock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._bottomDock.Size = new System.Drawing.Size(1098, 28);
        // 
        // _leftDock
        // 
        this._leftDock.CausesValidation = false;
        this._leftDock.Dock = System.Windows.Forms.DockStyle.Left;
        this._leftDock.Location = new System.Drawing.Point(0, 46);
        this._leftDock.Manager = this._barManager;
        this._leftDock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._leftDock.Size = new System.Drawing.Size(0, 701);
        // 
        // _rightDock
        // 
        this._rightDock.CausesValidation = false;
        this._rightDock.Dock = System.Windows.Forms.DockStyle.Right;
        this._rightDock.Location = new System.Drawing.Point(1098, 46);
        this._rightDock.Manager = this._barManager;
        this._rightDock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._rightDock.Size = new System.Drawing.Size(0, 701);
        // 
        // _simulatedResponseHint
        // 
        this._simulatedResponseHint.AutoSize = true;
        this._layoutControl.SetColumnSpan(this._simulatedResponseHint, 5);
        this._simulatedResponseHint.Location = new System.Drawing.Point(135, 401);
        this._simulatedResponseHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this._simulatedResponseHint.Name = StringResolver.LookupString(53740);
        this._simulatedResponseHint.Size = new System.Drawing.Size(333, 25);
        this._simulatedResponseHint.TabIndex = 85;
        this._simulatedResponseHint.Text = StringResolver.LookupString(6928);
        // 
        // _destinationOptions
        // 
        this._destinationOptions.AutoSize = true;
        this._destinationOptions.ColumnCount = 2;
        this._destinationOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._destinationOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._destinationOptions.Controls.Add(this._name, 1, 0);
        this._destinationOptions.Controls.Add(this._nameLabel, 0, 0);
        this._destinationOptions.Controls.Add(this._hostLabel, 0, 1);
        this._destinationOptions.Controls.Add(this._host, 1, 1);
        this._destinationOptions.Dock = System.Windows.Forms.DockStyle.Top;
        this._destinationOptions.Location = new System.Drawing.Point(0, 0);
        this._destinationOptions.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this._destinationOptions.Name = StringResolver.LookupString(53924);
        this._destinationOptions.RowCount = 3;
        this._destinationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._destinationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._destinationOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._destinationOptions.Size = new System.Drawing.Size(658, 88);
        this._destinationOptions.TabIndex = 72;
        // 
        // _name
        // 
        this._name.Dock = System.Windows.Forms.DockStyle.Fill;
        this._name.Location = new System.Drawing.Point(102, 3);
        this._name.Name = "_name";
        this._name.Size = new System.Drawing.Size(553, 33);
        this._name.TabIndex = 0;
        this.defaultToolTipController.SetTitle(this._name, "Title");
        this.defaultToolTipController.SetToolTip(this._name, "The title shown in the message list.");
        // 
        // _nameLabel
        // 
        this._nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._nameLabel.AutoSize = true;
        this._nameLabel.Location = new System.Drawing.Point(2, 7);
        this._nameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._nameLabel.Name = StringResolver.LookupString(33145);
        this._nameLabel.Size = new System.Drawing.Size(66, 25);
        this._nameLabel.TabIndex = 2;
        this._nameLabel.Text = "Name";
        // 
        // _hostLabel
        // 
        this._hostLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._hostLabel.AutoSize = true;
        this._hostLabel.Location = new System.Drawing.Point(2, 46);
        this._hostLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this._hostLabel.Name = StringResolver.LookupString(7344);
        this._hostLabel.Size = new System.Drawing.Size(95, 25);
        this._hostLabel.TabIndex = 73;
        this._hostLabel.Text = "Host";
        // 
        // _host
        // 
        this._host.Dock = System.Windows.Forms.DockStyle.Fill;
        this._host.Location = new System.Drawing.Point(102, 42);
        this._host.Name = StringResolver.LookupString(7353);
        this._host.Size = new System.Drawing.Size(553, 33);
        this._host.TabIndex = 1;
        this.defaultToolTipController.SetTitle(this._host, StringResolver.LookupString(7309));
        this.defaultToolTipController.SetToolTip(this._host, StringResolver.LookupString(7327));
        // 
        // TargetSettingsView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this._splitContainer);
        this.Controls.Add(this._leftDock);
        this.Controls.Add(this._rightDock);
        this.Controls.Add(this._bottomDock);
        this.Controls.Add(this._topDock);
        this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.Name = StringResolver.LookupString(1232);
        this.Size = new System.Drawing.Size(1098, 775);
        this._splitContainer.Panel1.ResumeLayout(false);
        this._splitContainer.Panel2.ResumeLayout(false);
        this._splitContainer.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this._splitContainer)).EndInit();
        this._splitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._settingsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
        this._settingsOptions.ResumeLayout(false);
        this._settingsOptions.PerformLayout();
        this._layoutControl.ResumeLayout(false);
        this._layoutControl.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this._receiveTimeout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._sendTimeout)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._simulatedResponse.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._searchControl)).EndInit();
        this._destinationOptions.ResumeLayout(false);
        this._destinationOptions.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Created in InitializeComponent and disposed in Dispose; the components that register with it
    /// are released with it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private SplitContainer _splitContainer;
    private GridControl _settingsGrid;
    private GridView _gridView;
    private GridColumn _columnName;
    private GridColumn _columnGroupName;
    private TableLayoutPanel _layoutControl;
    private TextBox _name;
    private Label _descriptionLabel;
    private Label _nameLabel;
    private NumericUpDown _receiveTimeout;
    private Label _sendTimeoutLabel;
    private Label _receiveTimeoutLabel;
    private CheckBox _waitForReply;
    private Label _optionsLabel;
    private TextBox _description;
    private Label _portLabel;
    private NumericUpDown _sendTimeout;
    private CheckBox _autoResend;
    private Label _receiveTimeoutUnitLabel;
    private CheckBox _useTls;
    private Label _hostLabel;
    private TextBox _host;
    private Label _sendTimeoutUnitLabel;
    private HexBox _startFrame;
    private HexBox _endFrame;
    private Label _encodingLabel;
    private EncodingPicker _encodingSelector;
    private Label _startFrameLabel;
    private Label _endFrameLabel;
    private CheckBox _randomizeRepeatValues;
    private NumericTextBox _port;
    private GroupBox _settingsOptions;
    private TableLayoutPanel _destinationOptions;
    private BarManager _barManager;
    private Bar _mainBar;
    private BarEditItem _searchItem;
    private RepositoryItemSearchControl _searchControl;
    private Bar _statusBar;
    private BarDockControl _topDock;
    private BarDockControl _bottomDock;
    private BarDockControl _leftDock;
    private BarDockControl _rightDock;
    private BarButtonItem _addTargetItem;
    private BarButtonItem _deleteTargetItem;
    private ToolTipController defaultToolTipController;
    private BarButtonItem _refreshItem;
    private CheckBox _useSimulatedResponse;
    private MemoExEdit _simulatedResponse;
    private Label _simulatedResponseHint;
}
