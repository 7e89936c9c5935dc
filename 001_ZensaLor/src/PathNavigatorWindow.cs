/*
 * A dockable window around a segment tree editor that navigates HL7 message paths. The constructor
 * binds Ctrl+digit keys to SelectRepetition, which turns quickly typed digits into a repetition
 * number and writes a new path into the tree's selection. Most other shortcuts only fire keyed
 * events on the workspace event broker, with this window as sender. The tree's path-selected event
 * is forwarded to the broker the same way, and the global masker decides whether values are shown.
 * The tree's context menu is rebuilt from the current selection each time it opens, and OnClosing
 * removes the path-selected and masker handlers before the base close runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;

sealed partial class PathNavigatorWindow : HideOnCloseDockContent
{
    #region Fields

    /// <summary>
    /// Created once in the constructor with this window and exposed as Host.
    /// </summary>
    private readonly NavigatorContentManager _contentManager;

    /// <summary>
    /// Time of the previous Ctrl+digit press. It starts as default(DateTime), so the first press
    /// never combines with an earlier digit.
    /// </summary>
    private DateTime _lastDigitTime;

    /// <summary>
    /// Number built so far from digits typed less than 750 ms apart.
    /// </summary>
    private int _typedNumber;

    #endregion

    #region Initialization

    public PathNavigatorWindow(AppContext context, WeifenLuo.WinFormsUI.Docking.DockPanel aPanel) : base(context, aPanel)
    {
        // Designer setup runs before the tree is configured and handlers are attached.
        InitializeComponent();
        Text = StringResolver.LookupString(45324);
        TabIcon = Resources.treeview_16x16;

        _tree.Context = context;

        _contentManager = new NavigatorContentManager(this);

        // Ctrl plus top-row 1 to 9 and Ctrl plus NumPad 0 to 9 all go to SelectRepetition; top-row
        // 0 has no binding, so a zero can only be typed on the numeric keypad.
        RegisterShortcut(Keys.Control | Keys.D1, new Action(OnDigit1));
        RegisterShortcut(Keys.Control | Keys.D2, new Action(OnDigit2));
        RegisterShortcut(Keys.Control | Keys.D3, new Action(OnDigit3));
        RegisterShortcut(Keys.Control | Keys.D4, new Action(OnDigit4));
        RegisterShortcut(Keys.Control | Keys.D5, new Action(OnDigit5));
        RegisterShortcut(Keys.Control | Keys.D6, new Action(OnDigit6));
        RegisterShortcut(Keys.Control | Keys.D7, new Action(OnDigit7));
        RegisterShortcut(Keys.Control | Keys.D8, new Action(OnDigit8));
        RegisterShortcut(Keys.Control | Keys.D9, new Action(OnDigit9));
        RegisterShortcut(Keys.Control | Keys.NumPad0, new Action(OnNumPad0));
        RegisterShortcut(Keys.Control | Keys.NumPad1, new Action(OnNumPad1));
        RegisterShortcut(Keys.Control | Keys.NumPad2, new Action(OnNumPad2));
        RegisterShortcut(Keys.Control | Keys.NumPad3, new Action(OnNumPad3));
        RegisterShortcut(Keys.Control | Keys.NumPad4, new Action(OnNumPad4));
        RegisterShortcut(Keys.Control | Keys.NumPad5, new Action(OnNumPad5));
        RegisterShortcut(Keys.Control | Keys.NumPad6, new Action(OnNumPad6));
        RegisterShortcut(Keys.Control | Keys.NumPad7, new Action(OnNumPad7));
        RegisterShortcut(Keys.Control | Keys.NumPad8, new Action(OnNumPad8));
        RegisterShortcut(Keys.Control | Keys.NumPad9, new Action(OnNumPad9));
        // Each remaining shortcut only fires an event on Workspace.EventBroker, with this window
        // as sender.
        RegisterShortcut(Keys.Control | Keys.Tab, new Action(OnCloseShortcut));
        RegisterShortcut(Keys.Control | Keys.F, new Action(OnRefreshShortcut));
        RegisterShortcut(Keys.Control | Keys.G, new Action(OnResetShortcut));
        RegisterShortcut(Keys.Control | Keys.Space, new Action(OnSelectPathShortcut));
        RegisterShortcut(Keys.Alt | Keys.Right, new Action(OnRefreshRequestedShortcut));
        RegisterShortcut(Keys.Alt | Keys.Left, new Action(OnRefreshCompletedShortcut));
        RegisterShortcut(Keys.Shift | Keys.Alt | Keys.Right, new Action(OnNextViewShortcut));
        RegisterShortcut(Keys.Shift | Keys.Alt | Keys.Left, new Action(OnPreviousViewShortcut));
        RegisterShortcut(Keys.Shift | Keys.Alt | Keys.F, new Action(OnFirstViewShortcut));
        RegisterShortcut(Keys.Shift | Keys.Alt | Keys.C, new Action(OnSaveShortcut));
        RegisterShortcut(Keys.Shift | Keys.Alt | Keys.V, new Action(OnCloseViewShortcut));

        // The path-selected and masker subscriptions are removed again in OnClosing.
        _tree.PathSelected += OnPathSelected;
        _tree.TreeContextMenu.Opening += OnTreeContextMenuOpening;
        ZensaLor.Views.MessageCollectionView.GlobalMessageMasker.Instance.PropertyChanged += OnMaskerPropertyChanged;
    }

    protected override void OnClosing(CancelEventArgs e) {
        _tree.PathSelected -= OnPathSelected;
        ZensaLor.Views.MessageCollectionView.GlobalMessageMasker.Instance.PropertyChanged -= OnMaskerPropertyChanged;
        _tree.DetachHandlers();

        base.OnClosing(e);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Rebuilds the menu on every opening: the add-watch item, a separator, the stats items, then
    /// the ContextMenuBuilder items. With an empty selection the menu is left with no items.
    /// </summary>
    private void OnTreeContextMenuOpening(object sender, CancelEventArgs e) {
        // Captured once and used for ContextMenuBuilder, while the other calls read
        // _tree.SelectedPath again.
        HL7Path path = _tree.SelectedPath;

        // Clearing first keeps items from earlier openings from piling up.
        _tree.TreeContextMenu.Items.Clear();

        if (_tree.SelectedPath != HL7Path.Empty) {
            StatsContextMenuBuilder statsBuilder = new StatsContextMenuBuilder(Workspace);

            _tree.TreeContextMenu.Items.Add(StringResolver.LookupString(45341), Resources.AddWatch, OnAddWatchClicked);

            _tree.TreeContextMenu.Items.Add(new ToolStripSeparator());

            statsBuilder.AddStatsMenuItems(_tree.TreeContextMenu, _tree.SelectedPath);

            ContextMenuBuilder builder = new ContextMenuBuilder(Workspace);
            builder.Build(_tree.TreeContextMenu, path, _tree.SelectedValue);
        }
    }

    /// <summary>
    /// Pressing 1 and then 2 within 750 ms concatenates "1" and "2" into 12. After a longer pause
    /// the new digit starts a fresh number. Math.Abs also treats a clock that moved backwards as a
    /// quick press. If the joined text exceeds the int range, TryParse fails and sets digit to 0.
    /// </summary>
    private void SelectRepetition(int digit) {
        DateTime now = DateTime.Now;
        TimeSpan elapsed = now - _lastDigitTime;

        if (Math.Abs(elapsed.TotalMilliseconds) < 750d) {
            string combined = string.Concat(_typedNumber, digit.ToString());
            int.TryParse(combined, out digit);
        }

        // The combined value becomes the base for the next quick digit, so 1, 2, 3 typed quickly
        // yields 123.
        _typedNumber = digit;
        _lastDigitTime = now;

        // Keeps the current segment, or falls back to a resolved default segment when nothing is
        // selected. The typed number goes into the third argument and every other position is 1.
        HL7Path selectedPath = new HL7Path(Model.SelectedPath.IsEmpty() ? StringResolver.LookupString(45809) : Model.SelectedPath.Segment, 1, digit, 1, 1, 1);
        // Model is _tree, so this moves the tree's selection directly.
        Model.SelectedPath = selectedPath;
    }

    /// <summary>
    /// Hides Control.Refresh with new. It only clears the tree's message, and calls made through a
    /// Control reference still reach the base Refresh.
    /// </summary>
    public new void Refresh() {
        _tree.ClearMessage();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Hands out the content manager rather than the window itself.
    /// </summary>
    public override ConfigurableBase Host {
        get { return _contentManager; }
    }

    /// <summary>
    /// Maps straight onto the tree's TreeHasFocus flag.
    /// </summary>
    public bool HighlightSelection {
        get { return _tree.TreeHasFocus; }
        set { _tree.TreeHasFocus = value; }
    }

    public SegmentTreeEditor Model {
        get { return _tree; }
    }

    public MessageCollection Messages {
        get { return _tree.Messages; }
        set { _tree.Messages = value; }
    }

    #endregion

    #region Events Handler

    /// <summary>
    /// Values are shown only while the masker is disabled. The flag is re-read on every property
    /// change, whatever the property name.
    /// </summary>
    private void OnMaskerPropertyChanged(object sender, PropertyChangedEventArgs e) {
        _tree.ValuesVisible = !ZensaLor.Views.MessageCollectionView.GlobalMessageMasker.Instance.Enabled;
    }

    /// <summary>
    /// Passes the tree's event args to the broker unchanged, under ViewStateChangedKey.
    /// </summary>
    private void OnPathSelected(object sender, PathMessageEventArgs e) {
        Workspace.EventBroker.Fire<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, this, e);
    }

    /// <summary>
    /// Fires OptionalPathEvent with only this window as sender and no args object.
    /// </summary>
    private void OnAddWatchClicked(object sender, EventArgs e)
    {
        Workspace.EventBroker.Fire<OptionalPathEventArgs>(AppEventKeys.OptionalPathEvent, this);
    }

    /// <summary>
    /// One wrapper per key, because RegisterShortcut takes a parameterless Action.
    /// </summary>
    private void OnDigit1() {
        SelectRepetition(1);
    }

    private void OnDigit2() {
        SelectRepetition(2);
    }

    private void OnDigit3() {
        SelectRepetition(3);
    }

    private void OnDigit4() {
        SelectRepetition(4);
    }

    private void OnDigit5() {
        SelectRepetition(5);
    }

    private void OnDigit6() {
        SelectRepetition(6);
    }

    private void OnDigit7() {
        SelectRepetition(7);
    }

    private void OnDigit8() {
        SelectRepetition(8);
    }

    private void OnDigit9() {
        SelectRepetition(9);
    }

    /// <summary>
    /// Lets a zero be appended, so 1 then NumPad0 quickly gives 10.
    /// </summary>
    private void OnNumPad0() {
        SelectRepetition(0);
    }

    private void OnNumPad1() {
        SelectRepetition(1);
    }

    private void OnNumPad2() {
        SelectRepetition(2);
    }

    private void OnNumPad3() {
        SelectRepetition(3);
    }

    private void OnNumPad4() {
        SelectRepetition(4);
    }

    private void OnNumPad5() {
        SelectRepetition(5);
    }

    private void OnNumPad6() {
        SelectRepetition(6);
    }

    private void OnNumPad7() {
        SelectRepetition(7);
    }

    private void OnNumPad8() {
        SelectRepetition(8);
    }

    private void OnNumPad9() {
        SelectRepetition(9);
    }

    private void OnCloseShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(AppEventKeys.Closed, this);
    }

    private void OnRefreshShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(AppEventKeys.Refreshed, this);
    }

    private void OnResetShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(AppEventKeys.Reset, this);
    }

    private void OnSelectPathShortcut() {
        Workspace.EventBroker.Fire<PathChangeEventArgs>(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(PathChangeEventArgs.ChangeKind.Select));
    }

    private void OnRefreshRequestedShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(ViewEventKeys.RefreshRequestedKey, this);
    }

    private void OnRefreshCompletedShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(ViewEventKeys.RefreshCompletedKey, this);
    }

    /// <summary>
    /// Next, previous and first view share ViewChangedKey and differ only in ViewKind.
    /// </summary>
    private void OnNextViewShortcut() {
        Workspace.EventBroker.Fire<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Next));
    }

    private void OnPreviousViewShortcut() {
        Workspace.EventBroker.Fire<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Previous));
    }

    private void OnFirstViewShortcut() {
        Workspace.EventBroker.Fire<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.First));
    }

    private void OnSaveShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(ViewEventKeys.SaveRequestedKey, this);
    }

    private void OnCloseViewShortcut() {
        Workspace.EventBroker.Fire<EventArgs>(ViewEventKeys.CloseRequestedKey, this);
    }

    #endregion
}
