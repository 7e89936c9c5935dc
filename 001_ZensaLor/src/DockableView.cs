/*
 * A dockable window base that shows itself through subclass hooks called in a fixed order, then
 * either docks normally or, when IsLocked is set, opens as a dialog centred on its owner. The
 * first show registers the view and its Host with the workspace event aggregator. A close either
 * hides the view (when HideOnClose is set) or runs the closing hooks, unregisters both and
 * publishes an item-selected event carrying the view. Key combinations registered through
 * RegisterShortcut run before normal key handling.
 */
using WeifenLuo.WinFormsUI.Docking;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Core;
using NLog;

internal class DockableView : DockContent
{
    /// <summary>
    /// Set once a real close has gone through; after that ShowViewImpl returns at once and later
    /// closings return early.
    /// </summary>
    private bool _closed;
    /// <summary>
    /// Set after the first show, so the one-time hook, the ViewShown event and the aggregator
    /// registration each run only once.
    /// </summary>
    private bool _shown;
    private readonly AppContext _windowManager;
    private bool _asModal;
    private String _name;
    private Bitmap _bitmap;
    public EventHandler<EventArgs> ViewShown;
    /// <summary>
    /// Keys values include modifier bits, so Ctrl+S and a plain S are separate entries.
    /// </summary>
    private readonly Dictionary<Keys, Action> _bindings = new Dictionary<Keys, Action>();
    protected DockableView()
    {
    }

    public DockableView(AppContext windowManager, DockPanel dockPanel)
    {
        DockPanel = dockPanel;
        _windowManager = windowManager;
    }

    /// <summary>
    /// The docking library saves this string with a layout; here it is simply the control's Name.
    /// </summary>
    protected override string GetPersistString()
    {
        return Name;
    }

    public virtual ConfigurableBase Host
    {
        get { return null; }
    }

    public AppContext Workspace
    {
        get { return _windowManager; }
    }

    public bool IsLocked
    {
        get { return _asModal; }
        set { _asModal = value; }
    }

    protected void MakeButtonImageTransparent(Button button)
    {
        var bitmap = button.Image as Bitmap;
        if (bitmap != null)
        {
            bitmap.MakeTransparent(Color.Magenta);
        }
    }


    public void RegisterShortcut(Keys key, Action action)
    {
        // Dictionary.Add throws if the same key combination is registered twice.
        _bindings.Add(key, action);
    }
    /// <summary>
    /// Centres the view on the workspace content area in screen coordinates, e.g. an area at
    /// (100,50) sized 800x600 and a view of 200x100 gives X = 100+400-100 = 400 and Y = 50+300-50 =
    /// 300.
    /// </summary>
    protected void CenterOnParent()
    {
        var rect = Workspace.Content.RectangleToScreen(Workspace.Content.DisplayRectangle);
        Location = new Point(rect.Location.X + ((rect.Width / 2) - (Width / 2)),
                                        rect.Location.Y + ((rect.Height / 2) - (Height / 2)));
    }

    /// <summary>
    /// Bindings are looked up only for the two message codes checked here; returning true marks a
    /// bound key as handled, so the base class never processes it.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if ((msg.Msg == 256 || msg.Msg == 260))
        {
            Action action;
            if (_bindings.TryGetValue(keyData, out action))
            {
                action();
                return true;
            }
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    public String TabCaption
    {
        get { return _name; }
        set { _name = value; }
    }
    public string CaptionText
    {
        get { return Text; }
        set { Text = value; }
    }
    public Bitmap TabIcon
    {
        get { return _bitmap; }
        set
        {
            // Only the first assignment takes effect: the image is scaled to 16x16, magenta is
            // made transparent, and the result also becomes the window icon.
            if (_bitmap == null)
            {
                _bitmap = new Bitmap(value, new Size(16, 16));
                _bitmap.MakeTransparent(Color.Magenta);
                Icon = Icon.FromHandle(_bitmap.GetHicon());
            }
        }
    }

    public void ShowView()
    {
        ControlExtensions.InvokeAction(this, ShowViewImpl);
    }

    private void ShowViewImpl()
    {
        // Errors are logged here and are not passed on to the caller.
        try
        {
            if (_closed)
            {
                return;
            }

            if (IsDisposed)
            {
                return;
            }

            // Captured before _shown changes, so the first-show check further down still sees the
            // old value.
            var wasShown = _shown;
            if (!wasShown)
            {
                OnBeforeShown();

                ViewShown?.Invoke(this, EventArgs.Empty);

                if (Workspace != null)
                {
                    Workspace.EventAggregator.Register(this);
                    Workspace.EventAggregator.Register(Host);
                }

                _shown = true;
            }

            OnShowing();

            // In IsLocked mode ShowDialog is used and the method returns, so OnShowSkipped and
            // OnAfterShow are not called for that show.
            if (IsLocked)
            {
                if (Owner == null && Workspace != null)
                {
                    Owner = Workspace.Parent;
                }

                if (Owner != null)
                {
                    CenterToParent();
                }

                ShowDialog();
                return;
            }

            Show();

            if (!wasShown)
            {
                OnShowSkipped();
            }

            OnAfterShow();
        }
        catch (Exception exception)
        {
            Logger.Log(LogLevel.Error, "Error in GenericForm.Show: {0}", exception.GetExceptionChain());
        }
    }

    private void HideView()
    {
        if (DockPanel == null)
        {
            Hide();
            return;
        }

        base.Hide();
    }

    protected virtual void OnBeforeShown()
    {
    }

    protected virtual void OnShowing()
    {
    }

    protected virtual void OnAfterShow()
    {
    }

    protected virtual void OnShowSkipped()
    {
    }

    protected virtual void OnBeforeClose(CancelEventArgs e)
    {
        OnBeforeClosing(e);
    }

    protected virtual void OnBeforeClosing(CancelEventArgs e)
    {
        OnViewClosing(e);
    }

    protected virtual void OnViewClosing(CancelEventArgs e)
    {
    }

    protected virtual void OnHiding()
    {
    }

    protected virtual void OnHiding(CancelEventArgs e)
    {
        OnHiding();
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        HandleClosing(e, true);
    }

    /// <summary>
    /// Passing false for doHide skips the hide-on-close path and forces a real close even when
    /// HideOnClose is set.
    /// </summary>
    internal void HandleClosing(CancelEventArgs e, bool doHide)
    {
        if (HideOnClose && doHide)
        {
            OnHiding(e);
            if (Modal)
            {
                return; // Mono ends ShowDialog only when the dialog closes; the view stays for the next time
            }

            HideView();

            // Cancelling the close keeps the view alive, so a later ShowView can display it again.
            e.Cancel = true;
            return;
        }

        if (_closed)
        {
            return;
        }

        // OnBeforeClose chains to OnBeforeClosing and then OnViewClosing; any override along that
        // chain can set e.Cancel to keep the view open.
        OnBeforeClose(e);

        if (e.Cancel)
        {
            return;
        }

        if (!IsLocked)
        {
            HideView();    
        }

        // Marked closed only after the cancel check, so a cancelled close can be tried again.
        _closed = true;

        if (Workspace != null)
        {
            Workspace.EventAggregator.Unregister(this);
            Workspace.EventAggregator.Unregister(Host);
            Workspace.EventAggregator.Publish<ItemEventArgs>(ViewEventKeys2.ItemSelectedEvent, this, new ItemEventArgs(this));
        }

        base.OnClosing(e);
    }

    private static readonly Logger Logger = LogManager.GetLogger("View");
}
