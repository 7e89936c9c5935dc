/*
 * Hosts an HL7 message as an editable tree of segments, fields, components and subcomponents, with
 * a side grid listing the code table of the selected element. SetMessage, SelectedPath,
 * SegmentPaths, FieldsVisible and visibility changes all go through RefreshTree, which chooses
 * segments from the current message, repopulates the model and then calls HighlightSelectedPath to
 * select and expand the node for SelectedPath. The mRefreshLevel counter keeps rebuilds from
 * nesting and stops PathSelected from being raised for selection changes the control makes itself.
 * User edits raise the message's change event, and the rows currently shown in the tree can be
 * copied or exported through a DevExpress grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using ZensaLor;
using ZensaLor.Common.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Views.TreeEditor;
using NLog;

internal sealed partial class SegmentTreeEditor : UserControl
{
    /// <summary>
    /// Shared by every instance and used for trace, warning and error output from tree refresh,
    /// highlighting and code table loading.
    /// </summary>
    private static readonly NLog.Logger _LOG = LogManager.GetLogger(StringResolver.LookupString(45439));
    public event EventHandler<PathMessageEventArgs> PathSelected;

    #region Private Members

    /// <summary>
    /// Must be set before the control loads, because OnLoad reads settings through it; RefreshTree
    /// and ShowCodeTable do nothing while it is null.
    /// </summary>
    private AppContext mContext;
    private IEnumerable<HL7Path> mSegmentPaths;
    private bool mFieldsVisible;
    /// <summary>
    /// Backing field for CurrentMessage, which turns null into CachedHL7Message.Empty so handlers
    /// can be attached and removed without null checks.
    /// </summary>
    private CachedHL7Message mMessage;
    private TreeEditorSettings mSettings;
    private bool mDetached;
    /// <summary>
    /// Value of the item when the in-place editor opened; a non-null value is what IsEditing
    /// reports, and OnChangesApplied compares against it.
    /// </summary>
    private string mEditStartValue;
    private bool mUpdating;
    private MessageCollection mMessages;
    private MessageQuery mQuery;
    /// <summary>
    /// Nesting counter: RefreshTree returns at once while it is above zero, and
    /// OnTreeSelectionChanged raises PathSelected only when it is zero or below, so selections made
    /// by HighlightSelectedPath are not reported back out.
    /// </summary>
    private int mRefreshLevel;
    private HL7Path mSelectedPath = new HL7Path(StringResolver.LookupString(48365));
    /// <summary>
    /// Filled by ShowCodeTable; its "Index" and "Description" columns match the DataPropertyName of
    /// the grid's first two columns.
    /// </summary>
    private readonly DataTable mCodeTable = new DataTable();
    private readonly HL7TreeModel mModel = new HL7TreeModel();
    /// <summary>
    /// Segments chosen by the last RefreshTree; the SelectedPath setter checks this list to decide
    /// whether a new path needs a rebuild.
    /// </summary>
    private readonly List<HL7Segment> mSegments = new List<HL7Segment>();

    public SegmentTreeEditor()
    {
        InitializeComponent();
        // Attaching the model here lets the tree ask mModel for children on demand, because
        // LoadOnDemand is enabled on the view.
        treeView.ContextMenuStrip = treeContextMenu;
        treeView.Model = mModel;
        colOptional.TooltipText = StringResolver.LookupString(48375);
        colRepeat.TooltipText = StringResolver.LookupString(48197);
        mCodeTable.Columns.Add("Index");
        mCodeTable.Columns.Add("Description");
        codeTableGrid.DataSource = mCodeTable;
    }

    internal AppContext Context
    {
        get { return mContext; }
        set { mContext = value; }
    }

    private CachedHL7Message CurrentMessage
    {
        get { return mMessage ?? CachedHL7Message.Empty; }
        set { mMessage = value; }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // The menu check states come from the saved settings, and their CheckedChanged handlers
        // save again only when the check state differs from the stored value.
        mSettings = Context.Settings.ReadValue<TreeEditorSettings>(TreeEditorSettings.Settings, false);
        mniAutoExpand.Checked = mSettings.AutoExpandFieldOnSelect;
        mniUseGridlines.Checked = mSettings.ShowGridLines;
        // Called directly because CheckedChanged is not raised when the check state is already
        // equal to the stored value, and the gridline style would then not be applied.
        OnUseGridlinesCheckedChanged(this, EventArgs.Empty);

        spltContainer.SplitterMoved += OnSplitterMoved;
        nodeName.ChangesApplied += OnChangesApplied;
        nodeName.EditorShowing += OnEditorShowing;
        nodeName.EditorHided += OnEditorHided;
        treeView.SelectionChanged += OnTreeSelectionChanged;
        codeTableGrid.AutoSize = true;

        // Hover and leave on each main toolbar item drive the shared toolTip, since the strip's
        // own item tooltips are turned off.
        foreach (ToolStripItem item in tsMain.Items)
        {
            item.MouseHover += OnToolStripItemMouseHover;
            item.MouseLeave += OnToolStripItemMouseLeave;
        }
    }

    internal void DetachHandlers()
    {
        // Set first so that an edit applied while the control is being torn down does not fire a
        // message change.
        mDetached = true;
        ClearMessage();
        nodeName.ChangesApplied -= OnChangesApplied;
        treeView.SelectionChanged -= OnTreeSelectionChanged;
        spltContainer.SplitterMoved -= OnSplitterMoved;
        nodeName.EditorShowing -= OnEditorShowing;
    }

    public bool AutoExpandFields
    {
        get { return mniAutoExpand.Checked; }
    }

    public bool AllowEdit
    {
        get { return nodeName.EditEnabled; }
        set { nodeName.EditEnabled = value; }
    }

    private void OnEditorShowing(object sender, CancelEventArgs e)
    {
        // Edits only start on FolderItem nodes; read-only items cancel the editor, so IsEditing
        // stays false for them.
        FolderItem item = treeView.SelectedNode.Tag as FolderItem;
        if (item == null)
        {
            mEditStartValue = null;
            return;
        }
        if (item.IsReadOnly)
        {
            mEditStartValue = null;
            e.Cancel = true;
        }
        else
        {
            mEditStartValue = item.Value;
        }
    }

    private void OnEditorHided(object sender, EventArgs e)
    {
        mEditStartValue = null;
    }

    private bool IsEditing
    {
        get { return mEditStartValue != null; }
    }

    private void OnChangesApplied(object sender, EventArgs e)
    {
        FolderItem item = treeView.SelectedNode.Tag as FolderItem;
        // A node without a FolderItem tag counts as changed; otherwise the value is compared with
        // the one saved when the editor opened.
        bool changed = item == null || item.Value != mEditStartValue;
        mEditStartValue = null;
        if (changed && !mDetached)
        {
            // The handler is removed around the change notification so this control's own edit
            // does not rebuild the tree and lose the node being edited; other listeners still get
            // notified.
            CurrentMessage.MessageChanged -= OnMessageChanged;
            CurrentMessage.FireMessageChanged();
            CurrentMessage.MessageChanged += OnMessageChanged;
        }
    }

    public void ClearMessage()
    {
        // Unsubscribes from the old message before replacing it, then empties the model so the
        // tree shows nothing.
        CurrentMessage.MessageChanged -= OnMessageChanged;
        CurrentMessage = CachedHL7Message.Empty;
        this.mModel.Root.Children.Clear();
    }

    public bool ShowSegments
    {
        get { return this.btnViewSegments.Checked; }
        set { this.btnViewSegments.Checked = value; }
    }

    public MessageCollection Messages
    {
        get { return mMessages; }
        set { mMessages = value; }
    }

    #region Key Board Navigation

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
    {
        // XOR with Control removes the Control bit when Ctrl is held, so Ctrl+Space, Ctrl+Up and
        // Ctrl+Down match this switch; a plain key gains the Control bit, matches no case here and
        // goes on to the second switch.
        switch (keyData ^ Keys.Control)
        {
            case Keys.Space:
                {
                    MoveSelection(Keys.Space);
                    return true;
                }
            case Keys.Up:
                {
                    // Ctrl+Up and Ctrl+Down request the same view events as the previous-match and
                    // next-match toolbar buttons.
                    Context.Events.Request<EventArgs>(ViewEventKeys.LoadCompletedKey, this);
                    return true;
                }
            case Keys.Down:
                {
                    Context.Events.Request<EventArgs>(ViewEventKeys.LoadStartedKey, this);
                    return true;
                }
        }

        switch (keyData)
        {
            // While editing, Return falls through to the base handling so the in-place editor
            // receives it; otherwise it opens the editor on the selected node.
            case Keys.Return:
                if (IsEditing)
                {
                    break;
                }
                nodeName.BeginEdit();
                return true;

            // Tab opens the editor, or, when already editing, moves one row down, and
            // MoveSelection reopens the editor there.
            case Keys.Tab:
                if (!IsEditing)
                {
                    nodeName.BeginEdit();
                }
                else
                {
                    MoveSelection(Keys.Down);
                }
                return true;

            case Keys.Up:
            case Keys.Down:
                MoveSelection(keyData);
                return true;

            case Keys.Space:
                if (IsEditing)
                {
                    break;
                }
                MoveSelection(keyData);
                return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Moves the selection in visible tree order and returns the node that ends up selected. With
    /// no selection it selects the first top-level node, or the root when the tree is empty. If an
    /// edit was in progress, the finally block opens the editor on the new node.
    /// </summary>
    public TreeNodeAdv MoveSelection(Keys e)
    {
        TreeNodeAdv node = treeView.SelectedNode;
        if (node == null)
        {
            treeView.SelectedNode = treeView.Root.Children.Count > 0 ? treeView.Root.Children.First() : treeView.Root;
            return treeView.SelectedNode;
        }

        bool editing = false;

        try
        {
            editing = IsEditing;
            if (treeView.SelectedNode == treeView.Root)
            {
                return treeView.Root.Children.Count == 0
                    ? treeView.Root
                    : treeView.Root.Children.First();
            }
            // When the name control is not visible for the selected node, the selection stays
            // where it is.
            if (!nodeName.IsVisible(treeView.SelectedNode) && treeView.SelectedNode != treeView.Root)
            {
                return treeView.SelectedNode;
            }

            switch (e)
            {
                case Keys.Up:
                    {
                        // With no previous sibling, Up goes to the parent, except that it never
                        // goes up to the root, so a first top-level node stays selected.
                        if (treeView.SelectedNode.PreviousNode == null)
                        {
                            if (treeView.SelectedNode.Parent != null && treeView.SelectedNode.Parent != treeView.Root)
                            {
                                treeView.SelectedNode = treeView.SelectedNode.Parent;
                            }
                            break;
                        }

                        var previous = treeView.SelectedNode.PreviousNode;
                        // Up onto an expanded sibling goes to its deepest last visible descendant,
                        // the row drawn directly above the current one.
                        while (previous.IsExpanded && previous.Children.Count > 0)
                        {
                            previous = previous.Children.Last();
                        }
                        treeView.SelectedNode = previous;
                    }
                    break;

                // Down goes into the first child of an expanded node, then to the next sibling,
                // then to the parent's next sibling, or to that node's first child when it is
                // expanded and has children.
                case Keys.Down:
                    if (treeView.SelectedNode.IsExpanded && treeView.SelectedNode.Children.Count > 0)
                    {
                        treeView.SelectedNode = treeView.SelectedNode.Children.First();
                    }
                    else if (treeView.SelectedNode.NextNode != null)
                    {
                        treeView.SelectedNode = treeView.SelectedNode.NextNode;
                    }
                    else if (treeView.SelectedNode.Parent.NextNode != null)
                    {
                        var next = treeView.SelectedNode.Parent.NextNode;
                        treeView.SelectedNode = next.IsExpanded && next.Children.Count > 0 ? next.Children.First() : next;
                    }
                    break;

                // Space toggles the expanded state of the selected node and does not move the
                // selection.
                case Keys.Space:
                    if (treeView.SelectedNode.IsExpanded)
                    {
                        treeView.SelectedNode.Collapse();
                    }
                    else
                    {
                        treeView.SelectedNode.Expand();
                    }
                    break;
            }

            return treeView.SelectedNode;
        }
        finally
        {
            // Reopens the in-place editor on the newly selected node when the user was editing
            // before the move, so Tab and the arrow keys keep editing mode.
            if (editing && treeView.SelectedNode != null &&
                treeView.SelectedNode != treeView.Root)
            {
                nodeName.BeginEdit();
            }
        }
    }

    #endregion Key Board Navigation

    #region Focus and Selection

    public ContextMenuStrip TreeContextMenu
    {
        get { return this.treeView.ContextMenuStrip; }
    }

    public bool TreeHasFocus
    {
        get { return this.treeView.Focused; }
        set {}
    }

    #endregion Focus and Selection

    #region Messages and Paths

    /// <summary>
    /// A null message becomes CachedHL7Message.Empty; the old message is unsubscribed before the
    /// new one is subscribed, so only one message's change event drives this tree.
    /// </summary>
    public void SetMessage(CachedHL7Message e)
    {
        CurrentMessage.MessageChanged -= OnMessageChanged;
        CurrentMessage = (e ?? CachedHL7Message.Empty);
        CurrentMessage.MessageChanged += OnMessageChanged;
        RefreshTree();
    }

    private void OnMessageChanged(object sender, EventArgs e)
    {
        // Message changes rebuild the tree unless an update is in progress.
        if (!mUpdating)
        {
            RefreshTree();
        }
    }

    private void ResizeCodeTableColumns()
    {
        this.codeTableGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
    }

    public string SelectedValue
    {
        get
        {
            // With an empty path this returns an empty string; otherwise the value is read from
            // the current message by path.
            if (SelectedPath == HL7Path.Empty)
            {
                return string.Empty;
            }
            return CurrentMessage.HL7Message[SelectedPath];
        }
    }

    [Browsable(false)]
    public HL7Path SelectedPath
    {
        get { return mSelectedPath; }
        set
        {
            // Setting the same path, or setting one during an update, does nothing.
            if (mUpdating || mSelectedPath == value)
            {
                return;
            }

            mSelectedPath = value;
            // The tree is rebuilt only when no loaded segment has the new path's segment name and
            // repeat; otherwise the existing nodes are reused and only the highlight moves.
            if (!mSegments.Any(segment => segment.SegmentName == value.Segment && segment.Repeat == value.SegmentRepeat))
            {
                RefreshTree();
            }
            HighlightSelectedPath();
        }
    }

    [Browsable(false)]
    public IEnumerable<HL7Path> SegmentPaths
    {
        get { return mSegmentPaths; }
        set
        {
            mSegmentPaths = value;
            RefreshTree();
        }
    }

    [Browsable(false)]
    public MessageQuery Query
    {
        get { return mQuery; }
        set { mQuery = value; }
    }

    [Browsable(false)]
    public bool FieldsVisible
    {
        get { return mFieldsVisible; }
        // The toolbar button's check state is kept in step, and the tree is rebuilt only when the
        // value actually changes.
        set
        {
            var prev = mFieldsVisible;
            if (prev != value)
            {
                mFieldsVisible = value;

                btnViewFields.Checked = value;

                RefreshTree();
            }
        }
    }

    /// <summary>Gets or sets whether the tree shows the values (they are hidden while fields are masked).</summary>
    [Browsable(false)]
    public bool ValuesVisible
    {
        get { return mModel.ValuesVisible; }
        set { mModel.ValuesVisible = value; }
    }

    #endregion Messages and Paths

    #endregion Private Members

    #region Events

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);

        ResizeColumns();
        ResizeCodeTableColumns();
    }

    /// <summary>
    /// Auto-sizes the optionality column, then gives the name column whatever width remains after
    /// the other columns and the horizontal scroll offset, but never less than its minimum width.
    /// With the designer widths (Path 100, Rep 20, Opt 20, Len 40, Type 40, Description 200), a
    /// 900-pixel display and no offset, the name column gets 900 - 420 = 480.
    /// </summary>
    private void ResizeColumns()
    {
        treeView.AutoSizeColumn(colOptional);

        int width = treeView.Columns
            .Where(IsNotNameColumn)
            .Sum(c => c.Width);

        int i = treeView.DisplayRectangle.Width - width - treeView.OffsetX;

        this.colName.Width = Math.Max(this.colName.MinColumnWidth, i);
    }

    private void OnSplitterMoved(object sender, SplitterEventArgs e)
    {
        ResizeColumns();
        ResizeCodeTableColumns();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        // Highlighting is skipped while the control is hidden, so the tree is rebuilt and
        // highlighted again when it becomes visible.
        if (this.Visible)
        {
            RefreshTree();
            HighlightSelectedPath();
        }

        base.OnVisibleChanged(e);
    }

    #endregion Events

    #region Tree Population

    /// <summary>
    /// Rebuilds the model from the current message. With ShowSegments checked it loads every
    /// segment; otherwise it loads only the first segment whose name matches the selected path
    /// ignoring case and whose repeat matches. With an empty path and ShowSegments unchecked, the
    /// model is populated with no segments.
    /// </summary>
    private void RefreshTree()
    {
        mSegments.Clear();
        // The segment list is cleared before the guards, so an early return leaves it empty.
        if (this.Context == null || mRefreshLevel > 0 || mUpdating) return;

        if (Messages == null)
        {
            return;
        }

        try
        {
            // Raising the level blocks nested rebuilds and, through HighlightSelectedPath, keeps
            // the selection it makes from raising PathSelected.
            mRefreshLevel++;

            _LOG.Trace("trace_DisplayHL7Message.");

            if (!mSelectedPath.IsEmpty() || ShowSegments)
            {
                // Find the segment in the given message
                foreach (var nextSegment in CurrentMessage.HL7Message.Segments)
                {
                    if (ShowSegments)
                    {
                        mSegments.Add(nextSegment);
                        continue;
                    }

                    if (string.Compare(nextSegment.SegmentName, mSelectedPath.Segment,
                            StringComparison.OrdinalIgnoreCase) == 0
                        && nextSegment.Repeat == mSelectedPath.SegmentRepeat)
                    {
                        mSegments.Add(nextSegment);
                        break;
                    }
                }
            }

            // The documentation provider is chosen from the message collection and supplies the
            // names, descriptions and code tables shown in the model.
            var documentationProvider = HL7DocumentationProviderFactory.DocumentProvider(Messages);
            mModel.Populate(documentationProvider, mSegments, FieldsVisible);

            ResizeColumns();

            HighlightSelectedPath();
        }
        catch (Exception ex)
        {
            // Exceptions are logged as warnings and not rethrown, so a failed rebuild leaves
            // whatever the model holds.
            _LOG.Warn("exc_DisplayHL7Message", ex.GetExceptionChain(false));
        }
        finally
        {
            _LOG.Trace("trace_DisplayHL7Message");
            // The finally block always resets the update flag and undoes the level increment, even
            // after an exception.
            mUpdating = false;
            mRefreshLevel--;
        }
    }
    #endregion Tree Population

    #region Tool Bar

    private void OnViewFieldsClick(object sender, EventArgs e)
    {
        this.FieldsVisible = !this.FieldsVisible;
    }

    #endregion Tool Bar

    #region Path Label

    private void OnTreeSelectionChanged(object sender, EventArgs e)
    {
        // Labels and the code grid are cleared first, so selecting a non-item node, or nothing,
        // leaves them empty.
        this.lblCodeTable.Text = lblPath.Text = this.lblPath.ToolTipText = string.Empty;
        this.mCodeTable.Rows.Clear();

        if (this.treeView.SelectedNode == null)
        {
            return;
        }

        if (!(this.treeView.SelectedNode.Tag is FolderItem pathEntry))
        {
            return;
        }

        _LOG.Trace("trace_TreeEditor");

        lblCodeTable.Text = string.Empty;

        //at this point all of paths are absolute
        mSelectedPath = pathEntry.Path;
        // Component and subcomponent numbers of zero or below become 1; a field path with
        // component 0 is treated as its first component.
        if (mSelectedPath.Component <= 0)
        {
            mSelectedPath.Component = 1;
        }
        if (mSelectedPath.Subcomponent <= 0)
        {
            mSelectedPath.Subcomponent = 1;
        }

        var documentationProvider = HL7DocumentationProviderFactory.DocumentProvider(Messages);

        lblPath.Text = lblPath.ToolTipText = this.lblSelectedPath.Text = ProfileExtensions.GetPathString(documentationProvider,
                mSelectedPath, false, false);

        var segment = documentationProvider.GetSegment(mSelectedPath.Segment);

        // Shows "name - description" of the segment, or nothing when the provider has no such
        // segment.
        lblSegmentDescription.Text = (segment != null
            ? string.Format("{0} - {1}", segment.Name, segment.Description)
            : "");

        var item = (FolderItem) this.treeView.SelectedNode.Tag;
        // A repeat node with no code table of its own but with children takes its code table from
        // its first child.
        if (item.Info != null && string.IsNullOrEmpty(item.Info.CodeTableName) && item.ChildCount > 0
             && item.Subject is HL7Repeat)
        {
            item = item.Children.First();
        }

        if (!string.IsNullOrEmpty(item.Info?.CodeTableName))
        {
            lblCodeTable.Text = $"\u25BC {item.Info.CodeTableName}";
            ShowCodeTable(documentationProvider, item.Info.CodeTableName, pathEntry.Value);
        }

        // Walks up from the item to the nearest ancestor that has a code table, and uses it for
        // the path label's tooltip with version and data reference.
        while (item != null)
        {
            if (!string.IsNullOrEmpty(item.Info?.CodeTableName))
            {
                lblPath.ToolTipText = string.Format("Element: {0}\n" + "Version: {1}\n" + "Data Reference: {2}", lblPath.Text,
                    documentationProvider.Version, item.Info.Reference);
                break;
            }

            item = item.Parent;
        }

        // Only selections made by the user are reported; selections made inside RefreshTree or
        // HighlightSelectedPath run with the level above zero.
        if (mRefreshLevel <= 0)
        {
            this.PathSelected?.Invoke(this, new PathMessageEventArgs(mSelectedPath));
        }

        _LOG.Trace("trace_DisplayHL7Message");
    }

    #endregion Path Label

    #region Highlight

    /// <summary>
    /// Selects the node for SelectedPath. It first finds the top-level node whose segment, segment
    /// repeat, field and field repeat match, then goes down to the component and subcomponent
    /// children by their 1-based numbers. For example, with Component 3, Subcomponent 1 and
    /// auto-expand off, it selects the third component child but does not expand it, because the
    /// subcomponent step finds nothing to expand.
    /// </summary>
    private void HighlightSelectedPath()
    {
        if (!this.Visible)
        {
            return;
        }

        List<TreeNodeAdv> list = treeView.SelectedNodes.ToList();
        list.ForEach(next => next.IsSelected = false);

        // Fallback target: when no matching top-level node exists, the first top-level node is
        // selected instead.
        TreeNodeAdv foundNode = treeView.Root.Children.Count > 0 ? treeView.Root.Children.First() : treeView.Root;
        bool isExpandable = false;
        try
        {
            mRefreshLevel++;

            var highlightPath = SelectedPath;

            // Find the top level folder node that matches the segment and field of the selected path
            var entry = mModel.Root.Children.FirstOrDefault(folder => folder.Path.Segment == highlightPath.Segment
                                                                 && folder.Path.SegmentRepeat == highlightPath.SegmentRepeat
                                                                 && folder.Path.Field == highlightPath.Field
                                                                 && folder.Path.Repeat == highlightPath.Repeat
                                                                   );

            if(entry == null)
            {
                return;
            }

            var path = mModel.GetPath(entry);

            foundNode = treeView.FindNode(path);
            if (foundNode == null)
            {
                return;
            }

            // With load on demand, an unexpanded node may not have created its children yet, so
            // they are read before being indexed.
            if (foundNode.Children.Count == 0 && foundNode.IsLeaf == false)
            {
                treeView.ReadChilds(foundNode);
            }

            var index = highlightPath.Component - 1;
            // The search goes below the field only when a specific component past the first is
            // asked for or auto-expand is on; otherwise the field node itself is selected.
            isExpandable = highlightPath.Component > 1 || AutoExpandFields;
            // An index past the last child stops the search at the current level, which then stays
            // selected.
            if (highlightPath.Component < 1 || isExpandable == false ||
                foundNode.Children.Count == 0 || (foundNode.Children.Count <= index))
            {
                return;
            }

            foundNode = foundNode.Children[index];
            if (foundNode.Children.Count == 0 && foundNode.IsLeaf == false)
            {
                treeView.ReadChilds(foundNode); //may populate if model was not populated
            }

            index = highlightPath.Subcomponent - 1;
            isExpandable = highlightPath.Subcomponent > 1 || AutoExpandFields;
            if (highlightPath.Subcomponent < 1 || isExpandable == false ||
                foundNode.Children.Count == 0 || (foundNode.Children.Count <= index))
            {
                return;
            }

            foundNode = foundNode.Children[index];
        }
        catch (Exception ex)
        {
            _LOG.Error("exc_ExpandNodes", ex.GetExceptionChain(false));
        }
        finally
        {
            // Whatever node the search reached is selected and scrolled into view; it is expanded
            // only when the last step allowed going deeper. If FindNode returned null, nothing is
            // selected.
            if (foundNode != null)
            {
                if (isExpandable)
                {
                    foundNode.Expand();
                }

                foundNode.IsSelected = true;
                treeView.EnsureVisible(foundNode);
            }

            // Undone in the finally block so an early return or exception cannot leave
            // PathSelected suppressed.
            mRefreshLevel--;
        }
    }

    #endregion Highlight

    #region Code Table Grid View

    private bool IsNotNameColumn(TreeColumn e)
    {
        return this.colName != e;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.components?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lists every code and description of the named table, selects the row whose code equals the
    /// element's value, and scrolls so that row sits near the middle of the grid.
    /// </summary>
    private void ShowCodeTable(IDocumentationProvider documentationProvider, string codeTableName, string value)
    {
        mCodeTable.Rows.Clear();
        // Without a context or message collection the grid is left empty.
        if (Context == null || Messages == null)
        {
            return;
        }

        try
        {
            DataRow row2 = null;
            var codeTable = documentationProvider.GetCodeTable(codeTableName);
            if (codeTable != null)
            {
                foreach (var next in codeTable.CodeValues)
                {
                    var row = mCodeTable.Rows.Add(new object[] { next.Code, next.Description });
                    if (next.Code == value)
                    {
                        row2 = row;
                    }
                }
            }

            if (row2 != null && codeTableGrid.Rows.Count > 0 && codeTableGrid.DisplayedRowCount(false) > 0)
            {
                codeTableGrid.Rows[0].Selected = false;

                foreach (DataGridViewRow row in codeTableGrid.Rows)
                {
                    if (row.DataBoundItem is DataRowView dataRowView && dataRowView.Row == row2)
                    {
                        row.Selected = true;
                        // Scrolls so the match is about two rows above the middle. With row 30 and
                        // 20 rows shown, the first shown row becomes 30 - 10 + 2 = 22; the result
                        // is never below 0 or past the last row.
                        int i = Math.Max(0, row.Index - codeTableGrid.DisplayedRowCount(true) / 2 + 2);
                        if (i >= codeTableGrid.Rows.Count)
                        {
                            i = codeTableGrid.Rows.Count - 1;
                        }

                        this.codeTableGrid.FirstDisplayedScrollingRowIndex = i;
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Load errors are logged; the column resize below still runs.
            _LOG.Error("exc_DisplayCodeTableValues", ex.GetExceptionChain(false));
        }

        ResizeCodeTableColumns();
    }

    #region Export

    private void OnNextMatchClick(object sender, EventArgs e)
    {
        this.Context.Events.Request<EventArgs>(ViewEventKeys.LoadStartedKey, this);
    }

    private void OnPreviousMatchClick(object sender, EventArgs e)
    {
        this.Context.Events.Request<EventArgs>(ViewEventKeys.LoadCompletedKey, this);
    }

    /// <summary>
    /// Builds a flat table of the rows visible in the tree. Each tree column header becomes a
    /// column, with "Len" typed as int, and row values fill those columns by position. Children are
    /// added only under expanded nodes, so collapsed branches are left out.
    /// </summary>
    internal DataTable BuildExportTable(bool e)
    {
        DataTable dataTable = new DataTable();
        foreach (TreeColumn column in this.treeView.Columns)
        {
            dataTable.Columns.Add(column.Header, (column.Header == "Len" ? typeof(int) : typeof(object)));
        }

        foreach (var next in treeView.Root.Children)
        {
            var item = (FolderItem)next.Tag;
            dataTable.Rows.Add(new object[] { item.Name, GetExportValue(item, e), item.Repetitional, item.Optionality, item.MaxLength, item.DataType, item.Description });
            if (next.IsExpanded)
            {
                AddChildRows(next, dataTable, item.Name, e);
            }
        }

        return dataTable;
    }

    /// <summary>
    /// Parses the value by its documented data type and returns the parsed object, or the raw text
    /// when parsing yields null or throws. When f is set and the result is a DateTime, it returns
    /// text that combines the raw value with a formatted date. The format is date-only at midnight
    /// and includes milliseconds only when they are non-zero.
    /// </summary>
    private object GetExportValue(FolderItem e, bool f)
    {
        object text = e.Value;
        try
        {
            if (!string.IsNullOrWhiteSpace(e.Value) && e.Info?.DataType != null)
            {
                text = WatchListExporter.ParseValue(e.Value, WatchListExporter.ToColumnType(e.Info.DataType.Name)) ?? e.Value;
                if (f && text is DateTime time)
                {
                    string format;
                    if (time == time.Date)
                    {
                        format = "yyyy-MM-dd";
                    }
                    else if (time.Millisecond > 0)
                    {
                        format = "yyyy-MM-dd HHmmss.fff";
                    }
                    else
                    {
                        format = "yyyy-MM-dd HHmmss";
                    }

                    text = $"'{e.Value};,;{time.ToString(format)}";
                }
            }
        }
        catch
        {
        }

        return text;
    }

    /// <summary>
    /// Each child's label is prefixed with as many spaces as the parent's label has characters,
    /// then "-&gt;". The prefix grows with depth because the child's full label is passed on when
    /// the recursion continues into expanded children.
    /// </summary>
    private void AddChildRows(TreeNodeAdv e, DataTable f, string g, bool m)
    {
        foreach (TreeNodeAdv item in e.Children)
        {
            var item2 = (FolderItem)item.Tag;
            string text = new string(' ', g.Length) + "->" + item2.Name;
            f.Rows.Add(new object[] { text, GetExportValue(item2, m), item2.Repetitional, item2.Optionality, item2.MaxLength, item2.DataType, item2.Description });
            if (item.IsExpanded)
            {
                AddChildRows(item, f, text, m);
            }
        }
    }

    /// <summary>
    /// The button toggles its own check state on click, so only a rebuild is needed here for
    /// ShowSegments to take effect.
    /// </summary>
    private void OnViewSegmentsClick(object sender, EventArgs e)
    {
        RefreshTree();
    }

    private void OnCopyClick(object sender, EventArgs e)
    {
        ClipboardHelper.SetText(GridExporter.TableToText(BuildExportTable(true)));
    }

    private void OnExportExcelClick(object sender, EventArgs e)
    {
        Export(ExportTarget.Xlsx);
    }

    /// <summary>
    /// Binds the export table to a new grid view. The Image target opens a print preview dialog,
    /// and other targets go to GridExporter, named after the message collection. Any failure is
    /// shown to the user in a message dialog.
    /// </summary>
    private void Export(ExportTarget e)
    {
        try
        {
            DataTable dataTable = BuildExportTable(true);
            var dataTableExport = new DataTableExport();
            dataTableExport.GridControl.DataSource = dataTable;
            var gridView = new GridView();
            dataTableExport.GridControl.MainView = gridView;
            gridView.GridControl = dataTableExport.GridControl;
            gridView.OptionsPrint.EnableAppearanceOddRow = true;
            gridView.OptionsPrint.AutoWidth = true;
            if (e == ExportTarget.Image)
            {
                using (PrintPreviewForm printPreviewForm = new PrintPreviewForm
                {
                    Component = gridView.GridControl
                })
                {
                    printPreviewForm.ShowDialog(this);
                }
            }
            else
            {
                GridExporter.ExportGridView(gridView, e, Messages?.Name);
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show(this, ex.Message, $"Export to {e} Failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void OnExportPdfClick(object sender, EventArgs e)
    {
        Export(ExportTarget.Pdf);
    }

    private void OnPrintPreviewClick(object sender, EventArgs e)
    {
        Export(ExportTarget.Image);
    }

    #endregion Export

    #region Tool Bar

    private void OnExportButtonClick(object sender, EventArgs e)
    {
        this.btnExport.ShowDropDown();
    }

    private void OnExpandAllClick(object sender, EventArgs e)
    {
        this.treeView.ExpandAll();
    }

    private void OnCollapseAllClick(object sender, EventArgs e)
    {
        this.treeView.CollapseAll();
    }

    private void SaveSettings()
    { Context.Settings.StoreValue<TreeEditorSettings>(TreeEditorSettings.Settings, mSettings, false); }

    /// <summary>
    /// Saves only when the menu check differs from the stored setting, which also avoids a save
    /// when OnLoad copies the stored value into the menu.
    /// </summary>
    private void OnAutoExpandCheckedChanged(object sender, EventArgs e)
    {
        var from = mniAutoExpand.Checked;
        var to = mSettings.AutoExpandFieldOnSelect;

        if (@from != to)
        {
            mSettings.AutoExpandFieldOnSelect = mniAutoExpand.Checked;
            SaveSettings();
        }
    }

    private void OnUseGridlinesCheckedChanged(object sender, EventArgs e)
    {
        var from = mniUseGridlines.Checked;
        var to = mSettings.ShowGridLines;

        if (@from != to)
        {
            mSettings.ShowGridLines = mniUseGridlines.Checked;
            SaveSettings();
        }

        // Applied every time, even when nothing was saved, so the tree always matches the menu
        // check.
        this.treeView.GridLineStyle = (this.mniUseGridlines.Checked ? GridLineStyle.Horizontal : GridLineStyle.None);
    }

    private void OnToolStripItemMouseLeave(object sender, EventArgs e)
    {
        this.toolTip.Hide(this.tsMain);
    }

    private void OnToolStripItemMouseHover(object sender, EventArgs e)
    {
        ToolStripItem toolStripItem = sender as ToolStripItem;
        if (!string.IsNullOrEmpty(toolStripItem?.ToolTipText))
        {
            // Shows the item's tooltip at the item's left edge, one item height above the strip's
            // top, for five seconds; items without tooltip text hide any tooltip that is showing.
            this.toolTip.Show(toolStripItem.ToolTipText, this.tsMain, toolStripItem.Bounds.X, this.tsMain.Location.Y - toolStripItem.Bounds.Height, 5000);
        }
        else
        {
            this.toolTip.Hide(this.tsMain);
        }
    }

    #endregion Tool Bar

    #endregion Code Table Grid View

    #region Methods

    /// <summary>
    /// Container for the components created by the designer code, such as the tooltip and context
    /// menu; Dispose releases it when it is not null.
    /// </summary>
    private IContainer components;

    #endregion
}
