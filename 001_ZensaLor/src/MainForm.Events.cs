/*
 * Hosts the main window's event handlers and shell services: opening, importing and loading
 * message files, placing the resulting collections in tabbed views of the dock panel, and saving
 * or restoring that panel's layout. Loading runs in two passes through the task queue: LoadFiles
 * enqueues a MessageFileLoader, the ItemFlagEventArgs overload of OnFinishLoadFiles handles the
 * scanned stage and enqueues the same loader again, and its second call groups the sources into
 * collections for OnOpenMessageCollection. ActiveView is the state most handlers share;
 * OnCloseView clears it before closing so OnViewClosed can pick the next tab.
 * _failedToApplyDockPanelLayout ties RestoreLayout and ResetSettings to SaveLayout, which stops
 * writing the layout once either has set it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Appccelerate.EventBroker;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using ZensaLor.Profile;
using ZensaLor.Properties;
using ZensaLor.Views.SendHL7;
using NLog;
using WeifenLuo.WinFormsUI.Docking;

internal sealed partial class MainForm : AppContext
{
	#region Fields

	/// <summary>
	/// Looked up in the executable's folder by LoadSampleFile.
	/// </summary>
	private const string SampleFileName = "SampleHL7.zip";

	private static readonly Logger Logger = LogManager.GetLogger(StringResolver.LookupString(121054));
	/// <summary>
	/// Stores the dock panel layout as XML bytes; SaveLayout writes it, RestoreLayout reads it, and
	/// both RestoreLayout's failure path and ResetSettings delete it.
	/// </summary>
	private static readonly Setting<byte[]> DockPanelLayout = new Setting<byte[]>("Main.DockPanelLayout");

	private readonly EventBus _events;
	private readonly ErrorReporter _errorReporter;
	private readonly TaskQueue _tasks;
	private readonly AppHost _settings;
	private readonly MainForm2 _mainForm;
	private readonly WebserviceTarget _usageTracker;
	private SegmentPathDialog _segmentPathDialog;
	private OpenFileDialog _openFileDialog;
	private readonly RecentFileList _recentFilesList;
	private readonly System.Threading.Timer _autoSaveTimer;
	private readonly Bitmap _folderIcon;
	private ActiveContext _activeView;
	/// <summary>
	/// Set when a stored layout could not be applied or settings were reset, so SaveLayout does not
	/// store a layout again for the rest of the session.
	/// </summary>
	private bool _failedToApplyDockPanelLayout;

	#endregion

	#region Constructor

	internal MainForm(MainForm2 mainForm)
	{
		Logger.Debug(StringResolver.LookupString(116164));
		// Registered first so services resolved during the rest of construction can already find
		// this context.
		ServiceLocator.RegisterSingle<AppContext>(this);
		_mainForm = mainForm;
		_usageTracker = ServiceLocator.GetInstance<WebserviceTarget>();
		_events = new EventBus();
		_errorReporter = new ErrorReporter();
		_tasks = new TaskQueue(this);
		_settings = AppHost.Instance;
		_folderIcon = Resources.FolderOpen_16x16;
		// Magenta in the resource image becomes transparent; every later use of FolderIcon sees
		// the changed bitmap.
		FolderIcon.MakeTransparent(Color.Magenta);
		try
		{
			// Host.Settings resolves to _settings, so this block must stay after that field is
			// assigned. If anything here throws, the error is only logged and the recent-files
			// list and auto-save timer stay null.
			_settings.SettingChanged += OnSettingChanged;
			_recentFilesList = Host.Settings.ReadValue<RecentFileList>(SettingsRegistry.RecentFiles, false);
			// Created with only a callback, so it stays idle until Change is called;
			// AutoSaveCallback then re-arms it itself.
			_autoSaveTimer = new System.Threading.Timer(AutoSaveCallback);
		}
		catch (Exception ex)
		{
			Logger.Error(StringResolver.LookupString(116131), ex.Message);
		}
		// Documentation setup runs on a background task wrapped by IgnoreExceptions, so startup
		// does not wait for it.
		new Task(HL7DocumentationProviderFactory.Initialize).IgnoreExceptions().Start();
		Logger.Debug(StringResolver.LookupString(116100));
	}

	#endregion

	#region Properties

	public Bitmap FolderIcon => _folderIcon;

	public ActiveContext ActiveView
	{
		get { return _activeView; }
		internal set { _activeView = value; }
	}

	internal WebserviceTarget UsageTracker => _usageTracker;

	public RecentFileList RecentFiles => _recentFilesList;

	public ErrorReporter ViewRegistry => _errorReporter;

	public AppContext Host => this;

	public TaskQueue Tasks => _tasks;

	public EventBus Events => _events;

	public AppHost Settings => _settings;

	public DockPanel DockArea => _mainForm.DockHost;

	public Form ShellWindow => _mainForm;

	/// <summary>
	/// Uses the provider for the active view's messages; when there is no active view or the
	/// factory returns null, it falls back to the default provider.
	/// </summary>
	public IDocumentationProvider DocumentationProvider
	{
		get
		{
			var messages = ActiveView?.Messages;
			var provider = messages != null ? HL7DocumentationProviderFactory.DocumentProvider(messages) : null;
			return provider ?? HL7DocumentationProviderFactory.DefaultDocumentProvider;
		}
	}

	#endregion

	#region Auto Save Timer Method

	/// <summary>
	/// Runs on a thread-pool thread. Change(5000, -1) schedules one more call 5000 ms later with no
	/// period, so each callback arms the next one and the publish never overlaps itself.
	/// </summary>
	private void AutoSaveCallback(object state)
	{
		Host.Events.Publish(AppEventKeys.Previewed, this, EventArgs.Empty, HandlerRestriction.None);
		_autoSaveTimer.Change(5000, -1);
	}

	#endregion

	#region Event Handlers

	/// <summary>
	/// The dialog is created on first use and reused after that; an empty path keeps whatever
	/// source path it showed last time.
	/// </summary>
	private void OnOpenSegmentPath(object sender, PathMessageEventArgs e)
	{
		if (_segmentPathDialog == null)
		{
			_segmentPathDialog = new SegmentPathDialog(this) { Owner = _mainForm };
		}

		if (e.Path != HL7Path.Empty)
		{
			_segmentPathDialog.SourcePath = e.Path;
		}

		_segmentPathDialog.ShowView();
	}

	private void OnOpenTool(object sender, EventArgs e)
	{
		// The owner is the sending form when there is one; otherwise the tool is owned by the
		// shell window.
		var toolForm = new FilterContext(Host, false)
		{
			Owner = sender as Form ?? Host.ShellWindow
		};
		toolForm.ShowView();
	}

	private void OnSians(object sender, CollectionArgs e)
	{
		if (e.Messages.OwnedSources.Count > 0)
		{
			var form = new SettingsForm(this, e.Messages);
			form.ShowView();
		}
		else
		{
			MessageDialog.Show(_mainForm, @"No Embedded Images found:
No ports can be started because there are no messages with Embedded Images in this viewer window.", @"Spy", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void OnFinishLoadFiles(object sender, MessageSourceEventArgs args)
	{
		if (args.Messages.Count > 0)
		{
			ArrangeContentWindows();
		}
	}

	private void OnSettingChanged(SettingEventArgs e)
	{
		Host.Events.Publish(ViewEventKeys2.SettingChangedEvent, this, e);
	}

	private void OnImportMessages(object sender, EventArgs e)
	{
		ImportMessages();
	}

	private void OnOpenFileRequested(object sender, FlagEventArgs e)
	{
		OnOpenFileCommandClicked(e.Flag);
	}

	/// <summary>
	/// When showOptions is true, the settings dialog comes first and anything other than OK
	/// abandons the open.
	/// </summary>
	private void OnOpenFileCommandClicked(bool showOptions)
	{
		if (showOptions)
		{
			var optionsForm = new SettingsForm(this, null);
			if (optionsForm.ShowDialog() != DialogResult.OK)
				return;
		}

		// The dialog is built once and cached, so later opens keep its filter and last directory.
		// A stored folder that is empty or not reachable is replaced by the computer folder.
		if (_openFileDialog == null)
		{
			_openFileDialog = new OpenFileDialog
					{
						Multiselect = true,
						AutoUpgradeEnabled = true,
						Filter = @"Messages (*.hl7;*.txt;*.gz;*.log;*.lhs)|" +
								 @"*.hl7;*.txt;*.gz;*.log;*.lhs;*.lhs.gz|All Files (*.*)|*.*",
						Title = @"Open HL7 Messages"
					};

			var initialDirectory = Host.Settings.ReadValue<string>(SettingsRegistry.StoredTextB, false);
			if (String.IsNullOrEmpty(initialDirectory) || !ZensaLor.Core.FileUtility.DirectoryAvailable(initialDirectory, 5000))
			{
				initialDirectory = ZensaLor.Core.FileUtility.MyComputerFolder;
			}
			_openFileDialog.InitialDirectory = initialDirectory;
		}

		var result2 = _openFileDialog.ShowDialog(_mainForm);
		// Save updated last open folder.
		try
		{
			// Runs before the dialog result is checked, so after a cancel the directory of
			// whatever FileName still holds is also stored. Example: choosing C:\data\a.hl7 stores
			// C:\data unless that is already the stored value.
			var selectedFileName = _openFileDialog.FileName;
			if (!string.IsNullOrEmpty(selectedFileName))
			{
				selectedFileName = Path.GetDirectoryName(Path.GetFullPath(selectedFileName));

				var currentInitialDir = Host.Settings.ReadValue<string>(SettingsRegistry.StoredTextB, false);
				if (currentInitialDir != selectedFileName)
				{
					_openFileDialog.InitialDirectory = selectedFileName;

					Host.Settings.StoreValue(SettingsRegistry.StoredTextB, selectedFileName, false);
				}
			}
		}
		catch (Exception ex)
		{
			Logger.Log(LogLevel.Error, "Error updating last open folder.  path = '{0}'.", ex.GetExceptionChain(false));
		}

		// A cancel or an empty selection stops here, after the folder update above.
		if (result2 != DialogResult.OK || _openFileDialog.FileNames.Length == 0) return;

		LoadFiles(_openFileDialog.FileNames, true, LoadFileMode.Prompt);
	}

	/// <summary>
	/// Files are queued first and the MLLP port is set up second; any exception is logged and not
	/// rethrown.
	/// </summary>
	internal void LoadStartupOptions(ZensaLorOptions options)
	{
		try
		{
			if (options.FilesToLoad.Count > 0)
			{
				LoadFiles(options.FilesToLoad, true, LoadFileMode.Prompt);
			}

			if (options.MllpPort.HasValue)
			{
				// The dialog is never shown: the port is set, Confirm is called, and the using
				// block disposes it.
				using (var serverSettingsDialog = new ServerSettingsDialog(this))
				{
					serverSettingsDialog.Port = options.MllpPort.Value;
					serverSettingsDialog.Confirm();
				}
			}
		}
		catch (Exception ex)
		{
			Logger.Log(LogLevel.Error, "LoadFilesOnStartup(): {0}.", ex.GetExceptionChain(false));
		}
	}

	private void OnLoadFileRequested(object sender, TextEventArgs e)
	{
		LoadFile(e.Text, false, LoadFileMode.Prompt);
	}

	public void DisposeResources()
	{
		_autoSaveTimer.Dispose();
		SaveLayout();
	}

	private void MainFormMouseDownHandler(object sender, EventArgs e)
	{
		_mainForm.ActiveControl = ActiveView;
	}

	/// <summary>
	/// Returns without loading or any message when the registration is not valid. Loading itself
	/// happens in the task queue, and the results come back through OnFinishLoadFiles.
	/// </summary>
	public void LoadFiles(IList<string> files, bool forceNewTab, LoadFileMode mode = LoadFileMode.Prompt)
	{
		if (!LicenseChecker.Registration.IsValid) return;
		Tasks.Enqueue(new MessageFileLoader(Host, files, forceNewTab, mode));
	}

	public void LoadFile(string path, bool forceNewTab, LoadFileMode mode = LoadFileMode.Prompt) => LoadFiles(new[]{path}, forceNewTab, mode);

	/// <summary>
	/// Called each time the loader finishes a stage. The recent-files list is saved on every call,
	/// before the stage check.
	/// </summary>
	private void OnFinishLoadFiles(object sender, ItemFlagEventArgs e)
	{
		var loader = e.Item;

		if (!String.IsNullOrWhiteSpace(loader.Log))
		{
			MessageDialog.Show(_mainForm, loader.Log, "Spy", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		Host.Settings.StoreValue(SettingsRegistry.RecentFiles, _recentFilesList, false);

		if (loader.Stage == MessageFileLoader.LoadStage.Scanned)
		{
			if (loader.MessageSources.Count == 0)
			{
				return;
			}

			// Only prompted loads with partial loading on and verification off ask for a load
			// range. The threshold 52428800 bytes equals 50 × 1024 × 1024.
			if (loader.LoadMode == LoadFileMode.Prompt && _mainForm.PartialLoadEnabled && !loader.VerifyOnLoad)
			{
				var largeSources = loader.MessageSources
					.OfType<StreamSource>()
					.Where(source => source.Stream.Length > 52428800L)
					.ToList();

				foreach (var source in largeSources)
				{
					// LimitAvailable is offered only when more than one large source exists.
					// Cancel abandons the whole load, and choosing the limit stops asking about
					// the rest.
					using (var rangeDialog = new LoadRangeDialog(Host) { LimitAvailable = largeSources.Count > 1 })
					{
						rangeDialog.Source = source;
						rangeDialog.ShowView();

						if (rangeDialog.DialogResult == DialogResult.Cancel) return;

						if (rangeDialog.LimitChecked) break;
					}
				}
			}

			// The same loader goes back into the queue for its next stage, which calls this
			// handler again with a later Stage.
			Tasks.Enqueue(loader);
			return;
		}

		var messageCount = loader.MessageSources.Sum(source => source.Messages.Count);

		// A usage event with source and message counts is sent only when the event arguments carry
		// the Enabled flag.
		if (e.Enabled)
		{
			UsageTracker.SendUsageEvent(new UsageEventArgs(UsageEventType.LoadFile)
			{
				First = loader.MessageSources.Count,
				Second = messageCount
			});
		}

		// The defaults open all sources as one new collection when no dialog is shown.
		bool loadIntoOne = true;

		bool addToActiveView = false;

		IList<SortCriteria> sortCriteria = null;

		if (loader.LoadMode == LoadFileMode.Prompt)
		{
			// By precedence this is (not AlwaysLoadToNewTab and an active view exists) or more
			// than one source. Example: one source, AlwaysLoadToNewTab on → no dialog, one new
			// tab.
			if (!_mainForm.Preferences.AlwaysLoadToNewTab && ActiveView != null || loader.MessageSources.Count > 1)
			{
				using (var sortDialog = new MessageSortDialog(Host))
				{
					sortDialog.LoadCounts(loader.MessageSources, messageCount);

					if (ActiveView == null)
					{
						sortDialog.AllMessagesEnabled = false;
					}

					if (loader.MessageSources.Count == 1)
					{
						sortDialog.CurrentOnlyEnabled = false;
					}

					sortDialog.ShowDialog(_mainForm);

					// When the dialog reports SortApplied, nothing is opened here.
					if (sortDialog.SortApplied) return;

					loadIntoOne = sortDialog.SelectedChosen;
					addToActiveView = sortDialog.AllMessagesChosen;
					sortCriteria = sortDialog.SortCriteriaList;
				}
			}
		}

		if (loadIntoOne || addToActiveView)
		{
			// Merging into the active view reuses its collection; otherwise a new collection named
			// after the loader's description is made.
			var collection = addToActiveView && ActiveView != null
				? ActiveView.Messages
				: new MessageCollection(null, loader.Description, 0);

			foreach (var source in loader.MessageSources)
			{
				collection.AdoptSource(source);
			}

			OnOpenMessageCollection(this, new MessageCollectionEventArgs(collection) { DisplayName = loader.DisplayName });

			if (sortCriteria != null)
			{
				Host.Tasks.Enqueue(new MessageSortTask(Host, collection, true, sortCriteria));
			}
		}
		else
		{
			// Each source gets its own collection and tab, all given the loader's display name.
			foreach (var source in loader.MessageSources)
			{
				var collection = new MessageCollection(null, source.Description, 0);
				collection.AdoptSource(source);
				OnOpenMessageCollection(this, new MessageCollectionEventArgs(collection) { DisplayName = loader.DisplayName });
			}
		}
	}

	public void ReportStatus(StatusEventArgs e)
	{
		Host.Events.Publish(AppEventKeys.StatusEvent, this, e);

		// Pending window messages are pumped so the UI keeps responding after a stop request.
		if (e.StopRequested)
		{
			Application.DoEvents();
		}
	}

	private void OnAddUsageEvent(object sender, UsageEventArgs e)
	{
		_usageTracker.SendUsageEvent(e);
	}

	public void TrackUsage(UsageEventArgs e)
	{
		_usageTracker.SendUsageEvent(e);
	}

	private void OnOpenMessageCollection(object sender, MessageCollectionEventArgs e)
	{
		// A subscriber may return an existing view for this collection through Selection; only
		// when none does is a new view created.
		var view = Host.Events.Publish(DialogEventKeys.CollectionEvent, this, new CollectionEventArgs(e.Messages)).Selection;

		if (view == null)
		{
			view = new ActiveContext(Host, DockArea, e.Messages)
			{
				ShowDecoded = e.ShowDecoded
			};

			view.ShowView();
			ArrangeContentWindows();

			// Only the first owned source is added to the recent list, and only if it exists on
			// disk.
			if (!e.RemoveFromRecentFilesList)
			{
				var source = e.Messages.OwnedSources.FirstOrDefault();

				if (source != null && File.Exists(source.Path))
				{
					RecentFiles.Add(source.Path);
				}
			}

			if (String.IsNullOrEmpty(e.DisplayName) == false)
			{
				view.DisplayName = e.DisplayName;
			}
		}
		else if (!ReferenceEquals(ActiveView, view))
		{
			view.ShowView();
		}

		if (e.ToolTip != null)
		{
			view.ToolTipText = e.ToolTip;
		}

		_mainForm.UpdateTitle();
	}

	/// <summary>
	/// The base name is recorded in the collection's UserDictionary on first duplication, so copies
	/// of copies still number from the original name.
	/// </summary>
	public void DuplicateView(ActiveContext view)
	{
		var baseName = view.Messages.UserDictionary[StringResolver.LookupString(116300)] as string;

		if (baseName == null)
		{
			baseName = view.Messages.Name;
			view.Messages.UserDictionary[StringResolver.LookupString(116300)] = baseName;
		}

		// Numbers one higher than the largest among tabs sharing this base name. Example: copies
		// numbered 2 and 3 exist, so the new copy gets 4.
		var tabNumber = DockArea.Contents.Max(content => GetTabNumber(content, baseName)) + 1;

		var copy = new MessageCollection(null, string.Format(StringResolver.LookupString(34438), baseName, tabNumber), 0);
		copy.UserDictionary[StringResolver.LookupString(116300)] = baseName;
		copy.UserDictionary[StringResolver.LookupString(116305)] = tabNumber;
		copy.AddRange(view.Messages);

		// The copy is published as an event instead of being opened here.
		Host.Events.Publish(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(copy));
	}

	/// <summary>
	/// Returns 0 for non-view content, for views with a different base name, and for views with no
	/// stored number.
	/// </summary>
	private static int GetTabNumber(IDockContent content, string baseName)
	{
		var view = content as ActiveContext;
		if (view == null)
		{
			return 0;
		}

		if (baseName != view.Messages.UserDictionary[StringResolver.LookupString(116300)] as string)
		{
			return 0;
		}

		var number = (int?)view.Messages.UserDictionary[StringResolver.LookupString(116305)];
		return number ?? 0;
	}

	public void OnAcceptConnectionsMenuClicked(object sender, EventArgs e)
	{
		using (var form = new ServerSettingsDialog(this))
		{
			form.ShowView();
		}
	}

	/// <summary>
	/// Layout is suspended while tab indexes change, and the finally block resumes it even on
	/// failure. The index counter is shared by every document view, ordered by ActivatedOn, oldest
	/// first when ascending is true.
	/// </summary>
	public void TileWindowContent(bool ascending)
	{
		try
		{
			DockArea.SuspendLayout(true);

			var tabIndex = 0;

			List<IDockContent> documents;
			if (ascending)
			{
				documents = DockArea.Contents
					.Where(IsDocumentView)
					.OrderBy(content => ((ActiveContext)content).ActivatedOn)
					.ToList();
			}
			else
			{
				documents = DockArea.Contents
					.Where(IsDocumentView)
					.OrderByDescending(content => ((ActiveContext)content).ActivatedOn)
					.ToList();
			}

			foreach (var content in documents)
			{
				var view = (DockableView)content;
				view.Pane.SetContentIndex(view, tabIndex);
				tabIndex++;
			}
		}
		catch (Exception ex)
		{
			Logger.Log(LogLevel.Warn, "OnFormLayoutLoaded(): {0}.", ex.GetExceptionChain(false));
		}
		finally
		{
			DockArea.ResumeLayout(true, true);
		}
	}

	/// <summary>
	/// True only for ActiveContext views docked as documents; floating or tool windows are skipped.
	/// </summary>
	private static bool IsDocumentView(IDockContent content)
	{
		return content.DockHandler.DockState == DockState.Document && content is ActiveContext;
	}

	public void ArrangeContentWindows()
	{
		// Tabs are reordered only when tab ordering is enabled in the shell.
		if (!_mainForm.OrderTabsEnabled) return;

		TileWindowContent(true);
	}

	private void OnShowReport(object sender, StatisticsEventArgs e)
	{
		var reportWindow = new ReportWindow(Host, e.Results);
		reportWindow.ShowView();
	}

	private void OnViewProfile(object sender, EventArgs e)
	{
		// Returns without any message when there is no active view or it is being disposed.
		if (ActiveView == null || ActiveView.Disposing)
		{
			return;
		}

		try
		{
			var form = new SaveMessagesDialog(Host, ActiveView.Messages);
			form.ShowView();
		}
		catch (Exception ex)
		{
			Logger.Log(LogLevel.Error, "OnViewProfile(): {0}.", ex.GetExceptionChain(false));
		}
	}

	private void OnCloseView(object sender, EventArgs e)
	{
		var view = sender as ActiveContext ?? ActiveView;

		if (view == null)
		{
			return;
		}

		// Cleared before Close so OnViewClosed takes its null branch and refreshes the title.
		ActiveView = null;
		view.Close();
	}

	private void OnViewClosed(object sender, ItemEventArgs e)
	{
		// Skips tab selection while the shell itself is closing.
		if (_mainForm.IsClosing)
		{
			return;
		}

		if (ActiveView == null || ReferenceEquals(ActiveView, e.Item))
		{
			ActiveView = null;
			_mainForm.UpdateTitle();
		}

		var closedView = DockArea.Contents.FirstOrDefault(content => ReferenceEquals(e.Item, content)) as DockableView;
		if (closedView?.Pane == null)
		{
			return;
		}

		var paneContents = closedView.Pane.Contents.ToList();
		if (paneContents.Count < 2)
		{
			return;
		}

		var index = paneContents.IndexOf(closedView);
		if (index < 0)
		{
			return;
		}

		// Prefers the tab to the right and falls back to the left. Example: tabs A, B, C; closing
		// C (index 2) shows B, and closing A shows B. The count check above makes index - 1 valid
		// when the closed tab is last.
		var neighbor = index + 1 < paneContents.Count ? paneContents[index + 1] : paneContents[index - 1];

		var nextView = DockArea.Contents.FirstOrDefault(content => content == neighbor) as DockableView;
		if (nextView != null)
		{
			nextView.ShowView();
		}
	}

	private void OnCloseAll(object sender, EventArgs e)
	{
		CloseDocuments(null);
	}

	private void OnSplitAllInLog(object sender, EventArgs e)
	{
		try
		{
			// Collects the collections of every ActiveContext in the dock area, docked or not.
			var messages = DockArea.Contents
					.Where(content => content is ActiveContext)
					.Cast<ActiveContext>()
					.Select(c => c.Messages)
					.ToList();

			var form = new MergeForm(Host, messages);

			form.ShowView();

			// Returns without sorting when the form reports CanMerge; otherwise the merged
			// collections are ordered by their first message into one new collection.
			if (form.CanMerge) return;

			var sorted = new MessageCollection(null, "Sort all in log", 0);

			MessageSorter.SortByFirstMessage(form.MergedCollections, SortCriteria.Default, sorted);

			Host.Events.Publish(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(sorted));

			if (form.SortCriteriaList != null)
			{
				Host.Tasks.Enqueue(new MessageSortTask(Host, sorted, true, form.SortCriteriaList));
			}
		}
		catch (Exception ex)
		{
			Logger.Log(LogLevel.Error, "OnSplitAllInLog(): {0}.", ex.GetExceptionChain(false));
		}
	}

	internal void LoadSampleFile()
	{
		// Nothing happens when the sample file is missing beside the executable.
		var sampleFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), SampleFileName);
		if (File.Exists(sampleFile))
		{
			Tasks.Enqueue(new MessageFileLoader(Host, new[] { sampleFile }, false, LoadFileMode.Prompt));
		}
	}

	private void BringAllFloatingFormsToFront(object sender, EventArgs e)
	{
		if (ActiveView != null)
		{
			ActiveView.PreventLayout = true;
		}
	}

	public void OpenFileDialogAndLoad()
	{
		using (var openFileDialog = new OpenFileDialog
		{
			Multiselect = false,
			Filter = @"Hl7 Files (*.hl7)|*.hl7|All Files (*.*)|*.*"
		})
		{
			if (openFileDialog.ShowDialog(_mainForm) == DialogResult.OK)
			{
				LoadFilePath(openFileDialog.FileName);
			}
		}
	}

	/// <summary>
	/// An existing file goes to the recent list and opens in a new hex editor. A missing path shows
	/// an error and is removed from the recent list.
	/// </summary>
	public void LoadFilePath(string path)
	{
		bool exists = File.Exists(path);

		if (exists)
		{
			RecentFiles.Add(path);

			var hexEditor = new HexEditorForm(Host);
			hexEditor.ShowView();
			hexEditor.OpenFile(path, false);
			return;
		}

		MessageDialog.Show(
			_mainForm,
			$"The path '{path}' is an invalid file.",
			@"Send HL7",
			MessageBoxButtons.OK,
			MessageBoxIcon.Error);

		RecentFiles.RemovePath(path);
	}

	/// <summary>
	/// Does nothing once the flag is set, so a removed layout is not written back before the next
	/// start.
	/// </summary>
	public void SaveLayout()
	{
		if (_failedToApplyDockPanelLayout) return;

		var memoryStream = new MemoryStream();

		DockArea.SaveAsXml(memoryStream, Encoding.UTF8);

		Host.Settings.StoreValue(DockPanelLayout, memoryStream.ToArray(), false);
	}

	public bool RestoreLayout()
	{
		try
		{
			var dockPanelLayout = Host.Settings.ReadValue<byte[]>(DockPanelLayout, false);

			// False means there was nothing to restore; a stored layout that fails to load throws
			// instead.
			if (dockPanelLayout == null || dockPanelLayout.Length == 0) return false;

			// FindContentByName maps each stored persist string to an existing window.
			DockArea.LoadFromXml(new MemoryStream(dockPanelLayout), FindContentByName);
			return true;
		}
		catch (Exception ex)
		{
			Logger.Warn(StringResolver.LookupString(116545), ex.GetExceptionChain(false));

			// The bad layout is deleted and saving is blocked before DockPanelLayoutException is
			// thrown for the caller to handle.
			_failedToApplyDockPanelLayout = true;
			Host.Settings.RemoveValue(DockPanelLayout);
			throw new DockPanelLayoutException();
		}
	}

	internal void RestartApplication()
	{
		// Copies the current process's start settings and launches a new instance; this method
		// does not end the current one.
		ProcessStartInfo processStartInfo = Process.GetCurrentProcess().StartInfo;

		processStartInfo.FileName = Application.ExecutablePath;
		processStartInfo.WorkingDirectory = Application.StartupPath;
		Process.Start(processStartInfo);
	}

	internal static void ExitApplication()
	{
		var cancelEventArgs = new CancelEventArgs();

		try
		{
			// Forms may cancel this exit. When one does or Exit throws, Environment.Exit(0) ends
			// the process anyway.
			Application.Exit(cancelEventArgs);
		}
		catch
		{
			cancelEventArgs.Cancel = true;
		}

		if (cancelEventArgs.Cancel) Environment.Exit(0);
	}

	public void ResetSettings(bool showMessage)
	{
		// Setting the flag stops SaveLayout from storing the current layout over the removed one.
		_failedToApplyDockPanelLayout = true;

		Host.Settings.RemoveValue(DockPanelLayout);
		Host.Settings.RemoveValue(SendHL7Settings.Instance);
		Host.Settings.RemoveValue(SettingsRegistry.Application);
		Host.Settings.RemoveValue(SettingsRegistry.SqlLoader);

		if (showMessage)
		{
			MessageDialog.Show(_mainForm, StringResolver.LookupString(116526), "Safe Mode", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	internal static void PrepareDataFolder()
	{
		RegistryAclHelper.GrantUserKeyAccess();
		ResetExtensionDirectorySecurity();
	}

	/// <summary>
	/// Adds an Allow rule for Modify to the given well-known group. With ContainerInherit,
	/// ObjectInherit and InheritOnly, the rule applies to subfolders and files but not to the
	/// folder itself.
	/// </summary>
	static void ResetFolderSecurity(DirectoryInfo directory, WellKnownSidType well_known_sid)
	{
		var directory_security = Directory.GetAccessControl(directory.FullName);

		var security_identifier = new SecurityIdentifier(well_known_sid, null);

		var access_rule = new FileSystemAccessRule(
			security_identifier,
			FileSystemRights.Modify,
			InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
			PropagationFlags.InheritOnly,
			AccessControlType.Allow);

		directory_security.AddAccessRule(access_rule);

		Directory.SetAccessControl(directory.FullName, directory_security);
	}

	static void ResetExtensionDirectorySecurity()
	{
		var extensions_directory = new DirectoryInfo(AssemblyResolver.RootDirectory);

		// Returns when the folder does not exist.
		if (!extensions_directory.Exists) return;

		// Unix file systems (under Mono) have no access control lists to set.
		if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;

		var extensions_directory_path = extensions_directory.FullName;

		ZensaLor.Core.FileUtility.ResetItemSecurity(extensions_directory_path);

		// The same inheritable Modify rule is added for Everyone and for built-in Users.
		ResetFolderSecurity(extensions_directory, WellKnownSidType.WorldSid);
		ResetFolderSecurity(extensions_directory, WellKnownSidType.BuiltinUsersSid);

		ZensaLor.Core.FileUtility.UpdateFolderSecurityRecursiveInternal(extensions_directory);
	}

	/// <summary>
	/// Only HideOnCloseDockContent windows whose Name equals the persist string match; for others
	/// null is returned, which the dock panel receives for that entry.
	/// </summary>
	private IDockContent FindContentByName(string persistString)
	{
		return DockArea.Contents.FirstOrDefault(content =>
		{
			var dockContent = content as HideOnCloseDockContent;
			return dockContent != null && dockContent.Name == persistString;
		});
	}

	public void ImportMessages()
	{
		using (var importDialog = new HandlerContext(Host, null))
		{
			importDialog.ShowView();

			// Anything other than OK ends the import with nothing queued.
			if (importDialog.DialogResult != DialogResult.OK)
				return;

			var files = importDialog.GetSelectedFiles();

			// The description combines the source's file name with the number of selected files.
			var description = string.Format(StringResolver.LookupString(121031), Path.GetFileName(importDialog.SourcePath), files.Count);

			Tasks.Enqueue(new MessageFileLoader(Host, files, true, LoadFileMode.Prompt)
			{
				Description = description,
				DisplayName = importDialog.DisplayName,
				UseCombinedFile = importDialog.UseCombinedFile
			});
		}
	}

	public void CloseDocuments(ActiveContext keepOpen = null)
	{
		// Copied to a list first because closing windows changes DockArea.Contents during the
		// loop.
		var contentWindows = DockArea.Contents
				.Where(IsDocumentView)
				.ToList();

		foreach (var window in contentWindows)
		{
			var view = (DockableView)window;

			// A null keepOpen closes every document view.
			if (keepOpen != null && ReferenceEquals(keepOpen, view))
			{
				continue;
			}

			view.Close();
		}
	}

	#endregion
}
