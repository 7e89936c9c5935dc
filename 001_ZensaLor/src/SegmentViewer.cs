/*
 * Shows one HL7 message as a virtual-mode grid of paths, values and descriptions, with a side grid
 * listing the code values allowed at the selected path. UpdateUIInternal rebuilds the list of
 * visible paths (visibleFieldsCollection) from the message, the documentation provider and the
 * ShowFields, ShowComponents and ShowSegmentsView toggles; dataGridView_CellValueNeeded then fills
 * each GridRow's cached text on demand. Cell edits are captured in OnEditingControlShowing,
 * checked in OnCellValidating, and written back in OnCellEndEdit, which updates offsets and raises
 * the message's change event. Two flags coordinate the parts: processingChange stops rebuilds
 * while the viewer is itself changing the message, and the updating counter stops programmatic
 * selection from being reported as user navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;

internal sealed partial class SegmentViewer : UserControl
{
    private static readonly NLog.Logger logger = NLog.LogManager.GetLogger("ZensaLorUserControl");

    #region Events

    public event EventHandler<PathMessageEventArgs> PathChanged;

    /// <summary>
    /// Forwards subscriptions straight to the inner grid's row-header double-click event, so
    /// handlers receive the grid as sender.
    /// </summary>
    public event DataGridViewCellMouseEventHandler RowHeaderDoubleClick
    {
        add
        {
            this.dataGridView.RowHeaderMouseDoubleClick += value;
        }
        remove
        {
            this.dataGridView.RowHeaderMouseDoubleClick -= value;
        }
    }

    #endregion Events

    #region Properties

    internal AppContext Context
    {
        get;
        set;
    }

    /// <summary>
    /// Never yields null: an unset message reads as CachedHL7Message.Empty, so the code below can
    /// dereference Message.HL7Message without checks.
    /// </summary>
    private CachedHL7Message Message
    {
        get
        {
            return this.message ?? CachedHL7Message.Empty;
        }
        set
        {
            this.message = value;
        }
    }

    public ContextMenuStrip GridContextMenu
    {
        get { return this.dataGridView.ContextMenuStrip; }
    }

    public bool GridFocused
    {
        get { return this.dataGridView.Focused; }

        // Setting true focuses the grid and reselects the current path; setting false does
        // nothing.
        set
        {
            if (value)
            {
                FocusGrid();
            }
        }
    }

    /// <summary>
    /// Backed by the toolbar button's Checked state, so the button and UpdateUIInternal always
    /// agree on whether every segment is listed.
    /// </summary>
    public bool ShowSegmentsView
    {
        get { return this.visibleFieldsToolStripButton.Checked; }
        set { this.visibleFieldsToolStripButton.Checked = value; }
    }

    public MessageCollection Messages
    {
        get { return this.messageCollection; }
        set { this.messageCollection = value; }
    }

    #endregion Properties

    #region Fields

    /// <summary>
    /// The path shown as selected; the message-header path is the starting value, and
    /// UpdateUIInternal leaves both toolbar labels blank for it.
    /// </summary>
    private HL7Path currentPath = HL7Path.MessageHeaderPath;

    /// <summary>
    /// Starts true to match the decode button, which the designer creates already checked.
    /// </summary>
    private bool decodeValues = true;

    /// <summary>
    /// Row i of the virtual grid is element i of this list; it is rebuilt only by UpdateUIInternal
    /// and its entries cache display text for CellValueNeeded.
    /// </summary>
    private readonly List<GridRow> visibleFieldsCollection = new List<GridRow>();
    private IEnumerable<HL7Path> selectedPaths;
    private bool showFields;
    private bool showComponents;
    private CachedHL7Message message;
    private TextBox editorControl;
    /// <summary>
    /// Set while this control changes the message or rebuilds rows; OnMessageChanged, the
    /// SelectedPath setter and UpdateUIInternal return early while it is set.
    /// </summary>
    private bool processingChange;
    private string originalText;
    private MessageCollection messageCollection;

    private MessageQuery messageQuery;
    /// <summary>
    /// Nesting counter rather than a flag, so UpdateSelection can run inside UpdateUIInternal and
    /// the count still returns to zero; OnSelectionChanged ignores events while it is above zero.
    /// </summary>
    private int updating;

    #endregion Fields

    #region Constructors

    public SegmentViewer()
    {
        this.InitializeComponent();
        // Creating the menu with the components container ties its lifetime to the control, since
        // Dispose disposes that container.
        this.dataGridView.ContextMenuStrip = new ContextMenuStrip(this.components);
    }

    #endregion Constructors

    #region Methods

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // The mouse-up handler repositions the current cell before the context menu is used.
        this.dataGridView.MouseUp += this.OnCellMouseDown;
        this.dataGridView.CellMouseClick += this.OnCellMouseClick;
        this.dataGridView.EditingControlShowing += this.OnEditingControlShowing;
        this.dataGridView.CellEndEdit += this.OnCellEndEdit;

        this.splitContainer.SplitterMoved += this.OnSplitterMoved;

        this.codeValueDataGridView.AutoSize = true;
    }

    /// <summary>
    /// Editor Text box validating
    /// </summary>
    private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            this.processingChange = true;

            // Only the value column writes back to the message, and only when an editor was
            // captured by OnEditingControlShowing.
            if (this.editorControl != null && e.ColumnIndex == this.valueColumn.Index)
            {
                // originalText is the raw subcomponent value loaded into the editor, so unchanged
                // text (including text that only had a decoded description appended for display)
                // causes no write.
                if (this.editorControl.Text != this.originalText)
                {
                    var newValue = this.editorControl.Text;

                    var selectedItem = this.visibleFieldsCollection[dataGridView.CurrentCell.RowIndex];
                    // A row can stand for a path that is empty in the message; passing true asks
                    // GetSubComponentFromPath to create it so the new value has somewhere to go.
                    if (selectedItem.Subcomponent == null)
                        selectedItem.Subcomponent = Message.HL7Message.GetSubComponentFromPath(selectedItem.Path, true);

                    selectedItem.Subcomponent.Value = newValue;
                    // Clearing PathString marks the row's cached texts stale, so the next
                    // CellValueNeeded recomputes path, description and display value.
                    selectedItem.PathString = null;

                    // Offsets are recomputed before listeners are told of the change.
                    Message.HL7Message.UpdateOffsets();

                    Message.FireMessageChanged();
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error("Error in OnCellEndEdit", ex.GetExceptionChain(false));
        }
        finally
        {
            // Reset in finally so a failed write cannot leave the viewer ignoring later message
            // changes.
            this.processingChange = false;
        }
    }

    /// <summary>
    /// Editor Text Changed
    /// </summary>
    private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Reset first so a cell whose row has no subcomponent yet compares its edit against null
        // in OnCellEndEdit.
        originalText = null;

        if (this.dataGridView.CurrentCell != null)
        { 
            if (this.dataGridView.CurrentCell.ColumnIndex == this.valueColumn.Index)
            {
                if ((editorControl = e.Control as TextBox) != null)
                {
                    var selectedItem = this.visibleFieldsCollection[this.dataGridView.CurrentCell.RowIndex];
                    if (selectedItem.Subcomponent != null)
                    {
                        originalText = selectedItem.Subcomponent.Value;
                        // The editor gets the raw value rather than the grid's display text, which
                        // may carry an appended decoded description.
                        editorControl.Text = originalText;
                    }
                    
                    // Keeps the grid's context menu available while the text box has focus.
                    editorControl.ContextMenuStrip = this.GridContextMenu;
                }
            }
        }
    }

    private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        if (this.dataGridView.CurrentCell != null && this.dataGridView.CurrentCell.OwningColumn == this.valueColumn)
        {
            // A single click on a value cell opens the editor at once instead of waiting for a
            // keystroke.
            this.dataGridView.BeginEdit(false);
        }
    }

    /// <summary>
    /// Cell Mouse Down
    /// </summary>
    private void OnCellMouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            var hit = dataGridView.HitTest(e.X, e.Y);

            // Clicking the row header (column -1) makes the row's value cell current, the same
            // column edits and selection use.
            if (hit.RowIndex != -1)
                dataGridView.CurrentCell = dataGridView.Rows[hit.RowIndex].Cells[hit.ColumnIndex == -1 ? this.valueColumn.Index : hit.ColumnIndex];

            if (dataGridView.ContextMenuStrip.Visible)
                dataGridView.ContextMenuStrip.Show();
        }
        catch (Exception ex)
        {
            logger.Error("Error in dataGridView_MouseDown", ex.GetExceptionChain(false));
        }
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
    {
        if (!dataGridView.IsCurrentCellInEditMode)
        { 
            // XOR flips the Control bit: Ctrl+Up (Up|Control) becomes Up and matches the cases
            // below, while plain Up becomes Up|Control and falls to the default branch, so only
            // the Ctrl variants of Up and Down are intercepted.
            Keys keyNoModifier = (Keys) (keyData ^ Keys.Control);
             
            switch (keyNoModifier)
            { 
                case Keys.Up:
                    {
                        Context.EventBus.Publish<EventArgs>(ViewEventKeys.LoadCompletedKey, this);
                        FocusGrid();
                        return true;
                    }

                case Keys.Down:
                    {
                        Context.EventBus.Publish<EventArgs>(ViewEventKeys.LoadStartedKey, this);
                        FocusGrid();
                        return true;
                    }

                case Keys.Right:
                    { 
                        SelectAdjacentRow(backward: false);
                        return true;
                    }

                case Keys.Left:
                    {
                        SelectAdjacentRow(backward: true);
                        return true;
                    }

                default:
                    // Plain Left and Right reach here unmodified and move rows just like their
                    // Ctrl variants.
                    switch (keyData)
                    {
                        case Keys.Left:
                            SelectAdjacentRow(backward: true);
                            return true;

                        case Keys.Right:
                            SelectAdjacentRow(backward: false);
                            return true;
                    }
                    break;
            } 
        }

        // Everything else, and every key while a cell is being edited, keeps its normal handling.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Move to next or previous row on data grid view
    /// </summary>
    public void SelectAdjacentRow(bool backward)
    {
        var cell = dataGridView.CurrentCellAddress;

        // With no current cell the first row's value cell is selected without being made current,
        // and nothing moves.
        if (cell.Y == -1)
        {
            // nothing is selected, select the first row
            if (dataGridView.Rows.Count > 0)
                dataGridView[this.valueColumn.Name, 0].Selected = true;
            return;
        }

        if (backward)
        {
            // At the ends the move stops: backward from row 0 gives -1 and returns, forward from
            // the last row gives Rows.Count and returns.
            if (--cell.Y < 0)
                return;

            dataGridView.CurrentCell = dataGridView[this.valueColumn.Name, cell.Y];
        }
        else
        {
            if (++cell.Y >= dataGridView.Rows.Count)
                return;

            dataGridView.CurrentCell = dataGridView[this.valueColumn.Name, cell.Y];
        }
    }

    public void SetMessage(CachedHL7Message cachedMessage)
    {
        // Unhooking before replacing is needed because the old message, even the shared Empty
        // instance, would otherwise keep calling this control.
        this.Message.MessageChanged -= this.OnMessageChanged;
        this.Message = cachedMessage ?? CachedHL7Message.Empty;
        this.Message.MessageChanged += this.OnMessageChanged;
        // Rows are rebuilt first, then the code-value grid and selection are brought up to date
        // for the kept path.
        this.UpdateUIInternal();
        this.ShowCodeValues(this.SelectedPath);
        this.UpdateSelection();
    }

    private void OnMessageChanged(object sender, EventArgs e)
    {
        // Change notifications raised while this control is itself editing or rebuilding are
        // ignored, so an edit does not rebuild the grid from inside OnCellEndEdit.
        if (this.processingChange)
            return;

        UpdateUIInternal();
        UpdateSelection();
    }

    private void ResizeGridColumns()
    {
        // Filling the description column only during the auto-resize lets it take the leftover
        // width, after which it returns to default sizing so later width changes are not forced.
        this.descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        this.descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
    }

    private void ResizeCodeValueColumns()
    {
        this.codeValueDataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
    }

    #region BindingSource Actions

    /// <summary>
    /// For Changing selection on grid
    /// </summary>
    private void OnSelectionChanged(object sender, EventArgs e)
    {
        // Selection changes made while the control lacks focus, or made programmatically while
        // updating is above zero, are not user navigation and are not reported.
        if (!this.ContainsFocus)
            return;

        if (this.updating > 0)
            return;

        logger.Trace("SelectionChanged");

        var oldPath = currentPath;

        // Only the first selected cell counts; with no selection currentPath keeps its old value
        // and nothing is raised.
        foreach (DataGridViewCell cell in dataGridView.SelectedCells)
        {
            currentPath = GetPath(cell.RowIndex);
            break;
        }

        // Repeated selection of the same path does not refresh code values or raise PathChanged.
        if (currentPath == oldPath)
            return;

        this.ShowCodeValues(currentPath);

        if (PathChanged != null)
            PathChanged(this, new PathMessageEventArgs(currentPath));

        logger.Trace(StringResolver.LookupString(48598));
    }

    #endregion BindingSource Actions

    public string SelectedPathText
    {
        get
        {
            // No path yields an empty string instead of querying the message.
            if (this.SelectedPath == HL7Path.Empty)
                return string.Empty;

            return this.Message.HL7Message[this.SelectedPath];
        }
    }

    [Browsable(false)]
    public HL7Path SelectedPath
    {
        get
        {
            return currentPath;
        }
        set
        {
            // Ignored while the control is editing or rebuilding, so feedback from PathChanged
            // listeners cannot reenter a rebuild.
            if (this.processingChange)
                return;

            if (currentPath != value)
            {
                currentPath = value;
                UpdateUIInternal();
                UpdateSelection();
            }

            // Code values refresh even when the path is unchanged.
            ShowCodeValues(currentPath);
        }
    }

    [Browsable(false)]
    public IEnumerable<HL7Path> SelectedPaths
    {
        get { return this.selectedPaths; }
        set
        {
            this.selectedPaths = value;
            this.UpdateUIInternal();
            this.UpdateSelection();
        }
    }

    [Browsable(false)]
    public MessageQuery Query
    {
        get { return this.messageQuery; }
        set { this.messageQuery = value; }
    }

    [Browsable(false)]
    public bool ShowFields
    {
        get { return this.showFields; }
        set
        {
            // Each toggle keeps its toolbar button in step and rebuilds only on a real change; the
            // same pattern follows for ShowComponents and DecodeValues.
            if (this.showFields != value)
            {
                showFields = value;
                viewPathToolStripButton.Checked = value;
                UpdateUIInternal();
                UpdateSelection();
            }
        }
    }

    [Browsable(false)]
    public bool ShowComponents
    {
        get { return this.showComponents; }
        set
        {
            if (this.showComponents != value)
            {
                this.showComponents = value;
                messageHeaderToolStripButton.Checked = value;
                UpdateUIInternal();
                this.UpdateSelection();
            }
        }
    }

    [Browsable(false)]
    public bool DecodeValues
    {
        get
        {
            return this.decodeValues;
        }
        set
        {
            if (this.decodeValues != value)
            {
                this.decodeValues = value;
                menuStripMessageHeader.Checked = value;
                // UpdateUIInternal also reselects the current path, so no separate UpdateSelection
                // call is made here.
                this.UpdateUIInternal();
            }
        }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        ResizeGridColumns();
        ResizeCodeValueColumns();
    }

    private void OnSplitterMoved(object sender, SplitterEventArgs e)
    {
        ResizeGridColumns();
        ResizeCodeValueColumns();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        // Rebuilding is deferred while hidden because UpdateUIInternal and UpdateSelection return
        // early for an invisible control, so showing it must catch up.
        if(Visible)
        {
            UpdateUIInternal();
            UpdateSelection();
        }
        base.OnVisibleChanged(e);
    }

    private void UpdateUIInternal()
    {
        if (this.Context == null)
            return;

        if (this.updating > 0)
            return;

        // Without a context, a message collection, or while a rebuild is already running, the grid
        // keeps its current rows.
        if (this.processingChange || this.Messages == null)
            return;

        logger.Trace("UpdateUIInternal");

        dataGridView.SuspendLayout();

        try
        {
            this.processingChange = true;
            this.updating++;

            // Remembered so the scroll position survives the rebuild when the old top row still
            // exists.
            var firstSelectedRow = this.dataGridView.FirstDisplayedScrollingRowIndex;

            // empty to ensure we rebuild the ui
            this.dataGridView.RowCount = 0;
            // Rows are cleared before the visibility check, so a hidden or disposed control ends
            // with an empty grid rather than stale rows.
            visibleFieldsCollection.Clear();

            if (!this.Visible || this.IsDisposed)
                return;

            // Check to see if there were any parser errors
            ParserError firstError = Message.HL7Message.Errors.FirstOrDefault();
            if (firstError != null)
            {
                topLabel.Text = "Error";
                topLabel.ToolTipText = firstError.Message;
                leftLabel.Text = "";
            }
            else
            {
                // Segment name and description of the current path are shown unless a parser error
                // takes the labels, or the path is the message header path.
                topLabel.Text = currentPath == HL7Path.MessageHeaderPath ? "" : currentPath.Segment;
                leftLabel.Text = currentPath == HL7Path.MessageHeaderPath ? "" : ProfileExtensions.GetPathDescription(this.Context.Profile, currentPath.SegmentPath);
            }
             
            // Any open edit is cancelled so the editor does not write into a row that is about to
            // be replaced.
            dataGridView.CancelEdit();
            dataGridView.EndEdit();

            var segmentsList = new List<HL7Segment>();

            // With ShowSegmentsView every segment is listed; otherwise only the first segment
            // whose name and repeat match currentPath, and an empty path yields no rows.
            if (!currentPath.IsEmpty() || ShowSegmentsView)
            {
                foreach (HL7Segment segment in Message.HL7Message.Segments)
                {
                    if (ShowSegmentsView)
                    {
                        segmentsList.Add(segment);
                    }
                    else
                    {
                        if (segment.SegmentName == currentPath.Segment
                            && segment.Repeat == currentPath.SegmentRepeat)
                        {
                            segmentsList.Add(segment);
                            break; // only handle this once;
                        }  
                    }
                }
            }

            // Load documentation
            var documentationProvider = HL7DocumentationProviderFactory.DocumentProvider(this.Messages);

            // One set per segment; the HashSet drops paths added by more than one rule, such as a
            // value that is also part of an expanded field.
            var addedPath = new HashSet<HL7Path>();
             
            // Display the segment
            foreach (HL7Segment segment in segmentsList)
            {
                // These track the last segment/field already expanded so consecutive subcomponents
                // of the same field or segment repeat are expanded once.
                var lastField = 0;
                var lastRepeat = 0;
                string lastSegment = null;
                var lastSegmentRepeat = 0;

                // Display the segment's sub-components
                foreach (HL7Subcomponent subComponent in segment.AllNodes)
                {
                    // Segment Only
                    if(subComponent.Path.Field == 0)
                    {
                        continue;
                    }

                    // keep non-empty subcomponents and the current selected subcomponent
                    var hasValue = !string.IsNullOrEmpty(subComponent.Value) || subComponent.Path.Equals(currentPath);
                    if (hasValue)
                    {
                        addedPath.Add(subComponent.Path);
                    }

                    if (ShowFields)
                    {
                        // In field mode every field of the segment spec is added once per segment
                        // repeat; later subcomponents of the same repeat are skipped.
                        if (lastSegment == subComponent.Path.Segment)
                        {
                            if (lastSegmentRepeat == subComponent.Path.SegmentRepeat)
                            {
                                continue;
                            }
                        }

                        Segment segmentSpec = documentationProvider.GetSegment(segment.SegmentName);
                        if (segmentSpec != null)
                        { 
                            var index = -1;
                            foreach (Field fs in segmentSpec.Fields)
                            {
                                index = fs.Sequence;

                                // Field 0 doesn't host any data
                                if (index == 0)
                                {
                                    continue;
                                }

                                // Fields are added at component 1, subcomponent 1, unless
                                // ShowComponents expands them further.
                                var path = new HL7Path(segment.SegmentName, subComponent.Path.SegmentRepeat, index, 1, 1, 1);

                                if (ShowComponents)
                                {
                                    this.ExpandPath(addedPath, path, fs);
                                }
                                else
                                {
                                    addedPath.Add(path);
                                }
                            }

                            lastSegment = subComponent.Path.Segment;
                            lastSegmentRepeat = subComponent.Path.SegmentRepeat;
                        }
                    }
                    else if (ShowComponents)
                    {
                        // In component mode only fields that have a value are expanded to their
                        // full component and subcomponent layout.
                        if (hasValue)
                        {
                            if (lastField == subComponent.Path.Field // This segment/field value pair was already added
                                && lastRepeat == subComponent.Path.Repeat
                                && lastSegment == subComponent.Path.Segment
                                && lastSegmentRepeat == subComponent.Path.SegmentRepeat)
                            {
                                continue;
                            }

                            Field field = documentationProvider.GetField(subComponent.Path.Segment, subComponent.Index);

                            this.ExpandPath(addedPath, subComponent.Path, field);

                            // Record last field and segment
                            lastField = subComponent.Path.Field;
                            lastRepeat = subComponent.Path.Repeat;
                            lastSegment = subComponent.Path.Segment;
                            lastSegmentRepeat = subComponent.Path.SegmentRepeat;
                        }
                    }
                }

                // Sorting happens per segment, so rows keep segment order from segmentsList while
                // paths inside each segment are ordered.
                foreach (var item in addedPath.OrderBy(x => x))
                {
                    this.visibleFieldsCollection.Add(new GridRow(item));
                }
                addedPath.Clear();
            }

            // And the line count
            dataGridView.RowCount = visibleFieldsCollection.Count;

            if (firstSelectedRow > -1 &&
                firstSelectedRow < visibleFieldsCollection.Count)
            {
                dataGridView.FirstDisplayedScrollingRowIndex = firstSelectedRow;
            }

            UpdateSelection();

            this.ResizeGridColumns();
        }
        catch (Exception ex)
        {
            logger.Warn("Exception when updating UI", ex.GetExceptionChain(false));
        }
        finally
        {
            // The finally block also runs after the early return for a hidden control, so the
            // layout, processingChange and updating are always restored.
            logger.Trace(StringResolver.LookupString(48189));

            dataGridView.ResumeLayout();

            this.processingChange = false;

            this.updating--;
        }
    }

    /// <summary>
    /// Adds one path per leaf position of a field to addedPath, using the field's datatype; a null
    /// field adds nothing.
    /// </summary>
    private void ExpandPath(HashSet<HL7Path> addedPath, HL7Path prefixPath, Field field)
    {
        if(field == null) return;

        // Ensure all of the components are expanded down to subcomponent level
        if (field.DataType.IsPrimitive)
        {
            // The field is its own subcomponent
            addedPath.Add(new HL7Path(prefixPath.Segment, 
                prefixPath.SegmentRepeat, 
                prefixPath.Field, 
                prefixPath.Repeat, 
                1, 
                1));
        }
        else
        {
            // Components are numbered from 1 in member order; for members A (primitive), B (two
            // members), C (primitive) the paths are 1.1, 2.1, 2.2 and 3.1.
            int component = 0;
            foreach (DataTypeMember member in field.DataType.DataMembers)
            {
                component++; // always add 
                
                if (!member.DataType.IsPrimitive) // A primitive type is its own subcomponent
                {
                    var subcomponent = 0;
                    // Complex type -> add the sub components
                    foreach (DataTypeMember subMember in member.DataType.DataMembers)
                    {
                        addedPath.Add(new HL7Path(prefixPath.Segment, 
                            prefixPath.SegmentRepeat, 
                            prefixPath.Field, 
                            prefixPath.Repeat, 
                            component, 
                            ++subcomponent));
                    }
                }
                else
                {
                    addedPath.Add(new HL7Path(prefixPath.Segment, 
                        prefixPath.SegmentRepeat, 
                        prefixPath.Field, 
                        prefixPath.Repeat,
                        component, 
                        1));
                }
            }
        }
    }

    private void viewPathToolStripButton_Click(object sender, EventArgs e)
    {
        // EndEdit fails when the current value does not validate, and then the view is not
        // switched, so a rejected edit is not discarded by a rebuild.
        if (dataGridView.EndEdit())
            this.ShowFields = !this.ShowFields;
    }

    private void messageHeaderToolStripButton_Click(object sender, EventArgs e)
    {
        if (dataGridView.EndEdit())
            this.ShowComponents = !this.ShowComponents;
    }

    private void DecodeValuesClick(object sender, EventArgs e)
    {
        if (dataGridView.EndEdit())
            this.DecodeValues = !this.DecodeValues;
    }

    private void ReadOnlyMenuItemClick(object sender, EventArgs e)
    {
        menuStripGridReadOnly.Checked = !menuStripGridReadOnly.Checked;

        // When checked the description column becomes editable and takes the value column's style;
        // otherwise it returns to read-only with the index column's grey style.
        if (menuStripGridReadOnly.Checked)
        {
            descriptionColumn.ReadOnly = false;
            descriptionColumn.DefaultCellStyle = valueColumn.DefaultCellStyle;
        }
        else
        {
            descriptionColumn.ReadOnly = true;
            descriptionColumn.DefaultCellStyle = indexColumn.DefaultCellStyle;
        }
    }

    private void visibleFieldsToolStripButton_Click(object sender, EventArgs e)
    {
        // The button checks itself on click, so ShowSegmentsView already reports the new state
        // when this rebuild runs.
        UpdateUIInternal();
    }

    private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        if (e.RowIndex < 0)
            return;

        // Rows whose path has no subcomponent in the message are not validated.
        var subComponent = this.GetFieldSubComponent(e.RowIndex, false);
        if (subComponent == null)
            return;

        // value
        if (e.ColumnIndex == this.valueColumn.Index)
        {
            var encoding = Message.HL7Message.EncodingCharacters;
            if (encoding == null)
                return;

            // With decoding on, the typed text is escaped first, so validation sees the escaped
            // form that would be stored.
            var newValue = (string) e.FormattedValue ?? "";
            if (this.AllowEncodeValue(subComponent.Path))
            {
                newValue = encoding.EscapeValue(newValue);
            }

            string errorText;
            if (!ValidateValue(subComponent.Path, newValue, encoding, out errorText))
            {
                // Cancelling keeps the editor open with the bad text and an error is published on
                // the event bus.
                e.Cancel = true;
                Context.EventBus.Publish<KeyValueEventArgs>(AppEventKeys.KeyValueEvent, this,
                    new KeyValueEventArgs(errorText, StringResolver.LookupString(4671)));
            }  
        }
    }

    /// <summary>
    /// Escaping applies only with decoding on and never to segment paths or the field separator and
    /// encoding character paths, whose text is the delimiters themselves.
    /// </summary>
    private bool AllowEncodeValue(HL7Path path)
    {
        if (!this.decodeValues)
            return false;

        if (path.IsSegmentPath)
            return false;

        if (path == HL7Path.EncodingCharacterPath)
            return false;

        if (path == HL7Path.FieldSeparatorPath)
            return false;

        return true;
    }

    /// <summary>
    /// Applies separate rules to the field separator, the encoding characters and ordinary values,
    /// returning the first failure's message.
    /// </summary>
    private static bool ValidateValue(HL7Path path, string value, EncodingCharacters encoding, out string errorText)
    {
        if (path == HL7Path.FieldSeparatorPath)
        {
            // The field separator must be exactly one character, not another current delimiter,
            // not a space or control character, and not in the disallowed set from the resources.
            if (value.Length != 1)
            {
                errorText = StringResolver.LookupString(5075);
                return false;
            }

            char separator = value[0];
            if (encoding.IsEncodingCharacter(separator) && separator != encoding.Field)
            {
                errorText = string.Format(StringResolver.LookupString(4993), value[0]);
                return false;
            }

            if (separator < '!')
            {
                errorText = string.Format(StringResolver.LookupString(4957), value[0]);
                return false;
            }

            if (StringResolver.LookupString(5335).Contains(separator))
            {
                errorText = string.Format(StringResolver.LookupString(5338), value[0], StringResolver.LookupString(5335));
                return false;
            }
        }
        else if (path == HL7Path.EncodingCharacterPath)
        {
            // At most four encoding characters, none equal to the field separator.
            if (value.Length > 4)
            {
                errorText = StringResolver.LookupString(5152);
                return false;
            }

            for (int i = 0; i < value.Length; i++)
            {
                char current = value[i];
                if (current == encoding.Field)
                {
                    errorText = StringResolver.LookupString(5603);
                    return false;
                }

                // Each character is compared with every later position up to four; positions
                // beyond the typed text use the default repeat, escape and subcomponent
                // characters, so "^" alone is checked against those three defaults.
                for (int j = i + 1; j < 4; j++)
                {
                    char other = '\0';
                    if (j < value.Length)
                        other = value[j];
                    else if (j == 1)
                        other = EncodingCharacters.Default.Repeat;
                    else if (j == 2)
                        other = EncodingCharacters.Default.Escape;
                    else if (j == 3)
                        other = EncodingCharacters.Default.Subcomponent;

                    if (current == other)
                    {
                        errorText = StringResolver.LookupString(5592);
                        return false;
                    }
                }

                // Space and control characters are rejected, then characters from the same
                // disallowed set as the separator.
                if (current < '!')
                {
                    errorText = string.Format(StringResolver.LookupString(5505), value[i]);
                    return false;
                }

                if (StringResolver.LookupString(5335).Contains(current))
                {
                    errorText = string.Format(StringResolver.LookupString(5379), value[i], StringResolver.LookupString(5335));
                    return false;
                }
            }
        }
        else
        {
            foreach (char c in value)
            {
                // Ordinary values may not hold control characters or any delimiter other than the
                // escape character.
                if (c < ' ')
                {
                    errorText = StringResolver.LookupString(5776);
                    return false;
                }

                if (c != encoding.Escape && encoding.IsEncodingCharacter(c))
                {
                    errorText = StringResolver.LookupString(5715);
                    return false;
                }
            }
        }

        errorText = null;
        return true;
    }

    /// <summary>
    /// For Searching for the current Path in the grid and selecting the found result in the grid
    /// </summary>
    private void UpdateSelection()
    {
        if (!Visible)
            return;

        // Raised before clearing so the selection events from ClearSelection and the search below
        // are ignored by OnSelectionChanged.
        this.updating++;

        // Clear the selection
        this.dataGridView.ClearSelection();

        try
        {
            if (currentPath.IsEmpty())
                return;

            // Linear scan for the row whose path equals currentPath; if none matches, the grid is
            // left with no selection.
            foreach (DataGridViewRow dataGridRow in this.dataGridView.Rows)
            {
                var rowHL7Path = GetPath(dataGridRow.Index);
                if(currentPath.Equals(rowHL7Path))
                {
                    dataGridRow.Cells[this.valueColumn.Index].Selected = true;
                    // Scrolling is attempted only when the grid has height below its header, since
                    // a zero-height grid has no rows to display.
                    if(dataGridView.Height - this.dataGridView.ColumnHeadersHeight > 0)
                    {
                        this.dataGridView.FirstDisplayedScrollingRowIndex = dataGridRow.Index; // Mono ignores FirstDisplayedCell
                    }

                    break;
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error("Error in UpdateSelection", ex.GetExceptionChain(false));
        }
        finally
        {
            this.updating--;
        }
    }

    private void FocusGrid()
    {
        this.dataGridView.Focus();

        // For no path or a whole-segment path, the value cell of the first row is selected
        // instead, since no row has such a path.
        if (currentPath.IsEmpty() || currentPath.IsSegmentPath)
        {
            if (this.dataGridView.Rows.Count > 0)
                this.dataGridView[1, 0].Selected = true;
            return;
        }

        UpdateSelection();
    }

    private void moveDownToolStripButton_Click(object sender, EventArgs e)
    {
        Context.EventBus.Publish<EventArgs>(ViewEventKeys.LoadStartedKey, this);
        FocusGrid();
    }

    private void moveUpToolStripButton_Click(object sender, EventArgs e)
    {
        Context.EventBus.Publish<EventArgs>(ViewEventKeys.LoadCompletedKey, this);
        FocusGrid();
    }

    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Copies the grid's text as built by GridExporter.
        ClipboardHelper.SetText(GridExporter.GridToText(this.dataGridView));
    }

    private void exportToExceltoolStripMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            // The file takes the message collection's name, or "Export" when there is none.
            GridExporter.SaveGridToExcel(this.dataGridView, this.Messages != null ? this.Messages.Name : "Export");
        }
        catch (Exception ex)
        {
            MessageDialog.Show(this, ex.Message, StringResolver.LookupString(50927), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void exportToPDFToolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void printtoolStripMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void dropDownButtonToolStripSplitButton_ButtonClick(object sender, EventArgs e)
    {
        // Clicking the button part opens the same menu as the arrow.
        this.dropDownButtonToolStripSplitButton.ShowDropDown();
    }

    /// <summary>
    /// figure out the hl7 path for the specified row index
    /// </summary>
    /// <param name="rowIndex"></param>
    /// <returns></returns>
    private HL7Path GetPath(int rowIndex)
    {
        // Throws for an index outside visibleFieldsCollection; callers pass indices of existing
        // grid rows.
        return this.visibleFieldsCollection[rowIndex].Path;
    }

    /// <summary>
    /// Gets the field subcomponent
    /// </summary>
    /// <param name="rowIndex"></param>
    /// <param name="createMissingFields"></param>
    /// <returns></returns>
    private HL7Subcomponent GetFieldSubComponent(int rowIndex, bool createMissingFields)
    {
        // Out-of-range rows and lookup exceptions both yield null, so callers treat the row as
        // having no subcomponent.
        if (rowIndex >= this.visibleFieldsCollection.Count || rowIndex < 0)
            return null;

        try
        {
            var path = this.visibleFieldsCollection[rowIndex].Path;
            return Message.HL7Message.GetSubComponentFromPath(path, createMissingFields);
        }
        catch (Exception ex)
        {
            logger.Log(NLog.LogLevel.Error, "Internal State error", ex.GetExceptionChain(false));
        }
        return null;
    }

    private void ShowCodeValues(HL7Path path)
    {
        if (this.Context == null)
            return;

        if (this.Messages == null)
            return;

        // Column names match the DataPropertyName of the code-value grid's columns so binding
        // fills them.
        var table = new DataTable();
        table.Columns.Add("Code");
        table.Columns.Add("Description");

        // Code tables are looked up with segment repeat 1, so every repeat of a segment shows the
        // same table.
        path.SegmentRepeat = 1;
        var documentationProvider = HL7DocumentationProviderFactory.DocumentProvider(this.Messages);
        this.codeValuesToolStripLabel.Text = ProfileExtensions.GetPathString(documentationProvider, path, false, false);

        CodeTable codeTable;
        // Without a provider or code table the grid is bound to the empty table and the label
        // shows a fallback text.
        if (documentationProvider == null
            || (codeTable = documentationProvider.GetCodeTable(path.Segment, path.Field, path.Component, path.Subcomponent)) == null)
        {
            this.codeValueLabelToolStripLabel.Text = StringResolver.LookupString(5115);
        }
        else
        {
            this.codeValueLabelToolStripLabel.Text = string.Format(StringResolver.LookupString(5092), codeTable.Description);
            foreach (CodeValue codeValue in codeTable.CodeValues)
            {
                table.Rows.Add(codeValue.Code, codeValue.Description);
            }
        }

        this.codeValueDataGridView.DataSource = table;
        this.ResizeCodeValueColumns();
    }

    private void dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
        if (e.RowIndex >= this.visibleFieldsCollection.Count)
            return;

        if (this.Messages == null || this.Messages.Count == 0)
            return;

        var row = this.visibleFieldsCollection[e.RowIndex];
        // A null PathString means the row's cache is empty or stale; everything is computed on the
        // first cell request and later columns reuse it.
        if (row.PathString == null)
        {
            var documentationProvider = HL7DocumentationProviderFactory.DocumentProvider(this.Messages);
            var subComponent = this.GetFieldSubComponent(e.RowIndex, false);
            // The profile's path text is used when the subcomponent exists, otherwise the plain
            // path text.
            row.PathString = subComponent != null
                ? ProfileExtensions.GetPathString(this.Context.Profile, subComponent)
                : row.Path.ToString(false, false);

            row.Description = string.Empty;
            // Field 0 is a segment row and takes the segment description; other rows get a field
            // description narrowed to component and subcomponent.
            if (row.Path.Field == 0)
            {
                Segment segmentSpec = documentationProvider.GetSegment(row.Path.Segment);
                row.Description = segmentSpec != null ? segmentSpec.Description : string.Empty;
            }
            else
            {
                Field fieldSpec = documentationProvider.GetField(row.Path.Segment, row.Path.Field);
                row.Description = fieldSpec == null
                    ? string.Empty
                    : fieldSpec.BuildDescription(row.Path.Component, row.Path.Subcomponent, true);
                // Repetition is only filled for whole-field paths; the label column shows it only
                // for those rows.
                row.Repetition = row.Path.IsFieldPath && fieldSpec != null ? fieldSpec.Repetitional : string.Empty;
            }

            row.Subcomponent = this.GetFieldSubComponent(e.RowIndex, false);
            var cell = this.dataGridView[e.ColumnIndex, e.RowIndex];
            cell.Tag = row;

            var displayValue = "";
            if (row.Subcomponent != null)
            {
                displayValue = row.Subcomponent.Value;
                string valueDescription;
                if (this.decodeValues
                    && !cell.IsInEditMode
                    && ProfileExtensions.TryDescribeValue(this.Context.Profile, row.Subcomponent.Path, displayValue, out valueDescription)
                    && !string.IsNullOrEmpty(valueDescription))
                {
                    displayValue += string.Format(StringResolver.LookupString(5067), valueDescription);
                }
            }
            row.DisplayValue = displayValue;
        }

        if (e.ColumnIndex == this.indexColumn.Index)
        {
            e.Value = row.PathString;
            return;
        }

        if (e.ColumnIndex == this.descriptionColumn.Index)
        {
            e.Value = row.Description;
            return;
        }

        // For non-field rows nothing is assigned and the label cell stays blank.
        if (e.ColumnIndex == this.labelColumn.Index && row.Path.IsFieldPath)
        {
            e.Value = row.Repetition;
            return;
        }

        if (e.ColumnIndex == this.valueColumn.Index)
        {
            e.Value = row.DisplayValue;
        }
    }

    #endregion Methods

    /// <summary>
    /// Cache for one grid row: Path is fixed at creation, the other properties are filled lazily by
    /// CellValueNeeded and PathString doubles as the stale marker.
    /// </summary>
    private class GridRow
    {
        public GridRow(HL7Path path)
        {
            this.Path = path;
        }

        public HL7Path Path { get; private set; }

        public string PathString { get; set; }

        public string Description { get; set; }

        public string Repetition { get; set; }

        public HL7Subcomponent Subcomponent { get; set; }

        public string DisplayValue { get; set; }
    }
}
