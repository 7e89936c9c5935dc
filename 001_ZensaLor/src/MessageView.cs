/*
 * Hosts a docked grid that shows HL7 messages and turns keyboard shortcuts, grid clicks and
 * context-menu actions into events on the workspace event bus. The constructor builds the grid,
 * creates a MessageViewController that feeds it messages and path updates, and registers each
 * shortcut against a handler. Digit shortcuts go through HighlightField, which keeps the last
 * digit and its time so that quick presses in a row combine into one field number. Path changes
 * made in the grid are published as view-state events, which the controller ignores when they come
 * back from this view.
 */
using System;
using System.Windows.Forms;

internal sealed class MessageView: HideOnCloseDockContent
{
    #region Fields

    private readonly MessageViewController controller;

    /// <summary>
    /// Time of the last digit shortcut; HighlightField uses it to decide whether a new digit
    /// extends the previous number.
    /// </summary>
    private DateTime lastKeyTime;

    /// <summary>
    /// Field number chosen by the last digit shortcut, possibly already combined from earlier
    /// digits.
    /// </summary>
    private int lastKeyValue;

    private System.ComponentModel.IContainer components;

    private SegmentViewer segmentViewer;

    #endregion Fields

    #region Constructors

    public MessageView(AppContext application, WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel): base(application, dockPanel)
    {
        this.InitializeComponent();

        // The caption comes from the string table, so the shown title depends on the loaded
        // language resources.
        this.Text = StringResolver.LookupString(45324);
        this.TabIcon = ZensaLor.Properties.Resources.Table_16x16;

        // The grid needs the application context before any messages are assigned to it.
        this.segmentViewer.Context = application;

        this.controller = new MessageViewController(this);

        this.RegisterShortcut(Keys.Control | Keys.T, this.ToggleDetailLevel);

        // The OR of these flags is the digit key code: Space 0x20, ShiftKey 0x10 and LButton 0x01
        // give 0x31, the value of Keys.D1, so this is Ctrl+1 on the main keyboard.
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.ShiftKey | Keys.Control, this.HighlightField1); // Ctrl + 1
        this.RegisterShortcut(Keys.Space | Keys.RButton | Keys.ShiftKey | Keys.Control, this.HighlightField2); // Ctrl + 2
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Control, this.HighlightField3); // Ctrl + 3
        this.RegisterShortcut(Keys.Space | Keys.MButton | Keys.ShiftKey | Keys.Control, this.HighlightField4); // Ctrl + 4
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Control, this.HighlightField5); // Ctrl + 5
        this.RegisterShortcut(Keys.Space | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Control, this.HighlightField6); // Ctrl + 6
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Control, this.HighlightField7); // Ctrl + 7

        // Back 0x08 replaces the mouse flags here: 0x20|0x10|0x08 gives 0x38, Keys.D8.
        this.RegisterShortcut(Keys.Space | Keys.Back | Keys.ShiftKey | Keys.Control, this.HighlightField8); // Ctrl + 8
        this.RegisterShortcut(Keys.Space | Keys.Back | Keys.LButton | Keys.ShiftKey | Keys.Control, this.HighlightField9); // Ctrl + 9

        // Number-pad digits call the same HighlightField as the top-row digits, so both sets share
        // the timing and combining state.
        this.RegisterShortcut(Keys.Control | Keys.NumPad0, this.HighlightNumPad0);
        this.RegisterShortcut(Keys.Control | Keys.NumPad1, this.HighlightNumPad1);
        this.RegisterShortcut(Keys.Control | Keys.NumPad2, this.HighlightNumPad2);
        this.RegisterShortcut(Keys.Control | Keys.NumPad3, this.HighlightNumPad3);
        this.RegisterShortcut(Keys.Control | Keys.NumPad4, this.HighlightNumPad4);
        this.RegisterShortcut(Keys.Control | Keys.NumPad5, this.HighlightNumPad5);
        this.RegisterShortcut(Keys.Control | Keys.NumPad6, this.HighlightNumPad6);
        this.RegisterShortcut(Keys.Control | Keys.NumPad7, this.HighlightNumPad7);
        this.RegisterShortcut(Keys.Control | Keys.NumPad8, this.HighlightNumPad8);
        this.RegisterShortcut(Keys.Control | Keys.NumPad9, this.HighlightNumPad9);
        // LButton 0x01 and Back 0x08 give 0x09, the code of Keys.Tab, so Ctrl+Tab publishes the
        // Closed event.
        this.RegisterShortcut(Keys.LButton | Keys.Back | Keys.Control, this.RaiseClosed);

        this.RegisterShortcut(Keys.Control | Keys.F, this.RaiseRefreshed);

        this.RegisterShortcut(Keys.Control | Keys.G, this.RaiseReset);

        this.RegisterShortcut(Keys.Control | Keys.Space, this.RaisePathChange);

        // Space|LButton|RButton|MButton gives 0x27, the Right arrow key, and dropping RButton
        // gives 0x25, the Left arrow key.
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Alt, this.RequestRefresh); // Alt + Right
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.MButton | Keys.Alt, this.RaiseRefreshCompleted); // Alt + Left
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.RButton | Keys.MButton | Keys.Shift | Keys.Alt, this.ShowTextView); // Alt + Shift + Right
        this.RegisterShortcut(Keys.Space | Keys.LButton | Keys.MButton | Keys.Shift | Keys.Alt, this.ShowXmlView); // Alt + Shift + Left
        this.RegisterShortcut(Keys.F | Keys.Shift | Keys.Alt, this.ShowHl7View); // Alt + Shift + F
        this.RegisterShortcut(Keys.C | Keys.Shift | Keys.Alt, this.RequestSave); // Alt + Shift + C
        this.RegisterShortcut(Keys.V | Keys.Shift | Keys.Alt, this.RequestClose); // Alt + Shift + V

        this.segmentViewer.RowHeaderDoubleClick += this.OnRowHeaderDoubleClick;
        this.segmentViewer.PathChanged += this.OnPathChanged;
        this.segmentViewer.GridContextMenu.Opening += this.OnGridContextMenuOpening;
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// The menu is cleared and rebuilt on every opening, so its items always match the current
    /// selection; with no selected path it is left empty.
    /// </summary>
    void OnGridContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Read before the menu items are cleared and passed to the general menu builder as the
        // path to act on.
        var highlightPath = this.segmentViewer.SelectedPath;

        this.segmentViewer.GridContextMenu.Items.Clear();

        if (this.segmentViewer.SelectedPath != ZensaLor.Core.Hl7.HL7Path.Empty)
        {
            var statsMenuBuilder = new StatsContextMenuBuilder(this.Workspace);

            this.segmentViewer.GridContextMenu.Items.Add(StringResolver.LookupString(45341), ZensaLor.Properties.Resources.AddWatch, this.OnAddToWatchList);
            this.segmentViewer.GridContextMenu.Items.Add(new ToolStripSeparator());

            statsMenuBuilder.AddStatsMenuItems(this.segmentViewer.GridContextMenu, this.segmentViewer.SelectedPath);

            var menuBuilder = new ContextMenuBuilder(this.Workspace);

            menuBuilder.AddMenuItems(this.segmentViewer.GridContextMenu, highlightPath, this.segmentViewer.SelectedPathText);
        }
    }
    /// <summary>
    /// Forwards grid selection changes to other views; the controller drops this event when it
    /// comes back from this view, so the selection does not loop.
    /// </summary>
    void OnPathChanged(object sender, PathMessageEventArgs e)
    {
        this.Workspace.EventBus.PublishAsync(ModelEventKeys.ViewStateChangedKey, this, e);
    }
    /// <summary>
    /// Unhooks PathChanged before the base class closes the view, so a closing view publishes no
    /// more selection changes.
    /// </summary>
    protected override void OnViewClosing(System.ComponentModel.CancelEventArgs e)
    {
        this.segmentViewer.PathChanged -= this.OnPathChanged;

        base.OnViewClosing(e);
    }
    /// <summary>
    /// Cycles through three detail levels on each Ctrl+T press: segments only, then fields, then
    /// fields and components, then back to segments only.
    /// </summary>
    void ToggleDetailLevel()
    {
        if (!this.segmentViewer.ShowFields)          this.segmentViewer.ShowFields = true;
        else if (!this.segmentViewer.ShowComponents) this.segmentViewer.ShowComponents = true;
        else                                         this.segmentViewer.ShowFields = this.segmentViewer.ShowComponents = false;
    }

    /// <summary>
    /// Reads and writes the grid's GridFocused flag directly; the view holds no separate frozen
    /// state.
    /// </summary>
    public bool IsFrozen
    {
        get
        {
            return this.segmentViewer.GridFocused;
        }
        set
        {
            this.segmentViewer.GridFocused = value;
        }
    }

    void OnRowHeaderDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // Only Ctrl pressed alone asks for a multiple path change, because ModifierKeys must equal
        // Keys.Control exactly; Ctrl+Shift gives a single change.
        var mode = System.Windows.Forms.Control.ModifierKeys == Keys.Control ? PathChangeEventArgs.ChangeKind.Multiple : PathChangeEventArgs.ChangeKind.Single;

        this.Workspace.EventBus.PublishAsync(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(mode));
    }

    /// <summary>
    /// Exposes the controller as the configurable host, so the base class reaches the controller's
    /// event-bus context through this view.
    /// </summary>
    public override ConfigurableBase Host
    {
        get
        {
            return this.controller;
        }
    }

    public SegmentViewer GridView
    {
        get
        {
            return this.segmentViewer;
        }
    }

    public ZensaLor.Core.MessageCollection Messages
    {
        get
        {
            return this.segmentViewer.Messages;
        }
        set
        {
            this.segmentViewer.Messages = value;
        }
    }

    /// <summary>
    /// Digits pressed less than 750 ms apart are joined as text: Ctrl+1 then Ctrl+2 gives "12" and
    /// selects field 12, and a third digit gives 123. The joined value is saved, so each quick
    /// press extends the number again. A string too long for an int fails to parse and leaves i at
    /// 0.
    /// </summary>
    void HighlightField(int i)
    {
        var tickCount = DateTime.Now;

        var timeDiff = tickCount - this.lastKeyTime;

        // Math.Abs also counts a gap as short when the clock has moved backwards.
        if (Math.Abs(timeDiff.TotalMilliseconds) < 750)
        {
            var combinedValue = this.lastKeyValue + i.ToString();

            int.TryParse(combinedValue, out i);
        }

        this.lastKeyValue = i;
        this.lastKeyTime = tickCount;

        // Keeps the currently selected segment, or uses MSH when nothing is selected, and selects
        // field i with the repetition, component and subcomponent indexes set to 1.
        this.GridView.SelectedPath = new ZensaLor.Core.Hl7.HL7Path(this.GridView.SelectedPath.IsEmpty() ? "MSH" : this.GridView.SelectedPath.Segment, 1, i, 1, 1, 1);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Sets the grid's starting state with fields and components hidden, the level
    /// ToggleDetailLevel starts from, and docks the view at the bottom so that closing it only
    /// hides it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageView));
        this.segmentViewer = new SegmentViewer();
        this.SuspendLayout();
        // 
        // dataGridViewMessage
        // 
        this.segmentViewer.GridFocused = false;
        this.segmentViewer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.segmentViewer.SelectedPaths = null;
        this.segmentViewer.Query = null;
        this.segmentViewer.Location = new System.Drawing.Point(0, 0);
        this.segmentViewer.Messages = null;
        this.segmentViewer.Name = "dataGridViewMessage";
        this.segmentViewer.SelectedPath = ((ZensaLor.Core.Hl7.HL7Path)(resources.GetObject("dataGridViewMessage.MultiSelectHighlightPath")));
        this.segmentViewer.ShowSegmentsView = false;
        this.segmentViewer.DecodeValues = true;
        this.segmentViewer.ShowComponents = false;
        this.segmentViewer.ShowFields = false;
        this.segmentViewer.Size = new System.Drawing.Size(637, 337);
        this.segmentViewer.TabIndex = 0;
        // 
        // MessageView
        // 
        this.AutoHidePortion = 0.4D;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.ClientSize = new System.Drawing.Size(637, 337);
        this.CloseButton = false;
        this.CloseButtonVisible = false;
        this.Controls.Add(this.segmentViewer);
        this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom;
        this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.HideOnClose = true;
        this.Name = "MessageView";
        this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
        this.ResumeLayout(false);
    }

    #endregion Methods

    #region KeyboardShortucts

    #region Highlight

    void HighlightField1()
    {
        this.HighlightField(1);
    }
    void HighlightField2()
    {
        this.HighlightField(2);
    }
    void HighlightField3()
    {
        this.HighlightField(3);
    }
    void HighlightField4()
    {
        this.HighlightField(4);
    }
    void HighlightField5()
    {
        this.HighlightField(5);
    }
    void HighlightField6()
    {
        this.HighlightField(6);
    }
    void HighlightField7()
    {
        this.HighlightField(7);
    }
    void HighlightField8()
    {
        this.HighlightField(8);
    }
    void HighlightField9()
    {
        this.HighlightField(9);
    }

    #endregion Highlight

    #region Force Segment Highlight
    void HighlightNumPad0()
    {
        this.HighlightField(0);
    }
    void HighlightNumPad1()
    {
        this.HighlightField(1);
    }
    void HighlightNumPad2()
    {
        this.HighlightField(2);
    }
    void HighlightNumPad3()
    {
        this.HighlightField(3);
    }
    void HighlightNumPad4()
    {
        this.HighlightField(4);
    }
    void HighlightNumPad5()
    {
        this.HighlightField(5);
    }
    void HighlightNumPad6()
    {
        this.HighlightField(6);
    }
    void HighlightNumPad7()
    {
        this.HighlightField(7);
    }
    void HighlightNumPad8()
    {
        this.HighlightField(8);
    }
    void HighlightNumPad9()
    {
        this.HighlightField(9);
    }

    #endregion Force Segment Highlight

    #region Misc Keys

    /// <summary>
    /// Each shortcut handler below publishes one event from this view and waits for no handler to
    /// run.
    /// </summary>
    void RaiseClosed()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(AppEventKeys.Closed, this);
    }
    void RaiseRefreshed()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(AppEventKeys.Refreshed, this);
    }
    void RaiseReset()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(AppEventKeys.Reset, this);
    }
    void RaisePathChange()
    {
        this.Workspace.EventBus.PublishAsync(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(PathChangeEventArgs.ChangeKind.Single));
    }

    #endregion Misc Keys

    #region Saving Keys

    void RequestRefresh()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(ViewEventKeys.RefreshRequestedKey, this);
    }
    void RaiseRefreshCompleted()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(ViewEventKeys.RefreshCompletedKey, this);
    }
    void ShowTextView()
    {
        this.Workspace.EventBus.PublishAsync(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Text));
    }
    void ShowXmlView()
    {
        this.Workspace.EventBus.PublishAsync(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Xml));
    }
    void ShowHl7View()
    {
        this.Workspace.EventBus.PublishAsync(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Hl7));
    }
    void RequestSave()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(ViewEventKeys.SaveRequestedKey, this);
    }
    void RequestClose()
    {
        this.Workspace.EventBus.PublishAsync<EventArgs>(ViewEventKeys.CloseRequestedKey, this);
    }

    #endregion Saving Keys

    /// <summary>
    /// Menu handler for the add-to-watch item; it publishes the optional path event with no path
    /// arguments of its own.
    /// </summary>
    void OnAddToWatchList(object sender, System.EventArgs e)
    {
        this.Workspace.EventBus.PublishAsync<OptionalPathEventArgs>(AppEventKeys.OptionalPathEvent, this);
    }
    #endregion KeyboardShortucts
}
