using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using ZensaLor;
using ZensaLor.Common;
using WeifenLuo.WinFormsUI.Docking;

internal sealed partial class MainForm2
{
	/// <summary>Gets or sets the command line the program was started with.</summary>
	internal ZensaLorOptions StartupOptions { get; set; }

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// The loader's subscriptions are made before any view is added.
		_loader.Start();
		AddView(() => new MessageView(_loader, dockPanel));
		AddView(() => new PathNavigatorWindow(_loader, dockPanel));
		AddView(() => new StandardViewPanel(_loader, dockPanel));
		AddView(() => new MessageViewerForm(_loader, dockPanel));
		AddView(() => new MessageStatisticsPanel(_loader, dockPanel));
		AddView(() => new TimelineView(_loader, dockPanel));
		AddView(() => new WatchWindow(_loader, dockPanel));
		AddView(() => new CustomFunctionEditor(_loader, dockPanel));
		AddView(() => new TransformEditorForm(_loader, dockPanel));
		AddView(() => new ResultPresenter(_loader));
		AddView(() => new ZensaLor.Views.SqlLoader.SqlLoaderView(_loader));
		AddView(() => new LoginBrowserView(_loader, dockPanel));
		// The switches look their view up in _views at click time. First throws if that view type
		// was never added.
		WireViewToggle<LoginBrowserView>(barFolderPanel);
		WireViewToggle<TimelineView>(barTimeline);
		WireMiscItems();
		var events = _loader.Events;
		events.Subscribe<ZensaLor.Core.StatusEventArgs>(AppEventKeys.StatusEvent, OnStatusChanged, HandlerType.UserInterfaceAsync, this);
		events.Subscribe<KeyValueEventArgs>(AppEventKeys.KeyValueEvent, Event_PressentateMessageBox, HandlerType.UserInterfaceAsync, this);
		events.Subscribe<ConfirmEventArgs>(DialogEventKeys.ConfirmEvent, Event_IsPresentQuestionMessageBox, HandlerType.UserInterface, this);
		events.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, ActiveMessageChanged, HandlerType.UserInterfaceAsync, this);
		_timer.Tick += (sender, args) => OnStatusChanged(this, ZensaLor.Core.StatusEventArgs.End);
		barCancel.ItemClick += (sender, args) => _isCancelling = true;
		// BeginInvoke queues the handling on the UI thread, whatever thread the listener calls
		// back on.
		SingleInstance.Listen(arguments => BeginInvoke((Action)(() => ReceiveStartup(arguments))));
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		_splashForm.Close();
		SelectDefaultPage();
		UpdateTitle();

		bool restored;
		// A layout the docking library cannot read counts as not restored. RebuildViewMenu then
		// gets true, as it does when nothing was restored.
		try
		{
			restored = _loader.RestoreLayout();
		}
		catch (DockPanelLayoutException)
		{
			restored = false;
		}

		if (_views.Count > 0)
		{
			RebuildViewMenu(!restored);
			// The switch states follow the layout, which may have left either view hidden.
			barTimeline.Checked = !_views.OfType<TimelineView>().First().IsHidden;
			barFolderPanel.Checked = !_views.OfType<LoginBrowserView>().First().IsHidden;
		}

		LoadToolbarLayout(ribbonControl1.ToolbarLocation != RibbonQuickAccessToolbarLocation.Below);
		CheckForUpdate();

		// Command-line files load last, after the layout and the update check.
		if (StartupOptions != null)
		{
			_loader.LoadStartupOptions(StartupOptions);
		}
	}

	/// <summary>The ribbon switch shows or hides the tool window <typeparamref name="TView"/> and is on while it shows.</summary>
	private void WireViewToggle<TView>(BarToggleSwitchItem item) where TView : HideOnCloseDockContent
	{
		item.ItemClick += (sender, args) =>
		{
			var view = _views.OfType<TView>().First();
			if (view.IsHidden)
				view.ShowView();
			else
				view.Hide();
			// The switch shows the view's state after the change, not merely the click.
			item.Checked = !view.IsHidden;
		};
	}

	/// <summary>
	/// Forgets the settings read at start, which --reset has just removed: the defaults are used and kept, and the skin
	/// applied from them goes back to the default look and feel.
	/// </summary>
	internal void ForgetPreferences()
	{
		if (_appSettings != null)
		{
			// Unsubscribing first stops changes to the old settings object from reaching
			// AppSettingsValueChanged.
			_appSettings.PropertyChanged -= AppSettingsValueChanged;
			_appSettings = null;
		}

		defaultLookAndFeel1.LookAndFeel.SkinName = DEFAULT_LOOK_AND_FEEL;
	}

	/// <summary>The tool windows hide when closed; they go with the main window (Mono fails finalizing their controls).</summary>
	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		base.OnFormClosed(e);
		foreach (var view in _views)
		{
			view.Dispose();
		}
	}

	/// <summary>Opens what a later start of the program handed over, and comes to the front.</summary>
	private void ReceiveStartup(List<string> arguments)
	{
		_loader.LoadStartupOptions(new ZensaLorOptions(arguments));
		if (WindowState == FormWindowState.Minimized)
		{
			WindowState = FormWindowState.Normal;
		}

		Activate();
	}
}
