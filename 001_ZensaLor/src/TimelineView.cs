/*
 * Shows the timeline of the current message collection in a docked tool window. Each collection
 * caches its own timeline control in its user dictionary. OnLoad subscribes to workspace events
 * and adds an empty placeholder control. OnEnter, which also runs when the window becomes visible
 * or a collection is selected, swaps the current collection's control into the panel and loads it
 * on first use. Message changes move the cached control to the current message date, and removing
 * a collection disposes its control.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Properties;
using ZensaLor.Views.Timeline;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor.Core;

internal sealed class TimelineView : HideOnCloseDockContent
{
    private readonly TimelineViewHost settings;
    /// <summary>
    /// The type's full name, used as the key under which each collection stores its timeline
    /// control.
    /// </summary>
    private readonly string key;
    /// <summary>
    /// Placeholder built on an empty collection in OnLoad; OnEnter's cleanup keeps it, so it always
    /// stays behind the collection's control.
    /// </summary>
    private TimelineUserControl currentControl;
    private IContainer components;
    private Panel panelMain;

    public TimelineView(AppContext controller, DockPanel dockingWindow) : base(controller, dockingWindow)
    {
        this.InitializeComponent();
        this.TabIcon = Resources.timelineview_16x16;

        this.settings = new TimelineViewHost(this);
        this.Text = Resources.TimelineDockTitle;
        this.key = this.GetType().FullName;
    }

    public override ConfigurableBase Host => this.settings;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Removal is handled synchronously, so the control leaves the panel during the event call;
        // the other two handlers are queued for the UI thread.
        this.Workspace.Events.Subscribe<CollectionArgs>(ModelEventKeys.CollectionRemovedKey, this.Controller_CollectionRemoved, HandlerType.Synchronous, this);
        this.Workspace.Events.Subscribe<CollectionArgs>(ModelEventKeys.CollectionSelectedKey, this.Controller_CollectionSelected, HandlerType.UserInterfaceAsync, this);
        this.Workspace.Events.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, this.Controller_SelectedMessageChanged, HandlerType.UserInterfaceAsync, this);

        this.currentControl = new TimelineUserControl(this.Workspace, new MessageCollection()) { Dock = DockStyle.Fill, Series = { Visible = true } };

        this.panelMain.Controls.Add(this.currentControl);
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);

        // choosing the tool window's tab shows the timeline of the current collection
        if (this.Visible && this.currentControl != null)
        {
            this.OnEnter(EventArgs.Empty);
        }
    }

    private void Controller_SelectedMessageChanged(object sender, RecordEventArgs e)
    {
        if (!this.Visible)
        {
            return;
        }

        if (e.Messages == null)
        {
            return;
        }

        ActiveContext holder = e.Holder;

        // Without a current message date there is nothing to move the timeline to.
        if (holder?.CurrentMessageDate == null)
        {
            return;
        }

        // Only collections already shown through OnEnter have a control stored here; for any other
        // collection this stays null and the method stops.
        TimelineUserControl ctrl = (TimelineUserControl)e.Messages.UserDictionary[this.key];

        if (ctrl == null)
        {
            return;
        }

        ctrl.SetDateTime(e.Holder.CurrentMessageDate.Value);
    }

    private void Controller_CollectionSelected(object sender, CollectionArgs e)
    {
        if (this.Visible)
        {
            this.OnEnter(EventArgs.Empty);
        }
    }

    private void Controller_CollectionRemoved(object sender, CollectionArgs e)
    {
        // The using block disposes the control once it is out of the panel; a null control is
        // skipped by both using and the check below.
        using (TimelineUserControl ctrl = (TimelineUserControl)e.Messages.UserDictionary[this.key])
        {
            if (ctrl == null)
            {
                return;
            }

            this.panelMain.Controls.Remove(ctrl);
        }
    }

    protected override async void OnEnter(EventArgs e)
    {
        PathLookupArgs lookup = this.Workspace.Events.Request<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);

        if (lookup.Messages == null)
        {
            return;
        }

        bool created = false;
        TimelineUserControl ctrl = (TimelineUserControl)lookup.Messages.UserDictionary[this.key];

        if (ctrl == null)
        {
            ctrl = new TimelineUserControl(this.Workspace, lookup.Messages);

            lookup.Messages.UserDictionary[this.key] = ctrl;

            ctrl.Dock = DockStyle.Fill;
            created = true;
        }

        // This collection's control is already shown, so no swap is needed.
        if (this.panelMain.Controls.Contains(ctrl))
        {
            return;
        }

        var forRemoval = this.panelMain.Controls.OfType<Control>().Where(IsNotCurrentControl).ToList();

        foreach (var control in forRemoval)
        {
            this.panelMain.Controls.Remove(control);
        }

        this.panelMain.Controls.Add(ctrl);

        // Both controls fill the panel, so bringing this one to the front hides the placeholder.
        ctrl.BringToFront();

        // Only a newly created control loads its messages and range, and it does so off the UI
        // thread; base.OnEnter runs after that load finishes.
        if (created)
        {
            await Task.Run(() =>
            {
                ctrl.LoadMessages();
                ctrl.ResetRange();
            });
        }

        base.OnEnter(e);
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.components?.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.panelMain = new Panel();
        this.SuspendLayout();
        #region UI Layout

        // 
        // panelMain
        // 
        this.panelMain.Dock = DockStyle.Fill;
        this.panelMain.Location = new Point(0, 0);
        this.panelMain.Name = "panelMain";
        this.panelMain.Size = new Size(1365, 535);
        this.panelMain.TabIndex = 3;
        // 
        // TimelineView
        // 
        this.AutoScaleDimensions = new SizeF(13F, 26F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1365, 535);
        this.CloseButton = false;
        this.CloseButtonVisible = false;
        this.Controls.Add(this.panelMain);
        this.DockAreas = DockAreas.Float | DockAreas.DockBottom;
        this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.HideOnClose = true;
        this.MinimumSize = new Size(300, 100);
        this.Name = "TimelineView";
        this.ShowHint = DockState.DockBottom;
        #endregion
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Lets OnEnter remove every control except the placeholder.
    /// </summary>
    private bool IsNotCurrentControl(Control control)
    {
        return control != this.currentControl;
    }
}
