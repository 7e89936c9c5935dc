/*
 * More of MainForm. Most of the members are other names that forward to Events, Tasks, Settings,
 * ShellWindow, DocumentationProvider, RecentFiles, ViewRegistry or ReportStatus. Start wires the
 * form up once it exists: it subscribes the controller's handlers to application and view events
 * on the event bus, hooks form events and task failures, and arms the first run of the timer.
 * OnSelectNeighbourView, one of those handlers, steps the active tab through its pane with
 * wrap-around.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Profile;

internal sealed partial class MainForm
{
	#region Other names callers use for the parts of AppContext

	public EventBus EventBus => Events;
	public EventBus EventBroker => Events;
	public EventBus EventAggregator => Events;
	public EventBus Broker => Events;
	public EventBus EventPublisher => Events;
	public EventBus Messenger => Events;
	public EventBus Hub => Events;
	public EventBus Services => Events;

	public TaskQueue TaskQueue => Tasks;
	public TaskQueue Commands => Tasks;
	public TaskQueue Executor => Tasks;
	public TaskQueue Processor => Tasks;

	public AppHost SettingsProvider => Settings;
	public AppHost SettingsStore => Settings;
	public AppHost CoreSettings => Settings;
	public AppHost ProfileManager => Settings;

	public Form MainWindow => ShellWindow;
	/// <summary>
	/// Explicit implementation of AppContext.MainForm, reachable only through that interface.
	/// </summary>
	Form AppContext.MainForm => ShellWindow;
	public Form Content => ShellWindow;
	public Form ClientArea => ShellWindow;
	public Form Parent => ShellWindow;


	public IDocumentationProvider DetectedDataProvider => DocumentationProvider;
	public IDocumentationProvider Profile => DocumentationProvider;

	public RecentFileList RecentDocuments => RecentFiles;

	public ErrorReporter Dialogs => ViewRegistry;

	public void OnStatusChanged(StatusEventArgs e) => ReportStatus(e);
	public void SendStatus(StatusEventArgs e) => ReportStatus(e);
	public void RaiseProcessingEventBroker(StatusEventArgs e) => ReportStatus(e);
	public void RaiseEvent(StatusEventArgs e) => ReportStatus(e);
	public void StatusMessageReceived(StatusEventArgs e) => ReportStatus(e);

	#endregion

	/// <summary>
	/// Subscribes the handlers of the main window's controller to their events and starts the timer that makes the
	/// tabs read what was added to their files.
	/// </summary>
	internal void Start()
	{
		// Most handlers run as UserInterfaceAsync. The usage event runs in the background, and the
		// model-changed event runs as Publisher.
		var ui = HandlerType.UserInterfaceAsync;
		Events.Subscribe<FlagEventArgs>(AppEventKeys.FlagEvent, OnOpenFileRequested, ui, this);
		Events.Subscribe<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, OnOpenMessageCollection, ui, this);
		Events.Subscribe<ItemFlagEventArgs>(ViewEventKeys2.ItemFlagEvent, OnFinishLoadFiles, ui, this);
		Events.Subscribe<MessageSourceEventArgs>(ViewEventKeys2.MessageSourceEvent, OnFinishLoadFiles, ui, this);
		Events.Subscribe<PathMessageEventArgs>(AppEventKeys.PathMessageEvent, OnOpenSegmentPath, ui, this);
		Events.Subscribe<CollectionArgs>(AppEventKeys.ReportEvent, OnSians, ui, this);
		Events.Subscribe<ItemEventArgs>(ViewEventKeys2.ItemSelectedEvent, OnViewClosed, ui, this);
		Events.Subscribe<EventArgs>(AppEventKeys.Validated, OnAcceptConnectionsMenuClicked, ui, this);
		Events.Subscribe<StatisticsEventArgs>(AppEventKeys.StatisticsEvent, OnShowReport, ui, this);
		Events.Subscribe<TextEventArgs>(AppEventKeys.TextEvent, OnLoadFileRequested, ui, this);
		Events.Subscribe<UsageEventArgs>(AppEventKeys.UsageEvent, OnAddUsageEvent, HandlerType.Background, this);
		Events.Subscribe<EventArgs>(AppEventKeys.Searched, OnOpenTool, ui, this);
		Events.Subscribe<EventArgs>(AppEventKeys.Imported, OnViewProfile, ui, this);
		Events.Subscribe<EventArgs>(AppEventKeys.Closed, OnCloseView, ui, this);
		Events.Subscribe<EventArgs>(AppEventKeys.Reset, OnCloseAll, ui, this);
		Events.Subscribe<EventArgs>(AppEventKeys.Printed, OnSplitAllInLog, ui, this);
		// When the model changes, its holder becomes the active view.
		Events.Subscribe<RecordEventArgs>(ModelEventKeys.ModelChangedKey, (sender, e) => ActiveView = e.Holder, HandlerType.Publisher, this);
		Events.Subscribe<MessagePairArgs>(ViewEventKeys.MessageOpenedKey, OnSelectNeighbourView, ui, this);
		new FindDialog2(Host); // its controller answers Ctrl+F from here on
		// These += hooks are added on every call, so Start must run only once or the handlers fire
		// twice.
		_mainForm.Activated += BringAllFloatingFormsToFront;
		_mainForm.MouseDown += MainFormMouseDownHandler;
		// A failed task is reported over the shell window, together with its exception.
		Tasks.CommandFailed += (sender, e) => ViewRegistry.ShowError(ShellWindow, "A task failed.", e.GetException());
		// A due time of 5000 ms and a period of -1 give one firing with no repeat. Nothing is
		// armed when the timer is null.
		_autoSaveTimer?.Change(5000, -1);
	}

	/// <summary>Activates the message tab before or after the active one (Ctrl+Alt+Left / Right), going round at the ends.</summary>
	private void OnSelectNeighbourView(object sender, MessagePairArgs e)
	{
		var tabs = ActiveView?.Pane?.Contents.OfType<ActiveContext>().ToList();
		// A pane with fewer than two message tabs has nowhere to step to.
		if (tabs == null || tabs.Count < 2)
		{
			return;
		}

		// Previous uses Count - 1, which is -1 modulo Count, so the index never goes negative.
		// Example: four tabs with the first one active, previous gives (0 + 3) % 4 = 3, the last
		// tab.
		var step = e.Slot == MessagePairArgs.MessageSlot.Next ? 1 : tabs.Count - 1;
		tabs[(tabs.IndexOf(ActiveView) + step) % tabs.Count].ShowView();
	}
}
