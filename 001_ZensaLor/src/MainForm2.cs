/*
 * Hosts the application's main ribbon window and connects it to the rest of the program. The
 * constructor places a splash screen using saved window bounds, builds the ribbon, status bar and
 * dock panel, and then hands control to a MainForm loader that owns files, views and the event
 * bus. Ribbon clicks, keyboard shortcuts, drag-drop and WM_COPYDATA messages are all turned into
 * loader calls or raised events. Status events drive the status text, progress bar and cancel
 * button. Closing saves window bounds, the quick-access toolbar layout and the license key, then
 * closes each docked view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Model;
using ZensaLor.Model.License;
using Newtonsoft.Json;
using NLog;
using WeifenLuo.WinFormsUI.Docking;
using SplashForm = ZensaLor.SplashForm;

// ReSharper disable once InconsistentNaming
internal sealed partial class MainForm2 : RibbonForm
{
	/// <summary>
	/// Win32 imports; ShowWindowAsync is used by WndProc to minimize and then restore the process
	/// main window.
	/// </summary>
	[DllImport("User32.dll")]
	public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

	[DllImport("User32.dll")]
	public static extern bool ReleaseCapture();

	[DllImport("User32.dll")]
	public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);


	/// <summary>
	/// Win32 non-client left-button-down message value, paired with HitCaption for a caption
	/// hit-test result.
	/// </summary>
	public const int NcLButtonDown = 161;

	public const int HitCaption = 2;

	/// <summary>
	/// nCmdShow values passed to ShowWindowAsync; WndProc sends minimized and then restore in that
	/// order.
	/// </summary>
	private const int SW_SHOWMINIMIZED = 2;

	private const int SW_RESTORE = 9;

	/// <summary>
	/// Skin name treated as the default: it is never stored as a custom skin at startup, and it
	/// gets custom toggle and progress images.
	/// </summary>
	private const string DEFAULT_LOOK_AND_FEEL = @"DevExpress Style";
	private static readonly Logger LOG = LogManager.GetLogger(@"ZensaLor");
	private readonly MainForm _loader;
	/// <summary>
	/// Armed by OnStatusChanged only for messages with a finite timeout; it is disabled at the
	/// start of each status event and again on close.
	/// </summary>
	private readonly System.Windows.Forms.Timer _timer;
	/// <summary>
	/// Views registered through AddView, in registration order; RebuildViewMenu treats the first
	/// one as the view to show last.
	/// </summary>
	private readonly List<HideOnCloseDockContent> _views;
	private UpdateDialog _updateDialog;
	/// <summary>
	/// Caret or selection start from the editor, shown in the position status item by UpdateStatus.
	/// </summary>
	private int _currentSelectionStart;
	/// <summary>
	/// Position and size of the active message; both reset to zero when no message is active.
	/// </summary>
	private long _position;
	private long _size;
	private readonly EditorSettings _editorSettings;
	private readonly string _savedLayoutsFilePath;
	private readonly SplashForm _splashForm;
	/// <summary>
	/// Set only when the saved desktop bounds are usable and overlap a screen; otherwise it stays
	/// null.
	/// </summary>
	private readonly Rectangle? _best_screen_bounds;
	private bool _isClosed;
	private AppSettings _appSettings;
	/// <summary>
	/// Last quick-access toolbar layouts written to or read from disk, cached so an unchanged
	/// layout is not written again.
	/// </summary>
	private byte[] _savedDockLayout;
	private byte[] _savedFloatingLayout;
	/// <summary>
	/// True only while LoadToolbarLayout is restoring a layout; the finally block clears it even on
	/// early return or failure.
	/// </summary>
	private bool _updatingLayout;
	/// <summary>
	/// Pending cancel request; the next status event turns it into StopRequested and clears it.
	/// </summary>
	private bool _isCancelling;

	private IContainer components;
	private RibbonMiniToolbar ribbonMiniToolbar1;
	private RibbonPageGroup ribbonPageGroup1;
	private RibbonPage ribbonPage1;
	private DefaultLookAndFeel defaultLookAndFeel1;
	private DockPanel dockPanel;
	private RibbonControl ribbonControl1;
	private RibbonStatusBar ribbonStatusBar1;
	private BarEditItem barSelectionToggle;
	private RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
	private BarStaticItem barStatus;
	private BarButtonItem barUpdateAvailable;
	private BarButtonItem barCancel;
	private BarEditItem barProgress;
	private RepositoryItemProgressBar repositoryItemProgressBar1;
	private BarButtonItem barPosition;
	private BarButtonItem barButtonItem1;
	private BarToggleSwitchItem barToggleSwitchItem1;
	private PopupMenu popupPosition;
	private BarButtonItem barOpen;
	private RibbonPageGroup groupFile;
	private BarButtonItem barNew;
	private BarButtonItem barLoadFrom;
	private BarButtonItem barBrowse;
	private PopupMenu RecentFileDropDown;
	private PopupMenu RecentFileDropDown2;
	private BarButtonItem barInbox;
	private RibbonPageGroup groupInbox;
	private GalleryDropDown galleryDropDownFonts;
	private BarEditItem barFontSize;
	private RepositoryItemSpinEdit repositoryItemSpinEdit1;
	private BarButtonItem barFont;
	private BarButtonItem barHelpMenu;
	private PopupMenu popupHelp;
	private BarButtonItem barInstall;
	private BarButtonItem barWebsite;
	private BarButtonItem barSourceCode;
	private BarButtonItem barReportBug;
	private RibbonPage pageHome;
	private BarButtonItem barLicense;
	private BarButtonItem barAbout;
	private RibbonPageGroup groupHelp;
	private RibbonPage pageOptions;
	private BarToggleSwitchItem barWordWrap;
	private BarToggleSwitchItem barShowWhitespace;
	private BarToggleSwitchItem barLineNumbers;
	private BarSubItem barOptions;
	private BarSubItem barAdvanced;
	private BarToggleSwitchItem barTimeline;
	private BarToggleSwitchItem barMessageFraming;
	private BarToggleSwitchItem barFolderPanel;
	private BarToggleSwitchItem barTreeView;
	private BarToggleSwitchItem barDebug;
	private RibbonPageGroup groupSettings;
	private RibbonPageGroup groupOptionsSettings;
	private BarButtonItem barPassword;
	private BarToggleSwitchItem barTooltips;
	private RibbonPageGroup groupOptionsFile;
	private BarButtonItem barGroupFields;
	private BarToggleSwitchItem barSortUp;
	private BarToggleSwitchItem barNewTab;
	private BarButtonItem barWindows;
	private PopupMenu popupWindows;
	private RibbonPageGroup groupWindows;
	private BarToggleSwitchItem barDeleteComments;
	private BarToggleSwitchItem barDeleteFooter;
	private DefaultToolTipController defaultToolTipController1;
	private BarButtonItem barPrepareDataFolder;
	private SkinRibbonGalleryBarItem skinGalleryItem;
	private BarToggleSwitchItem barColorScheme;
	private BarToggleSwitchItem barShadow;

	/// <summary>
	/// The order of steps matters: the splash is placed and shown first, then the controls are
	/// built, and only after that are skins, the loader and handlers wired, because they use
	/// controls created by InitializeComponent.
	/// </summary>
	public MainForm2()
	{
		_timer = new System.Windows.Forms.Timer();
		_views = new List<HideOnCloseDockContent>();

		// Splash form
		_splashForm = new SplashForm { TopLevel = true, StartPosition = FormStartPosition.Manual };
		LOG.Debug("Splash form loaded...");

		LOG.Trace("Checking bounds..");
		// Start with splash in middle of desktop
		_splashForm.StartPosition = FormStartPosition.CenterScreen;
		// default to center of default screen
		StartPosition = FormStartPosition.CenterScreen;
		// Saved bounds are used only when both sides exceed 100 pixels; smaller or empty bounds
		// leave the form and the splash centered on screen.
		if (Preferences.DesktopBounds.Height > 100)
		{
			if (Preferences.DesktopBounds.Width > 100)
			{
				// The form switches to manual placement even when no screen overlaps the saved
				// bounds.
				StartPosition = FormStartPosition.Manual;
				// Any screen whose working area intersects the saved bounds counts, so a window
				// partly on a monitor that is still connected is restored there.
				bool flag = Screen.AllScreens.Any(ScreenIntersectsDesktopBounds);
				if (flag)
				{
					Rectangle desktopBounds = Preferences.DesktopBounds;
					_best_screen_bounds = desktopBounds;
					// Centers the splash inside the saved bounds. Example: bounds at (100,50)
					// sized 1200x800 with a 400x300 splash give X = 100 + (1200-400)/2 = 500 and Y
					// = 50 + (800-300)/2 = 300.
					_splashForm.Bounds = new Rectangle(
						desktopBounds.Location.X + (desktopBounds.Width - _splashForm.Size.Width) / 2,
						desktopBounds.Y + (desktopBounds.Height - _splashForm.Height) / 2,
						_splashForm.Width,
						_splashForm.Height);
					_splashForm.StartPosition = FormStartPosition.Manual;
				}
			}
		}
            
		// Refresh paints the splash right away, before the slower control setup blocks the UI
		// thread.
		_splashForm.Show();
		_splashForm.Refresh();
		LOG.Trace("Intializing main app form... loading settings...");

		// Must run before any of the designer fields below are used; they are null until this call
		// creates them.
		InitializeComponent();

		TransparencyKey = Color.Magenta;
		Icon = ZensaLor.Properties.Resources.ZensaLor;
		LOG.Trace("Initializing loader...");
		// The loader receives this form, so it is built after the controls it may reach through
		// the form's properties.
		_loader = new MainForm(this);
		LOG.Trace("Setting object states...");
		ribbonControl1.Manager.ShowScreenTipsInMenus = true;
		ribbonControl1.Manager.ShowScreenTipsInToolbars = true;
		// Layout files for the quick-access toolbar are named by appending to this path in the QAT
		// save and load methods.
		_savedLayoutsFilePath = Path.Combine(AppHost.Instance.CurrentUserAppDataFolderPath, @"savedLayoutState.xml");

		ribbonControl1.AllowCustomization = false;
		ribbonControl1.AutoSaveLayoutToXml = false;

		// apply saved skin
		if (!string.IsNullOrEmpty(Preferences.LookAndFeel) && string.CompareOrdinal(Preferences.LookAndFeel, DEFAULT_LOOK_AND_FEEL) != 0)
		{
			LOG.Trace(@"Look and feel is not default, applying skin..");
			defaultLookAndFeel1.LookAndFeel.SkinName = Preferences.LookAndFeel;
		}

		LOG.Trace("using icon for application button.");
		ribbonControl1.ApplicationIcon = ZensaLor.Properties.Resources.spyguy;
		// Applied once here and again on every skin change through StyleChanged.
		DefineDefaultLookAndFeelGalleryBackgroundColors();
		LookAndFeel.StyleChanged += StyleChanged;
		
		
		LOG.Trace("setting ribbon form defaults");
		dockPanel.ShowDocumentIcon = false;
		dockPanel.Theme = new WeifenLuo.WinFormsUI.ThemeVS2012.ZensaLorVS2012Theme();
		
		dockPanel.OnBeginDrag += DockPanel_OnBeginDrag;
		LOG.Trace("finished intializing form layout");
		// Each time the skin gallery drops down it is filtered and relabeled by
		// galleryDropDownSkins_GalleryInitDropDownGallery.
		skinGalleryItem.GalleryInitDropDownGallery += galleryDropDownSkins_GalleryInitDropDownGallery;
		_editorSettings = AppHost.Instance.LoadUserSettings<EditorSettings>(SettingsRegistry.Editor, false);
		// Any change to an editor setting is saved at once by HandleEditorSettingsChanged.
		_editorSettings.PropertyChanged += HandleEditorSettingsChanged;
		RecentFileDropDown.BeforePopup += RecentFileDropDown_BeforePopup;
		barLoadFrom.ItemClick += LoadFrom_ItemClick;
		barOpen.ItemClick += Open_ItemClick;
		barNew.ItemClick += New_ItemClick;
		RecentFileDropDown2.BeforePopup += RecentFileDropDown2_BeforePopup;
		barBrowse.ItemClick += Browse_ItemClick;
		barInbox.ItemClick += Inbox_ItemClick;
		galleryDropDownFonts.BeforePopup += GalleryDropDown_BeforePopup;
		// The targets come from string lookups and are opened through the shell by OpenFile, so
		// failures are only logged.
		barWebsite.ItemClick += (sender, args) => OpenFile(StringResolver.LookupString(123237));
		barInstall.ItemClick += (sender, args) => OpenFile(StringResolver.LookupString(123173));
		barSourceCode.ItemClick += (sender, args) => OpenFile(StringResolver.LookupString(123195));
		barSelectionToggle.EditValueChanged += SelectionToggle_EditValueChanged;
	}

	/// <summary>
	/// Becomes true at the start of OnFormClosing; OnStatusChanged ignores events once it is set.
	/// </summary>
	public bool IsClosing
	{
		get
		{
			return _isClosed;
		}
		private set
		{
			_isClosed = value;
		}
	}

	/// <summary>
	/// Loaded lazily on first access, which happens in the constructor before InitializeComponent.
	/// Every property change afterwards is written back through AppSettingsValueChanged.
	/// </summary>
	public AppSettings Preferences
	{
		get
		{
			if (_appSettings == null)
			{
				_appSettings = AppHost.Instance.LoadUserSettings<AppSettings>(SettingsRegistry.Application, false);
				_appSettings.PropertyChanged += AppSettingsValueChanged;
			}
			return _appSettings;
		}
	}

	/// <summary>
	/// Sizes float windows before a drag. A document uses the form height; a docked pane uses the
	/// dock area height times DockBottomPortion. Example: dock area 800x600 with portion 0.4 gives
	/// 240, raised to the 300 minimum, and width max(500, 800) = 800.
	/// </summary>
	void DockPanel_OnBeginDrag(object sender, DragContentEventArgs e)
	{
		var dockContent = e.DockDragHandler.DragSource as DockContentHandler;
		if (dockContent == null)
			return;

		double height = dockContent.DockState == DockState.Document
			? Size.Height
			: dockPanel.DockArea.Height * dockPanel.DockBottomPortion;
		dockPanel.DefaultFloatWindowSize = new Size(Math.Max(500, dockPanel.DockArea.Width), Math.Max(300, (int)height));

		// Only content that is already floating has a window to resize now; other content picks
		// the new default size up when it floats.
		var floatPane = dockContent.FloatPane;
		var floatWindow = floatPane == null ? null : floatPane.FloatWindow;
		if (floatWindow != null)
		{
			floatWindow.Size = dockPanel.DefaultFloatWindowSize;
		}
	}

	/// <summary>
	/// Writes the quick-access toolbar layout to a dock or float file chosen by isAboveRibbon. A
	/// file is written only when the serialized bytes differ from the cached copy, and any failure
	/// is logged as a warning rather than thrown.
	/// </summary>
	private void ribbonControl1_QatLocationChanged(RibbonQuickAccessToolbar sender, bool isAboveRibbon)
	{
		try
		{
			var ms = new MemoryStream();
			sender.SaveLayoutToStream(ms);
			var array = ms.ToArray();
			if (isAboveRibbon)
			{
				if (_savedDockLayout == null || !_savedDockLayout.SequenceEqual(array))
				{
					_savedDockLayout = array;
					File.WriteAllBytes(string.Format(@"{0}\Layout_dock.dat", _savedLayoutsFilePath), array);
				}
			}
			else
			{
				if (_savedFloatingLayout == null || !_savedFloatingLayout.SequenceEqual(array))
				{
					_savedFloatingLayout = array;
					File.WriteAllBytes(string.Format(@"{0}\Layout_float.dat", _savedLayoutsFilePath), array);
				}
			}
		}
		catch (Exception ex)
		{
			LOG.Warn("Could not save layout settings! Reason:\r\n{0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}
	}

	/// <summary>
	/// Restores the toolbar layout for the given location, reading the file only when nothing is
	/// cached yet. A missing file leaves the current layout alone; read or restore errors are
	/// logged.
	/// </summary>
	void LoadToolbarLayout(bool isAboveRibbon)
	{
		_updatingLayout = true;

		try
		{
			if (isAboveRibbon)
			{
				if (_savedDockLayout == null)
				{
					string fileName = string.Format(@"{0}\Layout_dock.dat", _savedLayoutsFilePath);
					if (!File.Exists(fileName))
						return;
					_savedDockLayout = File.ReadAllBytes(fileName);
				}
				ribbonControl1.Toolbar.RestoreLayoutFromStream(new MemoryStream(_savedDockLayout));
			}
			else
			{
				if (_savedFloatingLayout == null)
				{
					string fileName = string.Format(@"{0}\Layout_float.dat", _savedLayoutsFilePath);
					if (!File.Exists(fileName))
						return;
					_savedFloatingLayout = File.ReadAllBytes(fileName);
				}
				ribbonControl1.Toolbar.RestoreLayoutFromStream(new MemoryStream(_savedFloatingLayout));
			}
		}
		catch (Exception ex)
		{
			LOG.Warn("Could not restore settings! Reason:\r\n{0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}
		finally
		{
			_updatingLayout = false;
		}
	}

	/// <summary>
	/// Selects the options page only when it is not already selected, so selection handlers do not
	/// fire again for the same page.
	/// </summary>
	internal void SelectDefaultPage()
	{
		if (ribbonControl1.SelectedPage != pageOptions)
		{
			ribbonControl1.SelectedPage = pageOptions;
		}
	}

	internal DockPanel DockHost
	{
		get
		{
			return dockPanel;
		}
	}

	public MainForm AppController
	{
		get
		{
			return _loader;
		}
	}
	public bool PartialLoadEnabled
	{
		get
		{
			return Preferences.ShowPartialLoad;
		}
	}


	/// <summary>
	/// Editor selection handler; it stores the selection start offset, which UpdateStatus shows as
	/// either the selection or the caret value.
	/// </summary>
	internal void SelectionChanged(object sender, ActiproSoftware.SyntaxEditor.SelectionEventArgs e)
	{
		_currentSelectionStart = e.Selection.StartOffset;
		UpdateStatus();
	}

	/// <summary>
	/// Values are cast through IMessageData, so the active message's payload is expected to
	/// implement it.
	/// </summary>
	void ActiveMessageChanged(object sender, RecordEventArgs e)
	{
		_position = 0;
		_size = 0;
		if (e.Message != null)
		{
			_position = ((IMessageData)e.Message.Message).Position;
			_size = ((IMessageData)e.Message.Message).Size;
		}
		UpdateStatus();
	}

	public AppContext MessageStore
	{
		get
		{
			return _loader.Host;
		}
	}

	public bool OrderTabsEnabled
	{
		get
		{
			return Preferences.OrderTabsByMsh7;
		}
	}
	

	/// <summary>
	/// Each switch removes modifier bits with XOR, so a case matches only when exactly those
	/// modifiers were held. Example: Ctrl+Shift+M ^ Control ^ Shift leaves M; plain Ctrl+M would
	/// leave M|Shift and miss. The first match raises its event and returns true, which stops
	/// further processing of the key.
	/// </summary>
	protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
	{
		switch (keyData ^ Keys.Control ^ Keys.Shift)
		{
			case Keys.M:
				AppController.Events.Raise(AppEventKeys.Printed, this);
				return true;
			case Keys.Q:
				AppController.Events.Raise(AppEventKeys.Searched, this);
				return true;
			case Keys.R:
				AppController.Events.Raise(ViewEventKeys.ClearRequestedKey, this);
				return true;
			case Keys.S:
				AppController.Events.Raise(AppEventKeys.Cleared, this);
				return true;
			case Keys.W:
				AppController.Events.Raise(AppEventKeys.OptionalPathEvent, this);
				return true;
		}
		// Alt with arrows, Home or End raises view events; Alt plus any other key falls through to
		// the next switch.
		switch (keyData ^ Keys.Alt)
		{
			case Keys.Left:
				AppController.Events.Raise(ViewEventKeys.RefreshCompletedKey, this);
				return true;
			case Keys.Right:
				AppController.Events.Raise(ViewEventKeys.RefreshRequestedKey, this);
				return true;
			case Keys.Home:
				AppController.Events.Raise(ViewEventKeys.SearchStartedKey, this);
				return true;
			case Keys.End:
				AppController.Events.Raise(ViewEventKeys.SearchCompletedKey, this);
				return true;
		}
		// Ctrl+Alt+Left and Ctrl+Alt+Right request the previous or next message, passing the
		// loader as the message context.
		switch (keyData ^ Keys.Alt ^ Keys.Control)
		{
			case Keys.S:
				AppController.Events.Raise(AppEventKeys.Exported, this);
				return true;
			case Keys.R:
				AppController.Events.Raise(AppEventKeys.Validated, this, EventArgs.Empty);
				return true;
			case Keys.Left:
				AppController.Events.Raise(ViewEventKeys.MessageOpenedKey, this, new MessagePairArgs((AppContext)_loader, MessagePairArgs.MessageSlot.Previous));
				return true;
			case Keys.Right:
				AppController.Events.Raise(ViewEventKeys.MessageOpenedKey, this, new MessagePairArgs((AppContext)_loader, MessagePairArgs.MessageSlot.Next));
				return true;
		}
		switch (keyData ^ Keys.Control)
		{
			case Keys.F:
				AppController.Events.Raise(AppEventKeys.Loaded, this);
				return true;
			case Keys.H:
				AppController.OpenFileDialogAndLoad();
				return true;
			case Keys.N:
				// Ctrl+N sends an empty message collection through the store's broker. The toolbar
				// New button sends a collection with one empty message instead.
				MessageStore.Broker.Raise(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(new MessageCollection((IEnumerable<IMessage>)null, @"", 0)));
				return true;
			case Keys.O:
				AppController.Events.Raise(AppEventKeys.FlagEvent, this, new FlagEventArgs());
				return true;
			case Keys.S:
				AppController.Events.Raise(AppEventKeys.Imported, this);
				return true;
			case Keys.W:
				AppController.Events.Raise(AppEventKeys.Started, this);
				return true;
		}
		// F1 raises a path event with the empty path.
		if (keyData == Keys.F1)
		{
			AppController.Events.Raise(AppEventKeys.PathMessageRaised, this, new PathMessageEventArgs(ZensaLor.Core.Hl7.HL7Path.Empty));
			return true;
		}
		// F11 toggles the menu strip when there is one but does not consume the key, so the base
		// class still sees it.
		if (keyData == Keys.F11 && MainMenuStrip != null)
		{
			MainMenuStrip.Visible = !MainMenuStrip.Visible;
		}

		return base.ProcessCmdKey(ref msg, keyData);
	}

	/// <summary>
	/// Accepts the drag only for file lists or the custom profile format; any other data keeps the
	/// default effect, which refuses the drop.
	/// </summary>
	void HandleDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
	{
		bool fileDrop = e.Data.GetDataPresent(DataFormats.FileDrop);

		if (fileDrop)
		{
			e.Effect = DragDropEffects.All;
			return;
		}
		if (e.Data.GetDataPresent(@"ProfileFile"))
		{
			e.Effect = DragDropEffects.All;
		}
	}

	/// <summary>
	/// Dropped files are loaded in prompt mode. Tree-node payloads open only when the node's tag is
	/// a FileDropTarget; anything else is ignored.
	/// </summary>
	private void HandleDragDrop(object sender, System.Windows.Forms.DragEventArgs e)
	{
		bool fileDrop = e.Data.GetDataPresent(DataFormats.FileDrop);
		if (fileDrop)
		{
			_loader.LoadFiles((string[])e.Data.GetData(DataFormats.FileDrop), true, LoadFileMode.Prompt);
			return;
		}
		bool flag2 = e.Data.GetDataPresent(typeof(DragPayload));
		if (flag2)
		{
			var file = e.Data.GetData(typeof(DragPayload)) as DragPayload;
			var ctag = file != null ? file.TreeNode.Tag : null;
			var slate = ctag as FileDropTarget;
			if (slate != null)
			{
				slate.OpenFile();
			}
		}
	}

	/// <summary>
	/// Rebuilds the recent-files menu each time it opens, so it always reflects the loader's
	/// current list. The first entry raises the flag event, and a hidden entry raises the flagged
	/// variant. Failures are logged and leave whatever items were already added.
	/// </summary>
	void RecentFileDropDown_BeforePopup(object sender, CancelEventArgs e)
	{
		try
		{
			RecentFileDropDown.ItemLinks.Clear();
			var clear = new BarSubItem
			{
				Caption = @"&Clear",
				AllowDrawArrow = DefaultBoolean.False,
				AllowRightClickInMenu = false,
				Glyph = ZensaLor.Properties.Resources.Article_16x16
			};

			clear.ItemClick += OpenItem_ItemClick;

			RecentFileDropDown.ItemLinks.Add(clear).KeyTip = @"";
			var open = new BarSubItem()
			{
				Caption = @"&Open",
				AllowDrawArrow = DefaultBoolean.False,
				AllowRightClickInMenu = false,
				Glyph = ZensaLor.Properties.Resources.MessageFraming,
				Visibility = BarItemVisibility.Never
			};
			open.ItemClick += OpenFlaggedItem_ItemClick;
			RecentFileDropDown.ItemLinks.Add(open).KeyTip = @"o";

			Image glyph = ZensaLor.Properties.Resources.Insert_File_16x16;
			bool flag = true;
			int count = 0;
			foreach (string each in _loader.RecentFiles.GetFiles())
			{
				// Long paths are shortened to 120 characters for the caption; the full path is
				// kept in the tag and in the closure.
				string text = RecentFileList.ConvertMaxLength(each, 120);
				var menuItemFile = new BarSubItem
				{
					Caption = text,
					AllowDrawArrow = DefaultBoolean.False,
					AllowRightClickInMenu = false,
					Glyph = glyph,
					Tag = new RecentFileTag(each)
				};
				BarItemLink item = RecentFileDropDown.ItemLinks.Add(menuItemFile);
				// Key tips run A, B, C... from character code 65: the first file gets "A" and the
				// third gets "C".
				item.KeyTip = ((char)(65 + count++)).ToString();
				// Only the first file link starts a group, which draws a separator between the
				// fixed entries and the file list.
				if (flag)
				{
					flag = false;
					item.BeginGroup = true;
				}
				// Each handler uses its own path, because the foreach variable is a new variable
				// on each pass.
				menuItemFile.ItemClick += delegate(object o, ItemClickEventArgs j)
				{
					RecentFileDropDown.HidePopup();
					_loader.LoadFile(each, true, LoadFileMode.Prompt);
				};
			}
			if (RecentFileDropDown.ItemLinks.Count == 0)
			{
				RecentFileDropDown.ItemLinks.Add(new BarStaticItem
				{
					Caption = @"Empty"
				});
			}
		}
		catch (Exception ex)
		{
			LOG.Log(LogLevel.Error, @"Couldn't add recently opened file to list! Reason:\r\n{0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}

	}
	/// <summary>
	/// Same rebuild as the recent-files menu, but its first entry opens the file dialog and a
	/// chosen file is loaded through LoadFilePath instead of LoadFile.
	/// </summary>
	void RecentFileDropDown2_BeforePopup(object sender, CancelEventArgs e)
	{
		try
		{
			RecentFileDropDown2.ItemLinks.Clear();
			var clear = new BarSubItem
			{
				Caption = @"&Clear",
				AllowDrawArrow = DefaultBoolean.False,
				AllowRightClickInMenu = false,
				Glyph = ZensaLor.Properties.Resources.AddHeader_16x16
			};

			clear.ItemClick += BrowseItem_ItemClick;

			RecentFileDropDown2.ItemLinks.Add(clear).KeyTip = @"";

			Image glyph = ZensaLor.Properties.Resources.Insert_File_16x16;
			bool flag = true;
			int count = 0;
			foreach (string each in _loader.RecentFiles.GetFiles())
			{
				string text = RecentFileList.ConvertMaxLength(each, 120);
				var menuItemFile = new BarSubItem
				{
					Caption = text,
					AllowDrawArrow = DefaultBoolean.False,
					AllowRightClickInMenu = false,
					Glyph = glyph,
					Tag = new RecentFileTag(each)
				};
				BarItemLink item = RecentFileDropDown2.ItemLinks.Add(menuItemFile);
				item.KeyTip = ((char)(65 + count++)).ToString();
				if (flag)
				{
					flag = false;
					item.BeginGroup = true;
				}
				menuItemFile.ItemClick += delegate(object o, ItemClickEventArgs j)
				{
					RecentFileDropDown2.HidePopup();
					_loader.LoadFilePath(each);
				};
			}
			if (RecentFileDropDown2.ItemLinks.Count == 0)
			{
				RecentFileDropDown2.ItemLinks.Add(new BarStaticItem
				{
					Caption = @"Empty"
				});
			}
		}
		catch (Exception ex)
		{
			LOG.Log(LogLevel.Error, @"Couldn't add recently opened file to list! Reason:\r\n{0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}

	}

	/// <summary>
	/// Mirrors a status event in the status bar. The caption is cleared for the End event, and any
	/// running timer is stopped before it may be re-armed.
	/// </summary>
	public void OnStatusChanged(object sender, StatusEventArgs e)
	{
		try
		{
			if (IsClosing)
				return;

			var tag = e == StatusEventArgs.End;

			_timer.Enabled = false;
			if (!string.IsNullOrEmpty(e.Message))
			{
				// The timer is armed only for a non-empty message with a finite positive timeout
				// at 0% or 100% that is not End. Example: a 5-second timeout sets Interval to 5000
				// ms.
				if (e.TimeoutInSeconds > 0 && e.TimeoutInSeconds != int.MaxValue)
				{
					if (e.PercentComplete == 0 || e.PercentComplete == 100)
					{
						if (!tag)
						{
							_timer.Interval = e.TimeoutInSeconds * 1000;
							_timer.Enabled = true;
						}
					}
				}
			}
			barStatus.Caption = !tag ? e.Message ?? string.Empty : string.Empty;

			// A pending cancel is passed back to the sender through the event arguments, then
			// cleared so it is reported once.
			if (_isCancelling)
			{
				e.StopRequested = true;
				_isCancelling = false;
			}

			// The progress bar and cancel button show only for progress strictly between 0 and 100
			// with no stop and no End. Example: 42 shows the bar at 42, while 0 or 100 hides both
			// and resets the value to 0.
			if (e.StopRequested || e.PercentComplete >= 100 || !(e.PercentComplete > 0) || tag)
			{
				_isCancelling = false;
				barProgress.EditValue = 0;
				barProgress.Visibility = BarItemVisibility.Never;
				barCancel.Visibility = BarItemVisibility.Never;
			}

			else
			{
				barProgress.Visibility = BarItemVisibility.Always;
				barCancel.Visibility = BarItemVisibility.Always;
				barProgress.EditValue = e.PercentComplete;
			}

		}
		catch (Exception ex)
		{
			LOG.Log(LogLevel.Error, @"Couldn't handle status event! Reason:\r\n{0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}

	}

	void Event_PressentateMessageBox(object sender, KeyValueEventArgs e)
	{
		MessageDialog.Show(this, e.Key, e.Value, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>
	/// Sets Confirmed only when the user presses OK; Cancel or closing the dialog leaves it false.
	/// </summary>
	private void Event_IsPresentQuestionMessageBox(object sender, ConfirmEventArgs e)
	{
		e.Confirmed = DialogResult.OK == MessageDialog.Show(this, e.Title, e.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
	}
	/// <summary>
	/// Builds the title from the product name and the major and minor version, then adds " \ " and
	/// the title of the active view's messages when there are any.
	/// </summary>
	internal void UpdateTitle()
	{
		var stringBuilder = new StringBuilder();
		stringBuilder.AppendFormat(@"{0} - {1}.{2}", Application.ProductName, EntityHelper.Version.Major, EntityHelper.Version.Minor);
		ActiveContext activeView = _loader.ActiveView;
		if ((activeView == null ? null : activeView.Messages) != null)
		{
			stringBuilder.AppendFormat(@" \ ", new object[0]);
			stringBuilder.Append(activeView.Messages.Title);
		}
		Text = stringBuilder.ToString();
	}

	/// <summary>
	/// Does nothing if another handler has already cancelled the close. Otherwise it saves state,
	/// releases the loader's resources, hides the form and closes every docked view before calling
	/// the base class.
	/// </summary>
	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		try
		{
			if (e.Cancel)
			{
				return;
			}
			_timer.Enabled = false;
			IsClosing = true;

			// Normal windows save their current bounds, minimized ones their restore bounds; a
			// maximized window leaves the stored bounds unchanged.
			if (WindowState == FormWindowState.Normal)
			{
				Preferences.DesktopBounds = DesktopBounds;
			}
			else if (WindowState == FormWindowState.Minimized)
			{
				Preferences.DesktopBounds = RestoreBounds;
			}

			Preferences.ApplicationKey = LicenseChecker.Registration.RegistrationKey;
			// Saves the quick-access toolbar layout under the file that matches its current
			// location.
			ribbonControl1_QatLocationChanged(ribbonControl1.Toolbar, ribbonControl1.ToolbarLocation != RibbonQuickAccessToolbarLocation.Below);

			_loader.DisposeResources();

			Hide();

			var cancel_args = new CancelEventArgs();
			// Works on a copy because closing content removes it from the panel's collection. Each
			// view is detached from the panel before Close, and one failing view is logged without
			// stopping the others.
			foreach (var drawContent in dockPanel.Contents.ToList())
			{
				try
				{
					var v_drawContent = drawContent as DockableView;
					if (v_drawContent != null)
						v_drawContent.HandleClosing(cancel_args, false);
					drawContent.DockHandler.DockPanel = null;
					drawContent.DockHandler.Close();
				}
				catch (Exception ex)
				{
					LOG.Debug(@"an error occurred while trying to close, reason: {0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
				}
			}

			base.OnFormClosing(e);
		}
		catch (Exception ex)
		{
			LOG.Debug(@"Failed to close application! Reason:\r\n{0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}
	}

	/// <summary>
	/// The toggle chooses only the label, Selection or Caret; both show the same offset. N0 adds
	/// group separators, so 1234567 shows as "1,234,567" in an English culture.
	/// </summary>
	private void UpdateStatus()
	{
		barPosition.Caption = (bool)barSelectionToggle.EditValue
			? string.Format(@"Position: {0:N0} Selection:{1:N0} Size:{2:N0}", _position, _currentSelectionStart, _size)
			: string.Format(@"Position: {0:N0} Caret:{1:N0} Size:{2:N0}", _position, _currentSelectionStart, _size);
	}

	/// <summary>
	/// The dialog is created on the first call and reused, so later calls keep the first call's
	/// versions. The status bar button is always shown; the modal dialog appears only when notify
	/// is set and the form is not disposed or disposing.
	/// </summary>
	public void ShowUpdatePrompt(Version version, Version mnt, bool notify)
	{
		if (_updateDialog == null)
		{
			_updateDialog = new UpdateDialog(version, mnt);
		}
		barUpdateAvailable.Visibility = BarItemVisibility.Always;
		if (notify)
		{
			if (!IsDisposed)
			{
				if (!Disposing)
				{
					_updateDialog.ShowDialog(this);
				}
			}
		}
	}

	/// <summary>
	/// Handles WM_COPYDATA carrying a JSON array of strings as startup options. On success the
	/// process main window is minimized and then restored, and the message skips the base handler.
	/// Empty data or a parse failure falls through to the base handler, whose own exceptions are
	/// logged.
	/// </summary>
	protected override void WndProc(ref System.Windows.Forms.Message m)
	{
		if (m.Msg == MessageHelper.WM_COPYDATA)
		{
			try
			{
				string data = MessageHelper.GetStringData1(m);
				if (!string.IsNullOrEmpty(data))
				{
					var options = new ZensaLorOptions(JsonConvert.DeserializeObject<List<string>>(data));
					_loader.LoadStartupOptions(options);
					IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
					ShowWindowAsync(handle, SW_SHOWMINIMIZED);
					ShowWindowAsync(handle, SW_RESTORE);
					return;
				}
			}
			catch (Exception ex)
			{
				LOG.Error(string.Format(StringResolver.LookupString(121404), ex));
			}
		}
		try
		{
			base.WndProc(ref m);
		}
		catch (Exception ex)
		{
			LOG.Error(StringResolver.LookupString(121371), m, ex);
		}
	}

	/// <summary>
	/// The chosen font is stored in the editor settings only on OK; that change then triggers a
	/// save through HandleEditorSettingsChanged.
	/// </summary>
	private void ShowFontDialog()
	{
		using (var fontForm = new FontForm(MessageStore, _editorSettings))
		{
			fontForm.SelectedFont = _editorSettings.Font;
			if (fontForm.ShowDialog(this) == DialogResult.OK)
			{
				_editorSettings.Font = fontForm.SelectedFont;
			}
		}
	}

	/// <summary>
	/// A link counts as enabled only when its item may be visible at run time and the link itself
	/// is visible.
	/// </summary>
	private bool IsButtonEnabled(BarItemLink barButtonItemLink)
	{
		if (barButtonItemLink.Item.Visibility == BarItemVisibility.Always || barButtonItemLink.Item.Visibility == BarItemVisibility.OnlyInRuntime)
			return barButtonItemLink.Visible;
		return false;
	}

	/// <summary>
	/// Hides every ribbon group whose links are all disabled by IsButtonEnabled and shows the rest.
	/// Groups tagged "optional" keep their current visibility.
	/// </summary>
	private void UpdateRibbon()
	{
		foreach (RibbonPage ribbonPage in ribbonControl1.Pages)
		{
			foreach (RibbonPageGroup ribbonPageGroup in ribbonPage.Groups)
			{
				if (!object.Equals(ribbonPageGroup.Tag, @"optional"))
				{
					bool flag = false;
					foreach (BarItemLink item in ribbonPageGroup.ItemLinks)
					{
						if (IsButtonEnabled(item))
						{
							flag = true;
							break;
						}
					}
					ribbonPageGroup.Visible = flag;
				}
			}
		}
	}

	/// <summary>
	/// Shell execution lets the same call open a web address, a document or a program; failures are
	/// logged with the path.
	/// </summary>
	public static void OpenFile(string path)
	{
		try
		{
			var startInfo = new ProcessStartInfo { FileName = path, UseShellExecute = true };
			var process = new Process { StartInfo = startInfo };
			process.Start();
		}
		catch (Exception ex)
		{
			LOG.Error(StringResolver.LookupString(121797), path, ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}
	}

	internal List<HideOnCloseDockContent> ViewList
	{
		get
		{
			return _views;
		}
	}

	/// <summary>
	/// Appends one check item per view to the windows menu, checked when the view is visible. When
	/// every view is hidden, all of them are shown first, so the menu never lists only hidden
	/// views. The first registered view is shown at the end.
	/// </summary>
	internal void RebuildViewMenu(bool showAll)
	{
		if (!showAll)
		{
			showAll = _views.All(v => v.IsHidden);
		}
		foreach (HideOnCloseDockContent view in _views)
		{
			try
			{
				if (showAll)
				{
					view.ShowView();
				}
				// The cast requires each view to be a DockableView; a view that is not is logged
				// and gets no menu item.
				var item = new BarCheckItem
				{
					Caption = view.Text,
					Glyph = ((DockableView)view).TabIcon,
					CloseSubMenuOnClick = false,
					Checked = !view.IsHidden
				};
				popupWindows.AddItem(item);
				// The check state has already flipped when the click arrives, so Checked shows the
				// view and unchecked hides it.
				item.ItemClick += (sender, args) =>
				{
					if (item.Checked)
					{
						view.ShowView();
						return;
					}
					view.Hide();
				};
			}
			catch (Exception ex)
			{
				LOG.Log(LogLevel.Error, StringResolver.LookupString(121767), view.Name, ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
			}
		}
		_views.First().ShowView();
	}

	/// <summary>
	/// A factory that throws is logged and adds no view, so later views keep their relative order.
	/// </summary>
	internal void AddView(Func<HideOnCloseDockContent> factory)
	{
		try
		{
			HideOnCloseDockContent view = factory();
			_views.Add(view);
		}
		catch (Exception ex)
		{
			LOG.Log(LogLevel.Error, StringResolver.LookupString(121776), ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false));
		}
	}

	/// <summary>
	/// Fills the font gallery on the first drop-down only, while its single group is still empty.
	/// </summary>
	private void GalleryDropDown_BeforePopup(object sender, CancelEventArgs e)
	{
		if (galleryDropDownFonts.Gallery.Groups[0].Items.Count == 0)
		{
			GetSkins();
		}
	}

	/// <summary>
	/// Wraps the fill in BeginUpdate and EndUpdate so the gallery redraws once; the finally block
	/// keeps updates balanced even if the fill throws.
	/// </summary>
	private void GetSkins()
	{
		galleryDropDownFonts.Gallery.BeginUpdate();
		try
		{
			UpdateGroup(galleryDropDownFonts.Gallery.Groups[0], null);
		}
		finally
		{
			galleryDropDownFonts.Gallery.EndUpdate();
		}
		barFontSize.EditValue = 8;
	}

	/// <summary>
	/// Adds one item per installed family that supports a regular style, each with a 40x40 preview
	/// drawn at size 16. Symbol fonts keep their preview but carry the default UI family at 9
	/// points as their tag, and a family whose font cannot be created is skipped. The optional
	/// second group receives the same items.
	/// </summary>
	private void UpdateGroup(GalleryItemGroup g, GalleryItemGroup imageGroup = null)
	{
		FontFamily[] fontFamily = System.Drawing.FontFamily.Families;
		for (int i = 0; i < fontFamily.Length; i++)
		{
			if (System.Drawing.FontFamily.Families[i].IsStyleAvailable(System.Drawing.FontStyle.Regular))
			{
				var itemText = fontFamily[i].Name;
				var itemFont = new GalleryItem()
				{
					Caption = itemText,
					Image = CreateItemImage(40, 40, itemText, 16),
					Description = itemText,
					Hint = itemText
				};
				itemFont.HoverImage = itemFont.Image;
				try
				{
					itemFont.Tag = new Font(itemText, 9.0F);
					if (ControlUtils.IsSymbolFont((Font)itemFont.Tag))
					{
						itemFont.Tag = new Font(AppearanceObject.DefaultFont.FontFamily, 9.0F);
						itemFont.Description += " (symbols)";
					}
				}
				catch { continue; }
				g.Items.Add(itemFont);
				if (imageGroup != null)
				{
					imageGroup.Items.Add(itemFont);
				}
			}
		}
	}

	/// <summary>
	/// Draws "AaBbCc" centered in black on white. Any drawing failure is swallowed and returns the
	/// bitmap as it stands, so a bad font never stops the gallery fill.
	/// </summary>
	private Image CreateItemImage(int width, int height, string fontName, int fontSize)
	{
		var rectangle = new Rectangle(0, 0, width, height);
		Image itemImage = new Bitmap(width, height);
		try
		{
			using (var font = new Font(fontName, fontSize))
			{
				Graphics graphics = Graphics.FromImage(itemImage);
				graphics.FillRectangle(Brushes.White, rectangle);
				using (var format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					graphics.DrawString(@"AaBbCc", font, Brushes.Black, rectangle, format);
					graphics.Dispose();
				}
			}
		}
		catch
		{
		}
		return itemImage;

	}

	/// <summary>
	/// Filters the skin gallery each time it opens: captions containing "combined" or "metro", in
	/// any case, are dropped, and the default skin is renamed and given the application image. The
	/// i-th item is paired with the i-th registered skin, so this relies on both lists being in the
	/// same order.
	/// </summary>
	void galleryDropDownSkins_GalleryInitDropDownGallery(object sender, InplaceGalleryEventArgs e) //DropDownGallery initializing
	{
		e.PopupGallery.BeginUpdate();
		try
		{
			SkinContainerCollection st = SkinManager.Default.Skins;
			GalleryItemGroup g = e.PopupGallery.Groups[0];
			List<GalleryItem> elements = new List<GalleryItem>();
			for (int i = 0; i < g.Items.Count; i++)
			{
				SkinContainer cnt = st[i];
				GalleryItem item = g.Items[i];
				if (item.Caption.IndexOf(@"combined", StringComparison.OrdinalIgnoreCase) < 0
					&& item.Caption.IndexOf(@"metro", StringComparison.OrdinalIgnoreCase) < 0)
				{
					if (string.Compare(DEFAULT_LOOK_AND_FEEL, cnt.SkinName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						item.Caption = @"ZensaLor";
						item.Description = @"The official ZensaLor look & feel.";
						item.Image = ZensaLor.Properties.Resources.spyguy;
					}

					elements.Add(item);
				}
			}
			g.Items.Clear();
			g.Items.AddRange(elements.ToArray());
		}

		finally
		{
			e.PopupGallery.EndUpdate();
		}
	}

	/// <summary>
	///
	/// 	Defines the default look and feel gallery background colors.
	/// </summary>
	private void DefineDefaultLookAndFeelGalleryBackgroundColors()
	{
		// Clears the ribbon application button's skin image and color and sets a 44x42 minimum
		// size; the custom toggle and progress images apply only while the default skin is active.
		Skin skin = RibbonSkins.GetSkin(UserLookAndFeel.Default);
		SkinElement formApplicationButton = skin[RibbonSkins.SkinFormApplicationButton];
		formApplicationButton.Image.SetImage(null, Color.Empty);
		formApplicationButton.Color.BackColor = Color.Empty;
		formApplicationButton.Size.MinSize = new Size(44, 42);

		if (defaultLookAndFeel1.LookAndFeel.ActiveLookAndFeel != null && (string.Compare(defaultLookAndFeel1.LookAndFeel.ActiveLookAndFeel.SkinName, DEFAULT_LOOK_AND_FEEL, StringComparison.OrdinalIgnoreCase) == 0))
		{
			Skin skin2 = EditorsSkins.GetSkin(defaultLookAndFeel1.LookAndFeel.ActiveLookAndFeel);
			SkinElement toggleSwitch = skin2[EditorsSkins.SkinToggleSwitch];
			toggleSwitch.Image.SetImage(ZensaLor.Properties.Resources.toggleswitch, Color.Empty);

			toggleSwitch = skin2[EditorsSkins.SkinProgressChunk];
			toggleSwitch.Image.SetImage(ZensaLor.Properties.Resources.progresschunk, Color.Empty);
		}

	}

	/// <summary>
	/// Errors from the data-folder preparation are shown to the user in a dialog rather than
	/// logged.
	/// </summary>
	private void PrepareDataFolder_ItemClick(object sender, ItemClickEventArgs e)
	{
		try
		{
			MainForm.PrepareDataFolder();
		}
		catch (Exception ex)
		{
			MessageDialog.Show(this, string.Format(@"Error checking version: {0}", ZensaLor.Core.ExtensionMethods.GetExceptionChain(ex, false)), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Disposes the designer components container before the base form disposal.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the ribbon pages, groups, menus, status bar and dock panel, with captions and
	/// tooltips taken from string lookups. Drag events are wired on both the dock panel and the
	/// form, so drops land in the same handlers wherever they occur. Each BeginInit is paired with
	/// EndInit, and layout stays suspended until all controls are added.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		var superToolTip1 = new SuperToolTip();
		var toolTipTitleItem1 = new ToolTipTitleItem();
		var toolTipItem1 = new ToolTipItem();
		var superToolTip2 = new SuperToolTip();
		var toolTipTitleItem2 = new ToolTipTitleItem();
		var toolTipItem2 = new ToolTipItem();
		var superToolTip3 = new SuperToolTip();
		var toolTipTitleItem3 = new ToolTipTitleItem();
		var toolTipItem3 = new ToolTipItem();
		var resources = new ComponentResourceManager(typeof(MainForm2));
		var superToolTip4 = new SuperToolTip();
		var toolTipTitleItem4 = new ToolTipTitleItem();
		var toolTipItem4 = new ToolTipItem();
		var toolTipSeparatorItem1 = new ToolTipSeparatorItem();
		var toolTipTitleItem5 = new ToolTipTitleItem();
		var superToolTip5 = new SuperToolTip();
		var toolTipTitleItem6 = new ToolTipTitleItem();
		var toolTipItem5 = new ToolTipItem();
		var superToolTip6 = new SuperToolTip();
		var toolTipTitleItem7 = new ToolTipTitleItem();
		var toolTipItem6 = new ToolTipItem();
		var superToolTip7 = new SuperToolTip();
		var toolTipTitleItem8 = new ToolTipTitleItem();
		var toolTipItem7 = new ToolTipItem();
		var toolTipSeparatorItem2 = new ToolTipSeparatorItem();
		var toolTipTitleItem9 = new ToolTipTitleItem();
		var superToolTip8 = new SuperToolTip();
		var toolTipTitleItem10 = new ToolTipTitleItem();
		var toolTipItem8 = new ToolTipItem();
		var superToolTip9 = new SuperToolTip();
		var toolTipTitleItem11 = new ToolTipTitleItem();
		var toolTipItem9 = new ToolTipItem();
		var toolTipSeparatorItem3 = new ToolTipSeparatorItem();
		var toolTipTitleItem12 = new ToolTipTitleItem();
		var superToolTip10 = new SuperToolTip();
		var toolTipTitleItem13 = new ToolTipTitleItem();
		var toolTipItem10 = new ToolTipItem();
		var toolTipSeparatorItem4 = new ToolTipSeparatorItem();
		var toolTipTitleItem14 = new ToolTipTitleItem();
		var superToolTip11 = new SuperToolTip();
		var toolTipTitleItem15 = new ToolTipTitleItem();
		var toolTipItem11 = new ToolTipItem();
		var toolTipSeparatorItem5 = new ToolTipSeparatorItem();
		var toolTipTitleItem16 = new ToolTipTitleItem();
		var superToolTip12 = new SuperToolTip();
		var toolTipTitleItem17 = new ToolTipTitleItem();
		var toolTipItem12 = new ToolTipItem();
		var galleryItemGroup1 = new GalleryItemGroup();
		var superToolTip13 = new SuperToolTip();
		var toolTipTitleItem18 = new ToolTipTitleItem();
		var toolTipItem13 = new ToolTipItem();
		var superToolTip14 = new SuperToolTip();
		var toolTipTitleItem19 = new ToolTipTitleItem();
		var toolTipItem14 = new ToolTipItem();
		var superToolTip15 = new SuperToolTip();
		var toolTipTitleItem20 = new ToolTipTitleItem();
		var toolTipItem15 = new ToolTipItem();
		var superToolTip16 = new SuperToolTip();
		var toolTipTitleItem21 = new ToolTipTitleItem();
		var toolTipItem16 = new ToolTipItem();
		var superToolTip17 = new SuperToolTip();
		var toolTipTitleItem22 = new ToolTipTitleItem();
		var toolTipItem17 = new ToolTipItem();
		var superToolTip18 = new SuperToolTip();
		var toolTipTitleItem23 = new ToolTipTitleItem();
		var toolTipItem18 = new ToolTipItem();
		var toolTipTitleItem24 = new ToolTipTitleItem();
		var superToolTip19 = new SuperToolTip();
		var toolTipTitleItem25 = new ToolTipTitleItem();
		var toolTipItem19 = new ToolTipItem();
		var superToolTip20 = new SuperToolTip();
		var toolTipTitleItem26 = new ToolTipTitleItem();
		var toolTipItem20 = new ToolTipItem();
		var superToolTip21 = new SuperToolTip();
		var toolTipTitleItem27 = new ToolTipTitleItem();
		var toolTipItem21 = new ToolTipItem();
		var superToolTip22 = new SuperToolTip();
		var toolTipTitleItem28 = new ToolTipTitleItem();
		var toolTipItem22 = new ToolTipItem();
		var superToolTip23 = new SuperToolTip();
		var toolTipTitleItem29 = new ToolTipTitleItem();
		var toolTipItem23 = new ToolTipItem();
		var superToolTip24 = new SuperToolTip();
		var toolTipTitleItem30 = new ToolTipTitleItem();
		var toolTipItem24 = new ToolTipItem();
		var superToolTip25 = new SuperToolTip();
		var toolTipTitleItem31 = new ToolTipTitleItem();
		var toolTipItem25 = new ToolTipItem();
		var superToolTip26 = new SuperToolTip();
		var toolTipTitleItem32 = new ToolTipTitleItem();
		var toolTipItem26 = new ToolTipItem();
		var superToolTip27 = new SuperToolTip();
		var toolTipTitleItem33 = new ToolTipTitleItem();
		var toolTipItem27 = new ToolTipItem();
		var superToolTip28 = new SuperToolTip();
		var toolTipTitleItem34 = new ToolTipTitleItem();
		var toolTipItem28 = new ToolTipItem();
		var toolTipTitleItem35 = new ToolTipTitleItem();
		var superToolTip29 = new SuperToolTip();
		var toolTipTitleItem36 = new ToolTipTitleItem();
		var toolTipItem29 = new ToolTipItem();
		var superToolTip30 = new SuperToolTip();
		var toolTipTitleItem37 = new ToolTipTitleItem();
		var toolTipItem30 = new ToolTipItem();
		var superToolTip31 = new SuperToolTip();
		var toolTipTitleItem38 = new ToolTipTitleItem();
		var toolTipItem31 = new ToolTipItem();
		var toolTipTitleItem39 = new ToolTipTitleItem();
		var superToolTip32 = new SuperToolTip();
		var toolTipTitleItem40 = new ToolTipTitleItem();
		var toolTipItem32 = new ToolTipItem();
		ribbonMiniToolbar1 = new RibbonMiniToolbar(components);
		ribbonPageGroup1 = new RibbonPageGroup();
		ribbonPage1 = new RibbonPage();
		ribbonControl1 = new RibbonControl();
		popupHelp = new PopupMenu(components);
		barLicense = new BarButtonItem();
		barWebsite = new BarButtonItem();
		barSourceCode = new BarButtonItem();
		barInstall = new BarButtonItem();
		barReportBug = new BarButtonItem();
		barAbout = new BarButtonItem();
		barSelectionToggle = new BarEditItem();
		repositoryItemToggleSwitch1 = new RepositoryItemToggleSwitch();
		barStatus = new BarStaticItem();
		barUpdateAvailable = new BarButtonItem();
		barCancel = new BarButtonItem();
		barProgress = new BarEditItem();
		repositoryItemProgressBar1 = new RepositoryItemProgressBar();
		barPosition = new BarButtonItem();
		popupPosition = new PopupMenu(components);
		barOpen = new BarButtonItem();
		RecentFileDropDown = new PopupMenu(components);
		barNew = new BarButtonItem();
		barLoadFrom = new BarButtonItem();
		barBrowse = new BarButtonItem();
		RecentFileDropDown2 = new PopupMenu(components);
		barInbox = new BarButtonItem();
		barFontSize = new BarEditItem();
		repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
		barFont = new BarButtonItem();
		galleryDropDownFonts = new GalleryDropDown(components);
		barHelpMenu = new BarButtonItem();
		barWordWrap = new BarToggleSwitchItem();
		barShowWhitespace = new BarToggleSwitchItem();
		barLineNumbers = new BarToggleSwitchItem();
		barOptions = new BarSubItem();
		barPassword = new BarButtonItem();
		barTooltips = new BarToggleSwitchItem();
		barSortUp = new BarToggleSwitchItem();
		barAdvanced = new BarSubItem();
		barTimeline = new BarToggleSwitchItem();
		barDeleteComments = new BarToggleSwitchItem();
		barDeleteFooter = new BarToggleSwitchItem();
		barNewTab = new BarToggleSwitchItem();
		barFolderPanel = new BarToggleSwitchItem();
		barTreeView = new BarToggleSwitchItem();
		barMessageFraming = new BarToggleSwitchItem();
		barDebug = new BarToggleSwitchItem();
		barColorScheme = new BarToggleSwitchItem();
		barShadow = new BarToggleSwitchItem();
		skinGalleryItem = new SkinRibbonGalleryBarItem();
		barGroupFields = new BarButtonItem();
		barPrepareDataFolder = new BarButtonItem();
		barWindows = new BarButtonItem();
		popupWindows = new PopupMenu(components);
		pageHome = new RibbonPage();
		groupFile = new RibbonPageGroup();
		groupInbox = new RibbonPageGroup();
		groupSettings = new RibbonPageGroup();
		groupHelp = new RibbonPageGroup();
		pageOptions = new RibbonPage();
		groupOptionsFile = new RibbonPageGroup();
		groupWindows = new RibbonPageGroup();
		groupOptionsSettings = new RibbonPageGroup();
		ribbonStatusBar1 = new RibbonStatusBar();
		defaultToolTipController1 = new DefaultToolTipController(components);
		dockPanel = new DockPanel();
		defaultLookAndFeel1 = new DefaultLookAndFeel(components);
		barButtonItem1 = new BarButtonItem();
		barToggleSwitchItem1 = new BarToggleSwitchItem();
		((ISupportInitialize)ribbonControl1).BeginInit();
		((ISupportInitialize)popupHelp).BeginInit();
		((ISupportInitialize)repositoryItemToggleSwitch1).BeginInit();
		((ISupportInitialize)repositoryItemProgressBar1).BeginInit();
		((ISupportInitialize)popupPosition).BeginInit();
		((ISupportInitialize)RecentFileDropDown).BeginInit();
		((ISupportInitialize)RecentFileDropDown2).BeginInit();
		((ISupportInitialize)repositoryItemSpinEdit1).BeginInit();
		((ISupportInitialize)galleryDropDownFonts).BeginInit();
		((ISupportInitialize)popupWindows).BeginInit();
		SuspendLayout();
		// 
		// ribbonPageGroup1
		// 
		ribbonPageGroup1.Name = StringResolver.LookupString(31887);
		ribbonPageGroup1.Text = StringResolver.LookupString(31887);
		// 
		// ribbonPage1
		// 
		ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1 });
		ribbonPage1.Name = StringResolver.LookupString(31854);
		ribbonPage1.Text = StringResolver.LookupString(31854);
		// 
		// ribbonControl1
		// 
		ribbonControl1.ApplicationButtonDropDownControl = popupHelp;
		ribbonControl1.ApplicationIcon = ZensaLor.Properties.Resources.spyguy;
		ribbonControl1.AutoSizeItems = true;
		ribbonControl1.ExpandCollapseItem.AllowDrawArrow = false;
		ribbonControl1.ExpandCollapseItem.Id = 0;
		ribbonControl1.ExpandCollapseItem.MergeOrder = 2;
		ribbonControl1.Items.AddRange(new BarItem[] {
			ribbonControl1.ExpandCollapseItem,
			barSelectionToggle,
			barStatus,
			barUpdateAvailable,
			barCancel,
			barProgress,
			barPosition,
			barOpen,
			barNew,
			barLoadFrom,
			barBrowse,
			barInbox,
			barFontSize,
			barFont,
			barHelpMenu,
			barInstall,
			barSourceCode,
			barReportBug,
			barWebsite,
			barLicense,
			barAbout,
			barWordWrap,
			barShowWhitespace,
			barLineNumbers,
			barOptions,
			barAdvanced,
			barTimeline,
			barMessageFraming,
			barFolderPanel,
			barTreeView,
			barDebug,
			barPassword,
			barTooltips,
			barGroupFields,
			barSortUp,
			barNewTab,
			barWindows,
			barDeleteComments,
			barDeleteFooter,
			barPrepareDataFolder,
			skinGalleryItem,
			barColorScheme,
			barShadow});
		ribbonControl1.Location = new Point(0, 0);
		ribbonControl1.MaxItemId = 9;
		ribbonControl1.MdiMergeStyle = RibbonMdiMergeStyle.Always;
		ribbonControl1.Name = StringResolver.LookupString(22446);
		ribbonControl1.PageCategoryAlignment = RibbonPageCategoryAlignment.Right;
		ribbonControl1.PageHeaderItemLinks.Add(ribbonControl1.ExpandCollapseItem, true);
		ribbonControl1.PageHeaderItemLinks.Add(barHelpMenu);
		ribbonControl1.Pages.AddRange(new RibbonPage[] { pageHome, pageOptions });
		ribbonControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemToggleSwitch1, repositoryItemProgressBar1, repositoryItemSpinEdit1 });
		ribbonControl1.ShowApplicationButton = DefaultBoolean.True;
		ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
		ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.True;
		ribbonControl1.ShowQatLocationSelector = false;
		ribbonControl1.Size = new Size(926, 143);
		ribbonControl1.StatusBar = ribbonStatusBar1;
		ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Above;
		ribbonControl1.ToolTipController = defaultToolTipController1.DefaultController;
		ribbonControl1.TransparentEditors = true;
		// 
		// popupHelp
		// 
		popupHelp.ItemLinks.Add(barLicense);
		popupHelp.ItemLinks.Add(barWebsite, true, StringResolver.LookupString(121606));
		popupHelp.ItemLinks.Add(barSourceCode, StringResolver.LookupString(109749));
		popupHelp.ItemLinks.Add(barInstall);
		popupHelp.ItemLinks.Add(barReportBug, true);
		popupHelp.ItemLinks.Add(barAbout, StringResolver.LookupString(121604));
		popupHelp.Name = StringResolver.LookupString(121602);
		popupHelp.Ribbon = ribbonControl1;
		// 
		// barLicense
		// 
		barLicense.Caption = StringResolver.LookupString(44410);
		barLicense.Id = 15;
		barLicense.ImageOptions.Image = ZensaLor.Properties.Resources.Doc_Certificate_32x32;
		barLicense.Name = StringResolver.LookupString(26006);
		barLicense.RibbonStyle = RibbonItemStyles.Large;
		toolTipTitleItem1.Text = StringResolver.LookupString(44410);
		toolTipItem1.LeftIndent = 6;
		toolTipItem1.Text = StringResolver.LookupString(121610);
		superToolTip1.Items.Add(toolTipTitleItem1);
		superToolTip1.Items.Add(toolTipItem1);
		barLicense.SuperTip = superToolTip1;
		// 
		// barWebsite
		// 
		barWebsite.Caption = StringResolver.LookupString(122057);
		barWebsite.Id = 13;
		barWebsite.ImageOptions.Image = ZensaLor.Properties.Resources.Web_32x32;
		barWebsite.Name = StringResolver.LookupString(122077);
		// 
		// barSourceCode
		// 
		barSourceCode.Caption = StringResolver.LookupString(122031);
		barSourceCode.Id = 11;
		barSourceCode.ImageOptions.Image = ZensaLor.Properties.Resources.CSharp_32x32;
		barSourceCode.Name = StringResolver.LookupString(122042);
		// 
		// barInstall
		// 
		barInstall.Caption = StringResolver.LookupString(121992);
		barInstall.Id = 10;
		barInstall.ImageOptions.Image = ZensaLor.Properties.Resources.Setup_Install;
		barInstall.Name = StringResolver.LookupString(121957);
		// 
		// barReportBug
		// 
		barReportBug.Caption = StringResolver.LookupString(121960);
		barReportBug.Id = 12;
		barReportBug.ImageOptions.Image = ZensaLor.Properties.Resources.BugReport_32x32;
		barReportBug.Name = StringResolver.LookupString(121981);
		barReportBug.RibbonStyle = RibbonItemStyles.Large;
		toolTipTitleItem2.Text = StringResolver.LookupString(121920);
		toolTipItem2.LeftIndent = 6;
		toolTipItem2.Text = StringResolver.LookupString(121939);
		superToolTip2.Items.Add(toolTipTitleItem2);
		superToolTip2.Items.Add(toolTipItem2);
		barReportBug.SuperTip = superToolTip2;
		// 
		// barAbout
		// 
		barAbout.Caption = StringResolver.LookupString(31586);
		barAbout.Description = StringResolver.LookupString(31605);
		barAbout.Id = 16;
		barAbout.ImageOptions.Image = ZensaLor.Properties.Resources.info_32x32;
		barAbout.ImageOptions.LargeImage = ZensaLor.Properties.Resources.info_32x32;
		barAbout.Name = StringResolver.LookupString(122272);
		toolTipTitleItem3.Text = StringResolver.LookupString(31586);
		toolTipItem3.LeftIndent = 6;
		toolTipItem3.Text = StringResolver.LookupString(122289);
		superToolTip3.Items.Add(toolTipTitleItem3);
		superToolTip3.Items.Add(toolTipItem3);
		barAbout.SuperTip = superToolTip3;
		// 
		// barSelectionToggle
		// 
		barSelectionToggle.Caption = StringResolver.LookupString(122137);
		barSelectionToggle.Edit = repositoryItemToggleSwitch1;
		barSelectionToggle.EditHeight = 24;
		barSelectionToggle.EditValue = false;
		barSelectionToggle.EditWidth = 70;
		barSelectionToggle.Id = 26;
		barSelectionToggle.Name = StringResolver.LookupString(122605);
		// 
		// repositoryItemToggleSwitch1
		// 
		repositoryItemToggleSwitch1.AutoHeight = false;
		repositoryItemToggleSwitch1.Name = StringResolver.LookupString(122621);
		repositoryItemToggleSwitch1.OffText = StringResolver.LookupString(122577);
		repositoryItemToggleSwitch1.OnText = StringResolver.LookupString(122589);
		// 
		// barStatus
		// 
		barStatus.AutoSize = BarStaticItemSize.Spring;
		barStatus.Caption = StringResolver.LookupString(122586);
		barStatus.Id = 30;
		barStatus.Name = StringResolver.LookupString(122536);
		barStatus.TextAlignment = StringAlignment.Near;
		// 
		// barUpdateAvailable
		// 
		barUpdateAvailable.Id = 35;
		barUpdateAvailable.ImageOptions.Image = (Image)resources.GetObject(StringResolver.LookupString(122553));
		barUpdateAvailable.Name = StringResolver.LookupString(122470);
		// 
		// barCancel
		// 
		barCancel.ActAsDropDown = true;
		barCancel.Alignment = BarItemLinkAlignment.Right;
		barCancel.AllowDrawArrow = false;
		barCancel.DropDownEnabled = false;
		barCancel.Id = 37;
		barCancel.ImageOptions.Image = (Image)resources.GetObject(StringResolver.LookupString(122486));
		barCancel.ImageOptions.LargeImage = (Image)resources.GetObject(StringResolver.LookupString(122442));
		barCancel.Name = StringResolver.LookupString(122409);
		toolTipTitleItem4.Text = StringResolver.LookupString(122416);
		toolTipItem4.LeftIndent = 6;
		toolTipItem4.Text = StringResolver.LookupString(122377);
		toolTipTitleItem5.LeftIndent = 6;
		toolTipTitleItem5.Text = StringResolver.LookupString(122801);
		superToolTip4.Items.Add(toolTipTitleItem4);
		superToolTip4.Items.Add(toolTipItem4);
		superToolTip4.Items.Add(toolTipSeparatorItem1);
		superToolTip4.Items.Add(toolTipTitleItem5);
		barCancel.SuperTip = superToolTip4;
		// 
		// barProgress
		// 
		barProgress.Alignment = BarItemLinkAlignment.Right;
		barProgress.CategoryGuid = new Guid(StringResolver.LookupString(122769));
		barProgress.Edit = repositoryItemProgressBar1;
		barProgress.EditWidth = 300;
		barProgress.Id = 46;
		barProgress.ImageOptions.LargeImage = (Image)resources.GetObject(StringResolver.LookupString(122748));
		barProgress.Name = StringResolver.LookupString(122671);
		// 
		// repositoryItemProgressBar1
		// 
		repositoryItemProgressBar1.Name = StringResolver.LookupString(122682);
		repositoryItemProgressBar1.ProgressViewStyle = ProgressViewStyle.Broken;
		// 
		// barPosition
		// 
		barPosition.ActAsDropDown = true;
		barPosition.Alignment = BarItemLinkAlignment.Right;
		barPosition.ButtonStyle = BarButtonStyle.DropDown;
		barPosition.Caption = StringResolver.LookupString(122637);
		barPosition.DropDownControl = popupPosition;
		barPosition.Id = 47;
		barPosition.Name = StringResolver.LookupString(122633);
		toolTipTitleItem6.Text = StringResolver.LookupString(122650);
		toolTipItem5.LeftIndent = 6;
		superToolTip5.Items.Add(toolTipTitleItem6);
		superToolTip5.Items.Add(toolTipItem5);
		barPosition.SuperTip = superToolTip5;
		// 
		// popupPosition
		// 
		popupPosition.ItemLinks.Add(barSelectionToggle, StringResolver.LookupString(119026));
		popupPosition.Name = StringResolver.LookupString(119024);
		popupPosition.Ribbon = ribbonControl1;
		// 
		// barOpen
		// 
		barOpen.ButtonStyle = BarButtonStyle.DropDown;
		barOpen.Caption = StringResolver.LookupString(46569);
		barOpen.Description = StringResolver.LookupString(118991);
		barOpen.DropDownControl = RecentFileDropDown;
		toolTipTitleItem7.Text = StringResolver.LookupString(118994);
		toolTipItem6.LeftIndent = 6;
		toolTipItem6.Text = StringResolver.LookupString(118966);
		superToolTip6.Items.Add(toolTipTitleItem7);
		superToolTip6.Items.Add(toolTipItem6);
		barOpen.DropDownSuperTip = superToolTip6;
		barOpen.Hint = StringResolver.LookupString(118938);
		barOpen.Id = 1;
		barOpen.ImageOptions.Image = ZensaLor.Properties.Resources.Insert_File_32x32;
		barOpen.ItemShortcut = new BarShortcut(Keys.O | Keys.Control);
		barOpen.MergeOrder = -1;
		barOpen.Name = StringResolver.LookupString(118894);
		barOpen.RibbonStyle = RibbonItemStyles.All;
		barOpen.ShortcutKeyDisplayString = StringResolver.LookupString(118898);
		barOpen.ShowItemShortcut = DefaultBoolean.True;
		toolTipTitleItem8.Text = StringResolver.LookupString(118938);
		toolTipItem7.LeftIndent = 6;
		toolTipItem7.Text = StringResolver.LookupString(118907);
		toolTipTitleItem9.LeftIndent = 6;
		toolTipTitleItem9.Text = StringResolver.LookupString(119262);
		superToolTip7.Items.Add(toolTipTitleItem8);
		superToolTip7.Items.Add(toolTipItem7);
		superToolTip7.Items.Add(toolTipSeparatorItem2);
		superToolTip7.Items.Add(toolTipTitleItem9);
		barOpen.SuperTip = superToolTip7;
		// 
		// RecentFileDropDown
		// 
		RecentFileDropDown.MenuDrawMode = MenuDrawMode.LargeImagesText;
		RecentFileDropDown.Name = StringResolver.LookupString(119189);
		RecentFileDropDown.Ribbon = ribbonControl1;
		// 
		// barNew
		// 
		barNew.Caption = StringResolver.LookupString(57022);
		barNew.Id = 2;
		barNew.ImageOptions.Image = ZensaLor.Properties.Resources.New_16x16;
		barNew.ItemShortcut = new BarShortcut(Keys.N | Keys.Control);
		barNew.Name = StringResolver.LookupString(119142);
		toolTipTitleItem10.Text = StringResolver.LookupString(119151);
		toolTipItem8.LeftIndent = 6;
		toolTipItem8.Text = StringResolver.LookupString(119161);
		superToolTip8.Items.Add(toolTipTitleItem10);
		superToolTip8.Items.Add(toolTipItem8);
		barNew.SuperTip = superToolTip8;
		// 
		// barLoadFrom
		// 
		barLoadFrom.Caption = StringResolver.LookupString(119103);
		barLoadFrom.Id = 3;
		barLoadFrom.ImageOptions.Image = ZensaLor.Properties.Resources.loadfrom_16x16;
		barLoadFrom.ImageOptions.LargeImage = ZensaLor.Properties.Resources.loadfrom_32x32;
		barLoadFrom.Name = StringResolver.LookupString(119043);
		barLoadFrom.RibbonStyle = RibbonItemStyles.SmallWithText;
		toolTipTitleItem11.Text = StringResolver.LookupString(119061);
		toolTipItem9.LeftIndent = 6;
		toolTipItem9.Text = StringResolver.LookupString(119534);
		toolTipTitleItem12.LeftIndent = 6;
		toolTipTitleItem12.Text = StringResolver.LookupString(119366);
		superToolTip9.Items.Add(toolTipTitleItem11);
		superToolTip9.Items.Add(toolTipItem9);
		superToolTip9.Items.Add(toolTipSeparatorItem3);
		superToolTip9.Items.Add(toolTipTitleItem12);
		barLoadFrom.SuperTip = superToolTip9;
		// 
		// barBrowse
		// 
		barBrowse.ButtonStyle = BarButtonStyle.DropDown;
		barBrowse.Caption = StringResolver.LookupString(119331);
		barBrowse.DropDownControl = RecentFileDropDown2;
		barBrowse.Id = 4;
		barBrowse.ImageOptions.Image = ZensaLor.Properties.Resources.AddHeader_16x16;
		barBrowse.Name = StringResolver.LookupString(119338);
		toolTipTitleItem13.Text = StringResolver.LookupString(119359);
		toolTipItem10.LeftIndent = 6;
		toolTipItem10.Text = StringResolver.LookupString(119308);
		toolTipTitleItem14.LeftIndent = 6;
		toolTipTitleItem14.Text = StringResolver.LookupString(119734);
		superToolTip10.Items.Add(toolTipTitleItem13);
		superToolTip10.Items.Add(toolTipItem10);
		superToolTip10.Items.Add(toolTipSeparatorItem4);
		superToolTip10.Items.Add(toolTipTitleItem14);
		barBrowse.SuperTip = superToolTip10;
		// 
		// RecentFileDropDown2
		// 
		RecentFileDropDown2.Name = StringResolver.LookupString(119655);
		RecentFileDropDown2.Ribbon = ribbonControl1;
		// 
		// barInbox
		// 
		barInbox.Caption = StringResolver.LookupString(26243);
		barInbox.Id = 8;
		barInbox.ImageOptions.Image = ZensaLor.Properties.Resources.Inbox_32x32;
		barInbox.MergeOrder = 1;
		barInbox.Name = StringResolver.LookupString(119669);
		barInbox.RibbonStyle = RibbonItemStyles.All;
		toolTipTitleItem15.Text = StringResolver.LookupString(26243);
		toolTipItem11.LeftIndent = 6;
		toolTipItem11.Text = resources.GetString(StringResolver.LookupString(119623));
		toolTipTitleItem16.LeftIndent = 6;
		toolTipTitleItem16.Text = StringResolver.LookupString(26212);
		superToolTip11.Items.Add(toolTipTitleItem15);
		superToolTip11.Items.Add(toolTipItem11);
		superToolTip11.Items.Add(toolTipSeparatorItem5);
		superToolTip11.Items.Add(toolTipTitleItem16);
		barInbox.SuperTip = superToolTip11;
		// 
		// barFontSize
		// 
		barFontSize.Caption = StringResolver.LookupString(30834);
		barFontSize.Edit = repositoryItemSpinEdit1;
		barFontSize.Id = 6;
		barFontSize.Name = StringResolver.LookupString(119636);
		// 
		// repositoryItemSpinEdit1
		// 
		repositoryItemSpinEdit1.AutoHeight = false;
		repositoryItemSpinEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)(-5)) });
		repositoryItemSpinEdit1.Name = StringResolver.LookupString(119591);
		// 
		// barFont
		// 
		barFont.Caption = StringResolver.LookupString(119595);
		barFont.DropDownControl = galleryDropDownFonts;
		barFont.Id = 7;
		barFont.ImageOptions.Image = ZensaLor.Properties.Resources.ChangeFontStyle_16x16;
		barFont.Name = StringResolver.LookupString(30819);
		toolTipTitleItem17.Text = StringResolver.LookupString(119603);
		toolTipItem12.LeftIndent = 6;
		toolTipItem12.Text = StringResolver.LookupString(119552);
		superToolTip12.Items.Add(toolTipTitleItem17);
		superToolTip12.Items.Add(toolTipItem12);
		barFont.SuperTip = superToolTip12;
		// 
		// galleryDropDownFonts
		// 
		galleryDropDownFonts.Gallery.ColumnCount = 1;
		galleryDropDownFonts.Gallery.FixedImageSize = false;
		galleryItemGroup1.Caption = StringResolver.LookupString(41543);
		galleryDropDownFonts.Gallery.Groups.AddRange(new GalleryItemGroup[] { galleryItemGroup1 });
		galleryDropDownFonts.Gallery.ItemImageLocation = Locations.Left;
		galleryDropDownFonts.Gallery.RowCount = 6;
		galleryDropDownFonts.Gallery.ShowGroupCaption = false;
		galleryDropDownFonts.Gallery.ShowItemText = true;
		galleryDropDownFonts.Gallery.SizeMode = GallerySizeMode.Both;
		galleryDropDownFonts.ItemLinks.Add(barFontSize, StringResolver.LookupString(120029));
		galleryDropDownFonts.MenuCaption = StringResolver.LookupString(120027);
		galleryDropDownFonts.Name = StringResolver.LookupString(30827);
		galleryDropDownFonts.Ribbon = ribbonControl1;
		galleryDropDownFonts.ShowNavigationHeader = DefaultBoolean.True;
		// 
		// barHelpMenu
		// 
		barHelpMenu.ActAsDropDown = true;
		barHelpMenu.ButtonStyle = BarButtonStyle.DropDown;
		barHelpMenu.Caption = StringResolver.LookupString(119973);
		barHelpMenu.DropDownControl = popupHelp;
		barHelpMenu.Id = 8;
		barHelpMenu.ImageOptions.Image = ZensaLor.Properties.Resources.KnowledgeBaseArticle_32x32;
		barHelpMenu.MergeOrder = 1;
		barHelpMenu.Name = StringResolver.LookupString(119979);
		// 
		// barWordWrap
		// 
		barWordWrap.Caption = StringResolver.LookupString(30945);
		barWordWrap.Id = 17;
		barWordWrap.ImageOptions.Image = ZensaLor.Properties.Resources.WordWrap_16x16;
		barWordWrap.Name = StringResolver.LookupString(30967);
		toolTipTitleItem18.Text = StringResolver.LookupString(30945);
		toolTipItem13.LeftIndent = 6;
		toolTipItem13.Text = StringResolver.LookupString(119987);
		superToolTip13.Items.Add(toolTipTitleItem18);
		superToolTip13.Items.Add(toolTipItem13);
		barWordWrap.SuperTip = superToolTip13;
		// 
		// barShowWhitespace
		// 
		barShowWhitespace.Caption = StringResolver.LookupString(30971);
		barShowWhitespace.Id = 18;
		barShowWhitespace.ImageOptions.Image = ZensaLor.Properties.Resources.ShowWhitespace_16x16;
		barShowWhitespace.Name = StringResolver.LookupString(119884);
		toolTipTitleItem19.Text = StringResolver.LookupString(30971);
		toolTipItem14.LeftIndent = 6;
		toolTipItem14.Text = StringResolver.LookupString(119902);
		superToolTip14.Items.Add(toolTipTitleItem19);
		superToolTip14.Items.Add(toolTipItem14);
		barShowWhitespace.SuperTip = superToolTip14;
		// 
		// barLineNumbers
		// 
		barLineNumbers.Caption = StringResolver.LookupString(30941);
		barLineNumbers.Id = 19;
		barLineNumbers.ImageOptions.Image = ZensaLor.Properties.Resources.Numbering_16x16;
		barLineNumbers.Name = StringResolver.LookupString(119865);
		toolTipTitleItem20.Text = StringResolver.LookupString(30941);
		toolTipItem15.LeftIndent = 6;
		toolTipItem15.Text = StringResolver.LookupString(119818);
		superToolTip15.Items.Add(toolTipTitleItem20);
		superToolTip15.Items.Add(toolTipItem15);
		barLineNumbers.SuperTip = superToolTip15;
		// 
		// barOptions
		// 
		barOptions.Caption = StringResolver.LookupString(120307);
		barOptions.Id = 20;
		barOptions.ImageOptions.Image = ZensaLor.Properties.Resources.Options_32x32_72;
		barOptions.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			new LinkPersistInfo(barPassword),
			new LinkPersistInfo(barTooltips, true),
			new LinkPersistInfo(barWordWrap),
			new LinkPersistInfo(barShowWhitespace),
			new LinkPersistInfo(barLineNumbers),
			new LinkPersistInfo(barSortUp),
			new LinkPersistInfo(barFont, true)});
		barOptions.MergeOrder = -1;
		barOptions.Name = StringResolver.LookupString(120260);
		barOptions.RibbonStyle = RibbonItemStyles.Large;
		toolTipTitleItem21.Text = StringResolver.LookupString(120307);
		toolTipItem16.LeftIndent = 6;
		toolTipItem16.Text = StringResolver.LookupString(120275);
		superToolTip16.Items.Add(toolTipTitleItem21);
		superToolTip16.Items.Add(toolTipItem16);
		barOptions.SuperTip = superToolTip16;
		// 
		// barPassword
		// 
		barPassword.Caption = StringResolver.LookupString(120081);
		barPassword.Id = 28;
		barPassword.ImageOptions.Image = ZensaLor.Properties.Resources.Control_Password_Edit_16x16;
		barPassword.Name = StringResolver.LookupString(30859);
		toolTipTitleItem22.Text = StringResolver.LookupString(120556);
		toolTipItem17.LeftIndent = 6;
		toolTipItem17.Text = StringResolver.LookupString(120515);
		superToolTip17.Items.Add(toolTipTitleItem22);
		superToolTip17.Items.Add(toolTipItem17);
		barPassword.SuperTip = superToolTip17;
		// 
		// barTooltips
		// 
		barTooltips.Caption = StringResolver.LookupString(120393);
		barTooltips.Id = 29;
		barTooltips.ImageOptions.Image = ZensaLor.Properties.Resources.PieLabelsTooltips_16x16;
		barTooltips.Name = StringResolver.LookupString(26384);
		toolTipTitleItem23.Text = StringResolver.LookupString(120393);
		toolTipItem18.LeftIndent = 6;
		toolTipItem18.Text = StringResolver.LookupString(120359);
		toolTipTitleItem24.LeftIndent = 6;
		toolTipTitleItem24.Text = StringResolver.LookupString(120762);
		superToolTip18.Items.Add(toolTipTitleItem23);
		superToolTip18.Items.Add(toolTipItem18);
		superToolTip18.Items.Add(toolTipTitleItem24);
		barTooltips.SuperTip = superToolTip18;
		// 
		// barSortUp
		// 
		barSortUp.Caption = StringResolver.LookupString(120623);
		barSortUp.Id = 31;
		barSortUp.ImageOptions.Image = ZensaLor.Properties.Resources.up2_16x16;
		barSortUp.ImageOptions.LargeImage = ZensaLor.Properties.Resources.up2_32x32;
		barSortUp.Name = StringResolver.LookupString(120580);
		toolTipTitleItem25.Text = StringResolver.LookupString(120623);
		toolTipItem19.LeftIndent = 6;
		toolTipItem19.Text = StringResolver.LookupString(120593);
		superToolTip19.Items.Add(toolTipTitleItem25);
		superToolTip19.Items.Add(toolTipItem19);
		barSortUp.SuperTip = superToolTip19;
		// 
		// barAdvanced
		// 
		barAdvanced.Caption = StringResolver.LookupString(125066);
		barAdvanced.Id = 21;
		barAdvanced.ImageOptions.Image = ZensaLor.Properties.Resources.build_32x32;
		barAdvanced.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
			new LinkPersistInfo(barTimeline),
			new LinkPersistInfo(barDeleteComments),
			new LinkPersistInfo(barDeleteFooter),
			new LinkPersistInfo(barNewTab),
			new LinkPersistInfo(barFolderPanel, true),
			new LinkPersistInfo(barTreeView),
			new LinkPersistInfo(barMessageFraming),
			new LinkPersistInfo(barDebug),
			new LinkPersistInfo(barColorScheme, true),
			new LinkPersistInfo(barShadow),
			new LinkPersistInfo(skinGalleryItem),
			new LinkPersistInfo(barGroupFields, true),
			new LinkPersistInfo(barPrepareDataFolder)});
		barAdvanced.Name = StringResolver.LookupString(125029);
		barAdvanced.RibbonStyle = RibbonItemStyles.Large;
		toolTipTitleItem26.Text = StringResolver.LookupString(125046);
		toolTipItem20.LeftIndent = 6;
		toolTipItem20.Text = StringResolver.LookupString(124994);
		superToolTip20.Items.Add(toolTipTitleItem26);
		superToolTip20.Items.Add(toolTipItem20);
		barAdvanced.SuperTip = superToolTip20;
		// 
		// barTimeline
		// 
		barTimeline.Caption = StringResolver.LookupString(125355);
		barTimeline.Id = 22;
		barTimeline.ImageOptions.Image = ZensaLor.Properties.Resources.timelineview_16x16;
		barTimeline.ImageOptions.LargeImage = ZensaLor.Properties.Resources.timelineview_32x32;
		barTimeline.Name = StringResolver.LookupString(125319);
		toolTipTitleItem27.Text = StringResolver.LookupString(125355);
		toolTipItem21.LeftIndent = 6;
		toolTipItem21.Text = StringResolver.LookupString(125332);
		superToolTip21.Items.Add(toolTipTitleItem27);
		superToolTip21.Items.Add(toolTipItem21);
		barTimeline.SuperTip = superToolTip21;
		// 
		// barDeleteComments
		// 
		barDeleteComments.Caption = StringResolver.LookupString(125245);
		barDeleteComments.Id = 40;
		barDeleteComments.ImageOptions.Image = ZensaLor.Properties.Resources.deletecomment_16x16;
		barDeleteComments.ImageOptions.LargeImage = ZensaLor.Properties.Resources.deletecomment_32x32;
		barDeleteComments.Name = StringResolver.LookupString(125203);
		toolTipTitleItem28.Text = StringResolver.LookupString(125245);
		toolTipItem22.LeftIndent = 6;
		toolTipItem22.Text = StringResolver.LookupString(125672);
		superToolTip22.Items.Add(toolTipTitleItem28);
		superToolTip22.Items.Add(toolTipItem22);
		barDeleteComments.SuperTip = superToolTip22;
		// 
		// barDeleteFooter
		// 
		barDeleteFooter.Caption = StringResolver.LookupString(125576);
		barDeleteFooter.Id = 41;
		barDeleteFooter.ImageOptions.Image = ZensaLor.Properties.Resources.deletegroupfooter_16x16;
		barDeleteFooter.ImageOptions.LargeImage = ZensaLor.Properties.Resources.deletegroupfooter_32x32;
		barDeleteFooter.Name = StringResolver.LookupString(125536);
		toolTipTitleItem29.Text = StringResolver.LookupString(125576);
		toolTipItem23.LeftIndent = 6;
		toolTipItem23.Text = StringResolver.LookupString(125560);
		superToolTip23.Items.Add(toolTipTitleItem29);
		superToolTip23.Items.Add(toolTipItem23);
		barDeleteFooter.SuperTip = superToolTip23;
		// 
		// barNewTab
		// 
		barNewTab.Caption = StringResolver.LookupString(125467);
		barNewTab.Id = 32;
		barNewTab.ImageOptions.Image = ZensaLor.Properties.Resources.Tab_Sheet_New_16x16;
		barNewTab.Name = StringResolver.LookupString(125940);
		toolTipTitleItem30.Text = StringResolver.LookupString(125467);
		toolTipItem24.LeftIndent = 6;
		toolTipItem24.Text = StringResolver.LookupString(125902);
		superToolTip24.Items.Add(toolTipTitleItem30);
		superToolTip24.Items.Add(toolTipItem24);
		barNewTab.SuperTip = superToolTip24;
		// 
		// barFolderPanel
		// 
		barFolderPanel.Caption = StringResolver.LookupString(125774);
		barFolderPanel.Id = 24;
		barFolderPanel.ImageOptions.Image = ZensaLor.Properties.Resources.folderpanel_16x16;
		barFolderPanel.ImageOptions.LargeImage = ZensaLor.Properties.Resources.folderpanel_32x32;
		barFolderPanel.Name = StringResolver.LookupString(125733);
		toolTipTitleItem31.Text = StringResolver.LookupString(125774);
		toolTipItem25.LeftIndent = 6;
		toolTipItem25.Text = StringResolver.LookupString(125746);
		superToolTip25.Items.Add(toolTipTitleItem31);
		superToolTip25.Items.Add(toolTipItem25);
		barFolderPanel.SuperTip = superToolTip25;
		// 
		// barTreeView
		// 
		barTreeView.Caption = StringResolver.LookupString(126100);
		barTreeView.Id = 25;
		barTreeView.ImageOptions.Image = ZensaLor.Properties.Resources.treeview_16x16;
		barTreeView.ImageOptions.LargeImage = ZensaLor.Properties.Resources.treeview_32x32;
		barTreeView.Name = StringResolver.LookupString(126079);
		toolTipTitleItem32.Text = StringResolver.LookupString(126037);
		toolTipItem26.LeftIndent = 6;
		superToolTip26.Items.Add(toolTipTitleItem32);
		superToolTip26.Items.Add(toolTipItem26);
		barTreeView.SuperTip = superToolTip26;
		// 
		// barMessageFraming
		// 
		barMessageFraming.Caption = StringResolver.LookupString(125995);
		barMessageFraming.Id = 23;
		barMessageFraming.ImageOptions.Image = ZensaLor.Properties.Resources.MessageFraming;
		barMessageFraming.Name = StringResolver.LookupString(125966);
		toolTipTitleItem33.Text = StringResolver.LookupString(125995);
		toolTipItem27.LeftIndent = 6;
		toolTipItem27.Text = StringResolver.LookupString(126433);
		superToolTip27.Items.Add(toolTipTitleItem33);
		superToolTip27.Items.Add(toolTipItem27);
		barMessageFraming.SuperTip = superToolTip27;
		// 
		// barDebug
		// 
		barDebug.Caption = StringResolver.LookupString(126240);
		barDebug.Id = 26;
		barDebug.ImageOptions.Image = ZensaLor.Properties.Resources.BugReport_16x16;
		barDebug.Name = StringResolver.LookupString(126221);
		toolTipTitleItem34.Text = StringResolver.LookupString(126234);
		toolTipItem28.LeftIndent = 6;
		toolTipItem28.Text = StringResolver.LookupString(126707);
		toolTipTitleItem35.LeftIndent = 6;
		toolTipTitleItem35.Text = StringResolver.LookupString(126595);
		superToolTip28.Items.Add(toolTipTitleItem34);
		superToolTip28.Items.Add(toolTipItem28);
		superToolTip28.Items.Add(toolTipTitleItem35);
		barDebug.SuperTip = superToolTip28;
		// 
		// barColorScheme
		// 
		barColorScheme.Caption = StringResolver.LookupString(126577);
		barColorScheme.Id = 1;
		barColorScheme.ImageOptions.Image = ZensaLor.Properties.Resources.GlobalColorScheme_16x16;
		barColorScheme.Name = StringResolver.LookupString(126538);
		toolTipTitleItem36.Text = StringResolver.LookupString(126558);
		toolTipItem29.LeftIndent = 6;
		toolTipItem29.Text = StringResolver.LookupString(126511);
		superToolTip29.Items.Add(toolTipTitleItem36);
		superToolTip29.Items.Add(toolTipItem29);
		barColorScheme.SuperTip = superToolTip29;
		// 
		// barShadow
		// 
		barShadow.Caption = StringResolver.LookupString(126947);
		barShadow.Id = 8;
		barShadow.ImageOptions.Image = ZensaLor.Properties.Resources.Drop_Shadow_16x16;
		barShadow.Name = StringResolver.LookupString(126960);
		// 
		// skinGalleryItem
		// 
		skinGalleryItem.Caption = StringResolver.LookupString(126912);
		skinGalleryItem.Id = 46;
		skinGalleryItem.Name = StringResolver.LookupString(126930);
		// 
		// barGroupFields
		// 
		barGroupFields.Caption = StringResolver.LookupString(126885);
		barGroupFields.Id = 30;
		barGroupFields.ImageOptions.Image = ZensaLor.Properties.Resources.groupfieldcollection_16x16;
		barGroupFields.ImageOptions.LargeImage = ZensaLor.Properties.Resources.groupfieldcollection_32x32;
		barGroupFields.Name = StringResolver.LookupString(126888);
		toolTipTitleItem37.Text = StringResolver.LookupString(126885);
		toolTipItem30.LeftIndent = 6;
		toolTipItem30.Text = StringResolver.LookupString(126905);
		superToolTip30.Items.Add(toolTipTitleItem37);
		superToolTip30.Items.Add(toolTipItem30);
		barGroupFields.SuperTip = superToolTip30;
		// 
		// barPrepareDataFolder
		// 
		barPrepareDataFolder.Caption = StringResolver.LookupString(126844);
		barPrepareDataFolder.Hint = StringResolver.LookupString(126793);
		barPrepareDataFolder.Id = 44;
		barPrepareDataFolder.ImageOptions.Image = ZensaLor.Properties.Resources.refresh_16x16;
		barPrepareDataFolder.Name = StringResolver.LookupString(126729);
		toolTipTitleItem38.Text = StringResolver.LookupString(123109);
		toolTipItem31.LeftIndent = 6;
		toolTipItem31.Text = StringResolver.LookupString(123134);
		toolTipTitleItem39.LeftIndent = 6;
		toolTipTitleItem39.Text = StringResolver.LookupString(123063);
		superToolTip31.Items.Add(toolTipTitleItem38);
		superToolTip31.Items.Add(toolTipItem31);
		superToolTip31.Items.Add(toolTipTitleItem39);
		barPrepareDataFolder.SuperTip = superToolTip31;
		barPrepareDataFolder.ItemClick += PrepareDataFolder_ItemClick;
		// 
		// barWindows
		// 
		barWindows.ActAsDropDown = true;
		barWindows.AllowRightClickInMenu = false;
		barWindows.ButtonStyle = BarButtonStyle.DropDown;
		barWindows.Caption = StringResolver.LookupString(123037);
		barWindows.CloseSubMenuOnClick = false;
		barWindows.DropDownControl = popupWindows;
		barWindows.GroupIndex = -1;
		barWindows.Id = 37;
		barWindows.ImageOptions.Image = ZensaLor.Properties.Resources.windows_32x32;
		barWindows.MergeOrder = -1;
		barWindows.Name = StringResolver.LookupString(122977);
		barWindows.RibbonStyle = RibbonItemStyles.Large;
		toolTipTitleItem40.Text = StringResolver.LookupString(122994);
		toolTipItem32.LeftIndent = 6;
		toolTipItem32.Text = StringResolver.LookupString(122951);
		superToolTip32.Items.Add(toolTipTitleItem40);
		superToolTip32.Items.Add(toolTipItem32);
		barWindows.SuperTip = superToolTip32;
		// 
		// popupWindows
		// 
		popupWindows.Name = StringResolver.LookupString(122942);
		popupWindows.Ribbon = ribbonControl1;
		// 
		// pageHome
		// 
		pageHome.Groups.AddRange(new RibbonPageGroup[] { groupFile, groupInbox, groupSettings, groupHelp });
		pageHome.KeyTip = StringResolver.LookupString(120029);
		pageHome.Name = StringResolver.LookupString(122885);
		pageHome.Text = StringResolver.LookupString(2730);
		// 
		// groupFile
		// 
		groupFile.ItemLinks.Add(barOpen, true, StringResolver.LookupString(45125), StringResolver.LookupString(45172));
		groupFile.ItemLinks.Add(barNew, true);
		groupFile.ItemLinks.Add(barLoadFrom, StringResolver.LookupString(120029));
		groupFile.ItemLinks.Add(barBrowse, StringResolver.LookupString(122893));
		groupFile.KeyTip = StringResolver.LookupString(59521);
		groupFile.Name = StringResolver.LookupString(31797);
		groupFile.ShowCaptionButton = false;
		groupFile.Text = StringResolver.LookupString(31902);
		// 
		// groupInbox
		// 
		groupInbox.ItemLinks.Add(barInbox, StringResolver.LookupString(109749));
		groupInbox.KeyTip = StringResolver.LookupString(122891);
		groupInbox.Name = StringResolver.LookupString(31759);
		groupInbox.ShowCaptionButton = false;
		groupInbox.Text = StringResolver.LookupString(31748);
		// 
		// groupSettings
		// 
		groupSettings.ItemLinks.Add(barAdvanced, StringResolver.LookupString(122888));
		groupSettings.ItemLinks.Add(barOptions, true);
		groupSettings.KeyTip = StringResolver.LookupString(122901);
		groupSettings.Name = StringResolver.LookupString(31835);
		groupSettings.ShowCaptionButton = false;
		groupSettings.Text = StringResolver.LookupString(33197);
		// 
		// groupHelp
		// 
		groupHelp.ItemLinks.Add(barLicense, StringResolver.LookupString(122898));
		groupHelp.ItemLinks.Add(barReportBug, true, StringResolver.LookupString(122911));
		groupHelp.ItemLinks.Add(barAbout, true, StringResolver.LookupString(121604));
		groupHelp.KeyTip = StringResolver.LookupString(122909);
		groupHelp.Name = StringResolver.LookupString(32237);
		groupHelp.ShowCaptionButton = false;
		groupHelp.Tag = "";
		groupHelp.Text = StringResolver.LookupString(122906);
		// 
		// pageOptions
		// 
		pageOptions.Groups.AddRange(new RibbonPageGroup[] { groupOptionsFile, groupWindows, groupOptionsSettings });
		pageOptions.KeyTip = StringResolver.LookupString(122893);
		pageOptions.Name = StringResolver.LookupString(123380);
		pageOptions.Text = StringResolver.LookupString(31858);
		// 
		// groupOptionsFile
		// 
		groupOptionsFile.ItemLinks.Add(barOpen, StringResolver.LookupString(45125), StringResolver.LookupString(45172));
		groupOptionsFile.Name = StringResolver.LookupString(31820);
		groupOptionsFile.ShowCaptionButton = false;
		groupOptionsFile.Text = StringResolver.LookupString(2730);
		// 
		// groupWindows
		// 
		groupWindows.ItemLinks.Add(barWindows, true, StringResolver.LookupString(123388));
		groupWindows.Name = StringResolver.LookupString(123386);
		groupWindows.ShowCaptionButton = false;
		groupWindows.Text = StringResolver.LookupString(123336);
		// 
		// groupOptionsSettings
		// 
		groupOptionsSettings.Glyph = ZensaLor.Properties.Resources.Options_32x32_72;
		groupOptionsSettings.ItemLinks.Add(barOptions, true);
		groupOptionsSettings.Name = StringResolver.LookupString(32206);
		groupOptionsSettings.ShowCaptionButton = false;
		groupOptionsSettings.Text = StringResolver.LookupString(33197);
		// 
		// ribbonStatusBar1
		// 
		ribbonStatusBar1.ItemLinks.Add(barUpdateAvailable);
		ribbonStatusBar1.ItemLinks.Add(barStatus);
		ribbonStatusBar1.ItemLinks.Add(barCancel, true);
		ribbonStatusBar1.ItemLinks.Add(barProgress);
		ribbonStatusBar1.ItemLinks.Add(barPosition, true);
		ribbonStatusBar1.Location = new Point(0, 472);
		ribbonStatusBar1.Name = StringResolver.LookupString(123346);
		ribbonStatusBar1.Ribbon = ribbonControl1;
		ribbonStatusBar1.Size = new Size(926, 31);
		// 
		// defaultToolTipController1
		// 
		defaultToolTipController1.DefaultController.AllowHtmlText = true;
		defaultToolTipController1.DefaultController.Rounded = true;
		defaultToolTipController1.DefaultController.ShowBeak = true;
		defaultToolTipController1.DefaultController.ToolTipStyle = ToolTipStyle.Windows7;
		defaultToolTipController1.DefaultController.ToolTipType = ToolTipType.SuperTip;
		// 
		// dockPanel
		// 
		defaultToolTipController1.SetAllowHtmlText(dockPanel, DefaultBoolean.Default);
		dockPanel.BackColor = SystemColors.Control;
		dockPanel.DefaultFloatWindowSize = new Size(600, 500);
		dockPanel.Dock = DockStyle.Fill;
		dockPanel.DockBackColor = SystemColors.AppWorkspace;
		dockPanel.DockBottomPortion = 0.4;
		dockPanel.DockRightPortion = 0.35;
		dockPanel.Location = new Point(0, 143);
		dockPanel.Name = StringResolver.LookupString(21878);
		dockPanel.RightToLeft = RightToLeft.No;
		dockPanel.Size = new Size(926, 329);
		dockPanel.TabIndex = 0;
		dockPanel.DragDrop += HandleDragDrop;
		dockPanel.DragEnter += HandleDragEnter;
		// 
		// barButtonItem1
		// 
		barButtonItem1.Id = 1;
		barButtonItem1.ImageOptions.Image = (Image)resources.GetObject(StringResolver.LookupString(32167));
		barButtonItem1.ImageOptions.LargeImage = (Image)resources.GetObject(StringResolver.LookupString(123297));
		barButtonItem1.Name = StringResolver.LookupString(32133);
		// 
		// barToggleSwitchItem1
		// 
		barToggleSwitchItem1.Alignment = BarItemLinkAlignment.Right;
		barToggleSwitchItem1.Caption = StringResolver.LookupString(123274);
		barToggleSwitchItem1.Id = 15;
		barToggleSwitchItem1.Name = StringResolver.LookupString(123274);
		// 
		// MainForm2
		// 
		AllowDrop = true;
		AllowFormGlass = DefaultBoolean.True;
		defaultToolTipController1.SetAllowHtmlText(this, DefaultBoolean.Default);
		Appearance.Image = ZensaLor.Properties.Resources.spyguy;
		Appearance.Options.UseImage = true;
		AutoScaleMode = AutoScaleMode.Inherit;
		AutoValidate = AutoValidate.EnablePreventFocusChange;
		ClientSize = new Size(926, 503);
		Controls.Add(dockPanel);
		Controls.Add(ribbonStatusBar1);
		Controls.Add(ribbonControl1);
		Icon = (Icon)resources.GetObject(StringResolver.LookupString(44440));
		IsMdiContainer = true;
		MinimumSize = new Size(300, 300);
		Name = @"ZensaLor";
		Ribbon = ribbonControl1;
		RibbonVisibility = RibbonVisibility.Visible;
		StartPosition = FormStartPosition.CenterScreen;
		StatusBar = ribbonStatusBar1;
		Text = StringResolver.LookupString(41449);
		DragDrop += HandleDragDrop;
		DragEnter += HandleDragEnter;
		((ISupportInitialize)ribbonControl1).EndInit();
		((ISupportInitialize)popupHelp).EndInit();
		((ISupportInitialize)repositoryItemToggleSwitch1).EndInit();
		((ISupportInitialize)repositoryItemProgressBar1).EndInit();
		((ISupportInitialize)popupPosition).EndInit();
		((ISupportInitialize)RecentFileDropDown).EndInit();
		((ISupportInitialize)RecentFileDropDown2).EndInit();
		((ISupportInitialize)repositoryItemSpinEdit1).EndInit();
		((ISupportInitialize)galleryDropDownFonts).EndInit();
		((ISupportInitialize)popupWindows).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Used with Any in the constructor, so a saved window only needs to overlap one screen's
	/// working area.
	/// </summary>
	private bool ScreenIntersectsDesktopBounds(Screen screen)
	{
		return screen.WorkingArea.IntersectsWith(Preferences.DesktopBounds);
	}

	/// <summary>
	/// Reapplies the custom skin images for the new skin and saves its name, which the constructor
	/// applies again on the next start.
	/// </summary>
	private void StyleChanged(object sender, EventArgs args)
	{
		DefineDefaultLookAndFeelGalleryBackgroundColors();
		Preferences.LookAndFeel = defaultLookAndFeel1.LookAndFeel.SkinName;
	}

	private void HandleEditorSettingsChanged(object sender, PropertyChangedEventArgs e)
	{
		AppHost.Instance.SaveUserSettings(SettingsRegistry.Editor, _editorSettings, false);
	}

	private void LoadFrom_ItemClick(object sender, ItemClickEventArgs e)
	{
		_loader.ImportMessages();
	}

	private void Open_ItemClick(object sender, ItemClickEventArgs e)
	{
		_loader.Events.Raise(AppEventKeys.FlagEvent, this, new FlagEventArgs());
	}

	/// <summary>
	/// Sends a collection holding one empty message through the store's broker.
	/// </summary>
	private void New_ItemClick(object sender, ItemClickEventArgs e)
	{
		var messages = new MessageCollection((IEnumerable<IMessage>)null, @"", 0) { new StreamedMessage("") };
		MessageStore.Broker.Raise(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(messages));
	}

	private void Browse_ItemClick(object sender, ItemClickEventArgs e)
	{
		_loader.OpenFileDialogAndLoad();
	}

	/// <summary>
	/// Raised on the message store's broker, not on the loader's event bus used by the keyboard
	/// shortcuts.
	/// </summary>
	private void Inbox_ItemClick(object sender, ItemClickEventArgs e)
	{
		MessageStore.Broker.Raise(AppEventKeys.Validated, this);
	}

	private void SelectionToggle_EditValueChanged(object sender, EventArgs e)
	{
		UpdateStatus();
	}

	/// <summary>
	/// Saves the whole settings object on every property change, so each single change is persisted
	/// at once.
	/// </summary>
	private void AppSettingsValueChanged(object sender, PropertyChangedEventArgs e)
	{
		AppHost.Instance.SaveUserSettings(SettingsRegistry.Application, _appSettings, false);
	}

	private void OpenItem_ItemClick(object sender, ItemClickEventArgs e)
	{
		RecentFileDropDown.HidePopup();
		_loader.Events.Raise(AppEventKeys.FlagEvent, this, new FlagEventArgs());
	}

	/// <summary>
	/// Same as the Clear entry's handler except that the event carries Flag set to true.
	/// </summary>
	private void OpenFlaggedItem_ItemClick(object sender, ItemClickEventArgs e)
	{
		RecentFileDropDown.HidePopup();
		_loader.Events.Raise(AppEventKeys.FlagEvent, this, new FlagEventArgs { Flag = true });
	}

	private void BrowseItem_ItemClick(object sender, ItemClickEventArgs e)
	{
		RecentFileDropDown2.HidePopup();
		_loader.OpenFileDialogAndLoad();
	}

	/// <summary>
	/// Tag object that keeps a recent-file menu item's full, untruncated path.
	/// </summary>
	public class RecentFileTag
	{
		private readonly string _filePath;
		public RecentFileTag(string filePath)
		{
			_filePath = filePath;
		}

		public string FilePath
		{
			get
			{
				return _filePath;
			}
		}
	}
}
