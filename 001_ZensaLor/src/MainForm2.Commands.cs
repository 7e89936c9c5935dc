/*
 * Wires the ribbon and menu items of MainForm2 to settings and actions, and checks for a newer
 * version. WireMiscItems first copies the editor settings, preferences and startup trace flag into
 * the items' check states, then attaches click handlers. Each handler writes the item's Checked
 * state back, or opens a form, or raises a close event on the loader's event bus. AddWindowCommand
 * adds the Windows menu entries in call order. CheckForUpdate asks the service on a pool thread
 * and handles the answer back on the calling thread's synchronization context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NLog;
using ZensaLor.Model;
using ZensaLor.Model.License;

internal sealed partial class MainForm2
{
	/// <summary>
	/// Connects the ribbon's options (editor toggles, font, tab behaviour, debug), the Windows menu's tab commands, the Help
	/// menu (About, Licence, bug report), the update item and the master password to what they do.
	/// </summary>
	private void WireMiscItems()
	{
		barWordWrap.Checked = _editorSettings.WordWrap;
		barShowWhitespace.Checked = _editorSettings.ShowWhitespace;
		barLineNumbers.Checked = _editorSettings.ShowLineNumbers;
		barTooltips.Checked = _editorSettings.ShowToolTips;
		barNewTab.Checked = Preferences.AlwaysLoadToNewTab;
		barSortUp.Checked = Preferences.OrderTabsByMsh7;
		barDebug.Checked = StartupOptions != null && StartupOptions.TraceMode;
		// The update item starts hidden. Only a newer version found by CheckForUpdate leads to the
		// update prompt.
		barUpdateAvailable.Visibility = BarItemVisibility.Never;

		barWordWrap.ItemClick += (sender, e) => _editorSettings.WordWrap = barWordWrap.Checked;
		barShowWhitespace.ItemClick += (sender, e) => _editorSettings.ShowWhitespace = barShowWhitespace.Checked;
		barLineNumbers.ItemClick += (sender, e) => _editorSettings.ShowLineNumbers = barLineNumbers.Checked;
		barTooltips.ItemClick += (sender, e) => _editorSettings.ShowToolTips = barTooltips.Checked;
		barNewTab.ItemClick += (sender, e) => Preferences.AlwaysLoadToNewTab = barNewTab.Checked;
		barSortUp.ItemClick += (sender, e) =>
		{
			Preferences.OrderTabsByMsh7 = barSortUp.Checked;
			// Rearranges the open tabs at once, so the new ordering applies to tabs already open.
			_loader.ArrangeContentWindows();
		};
		// Debug logs Trace and up to the log file; otherwise Info and up.
		barDebug.ItemClick += (sender, e) => SetFileLogLevel(barDebug.Checked ? LogLevel.Trace : LogLevel.Info);
		var moreFonts = new BarButtonItem { Caption = @"More Fonts..." };
		moreFonts.ItemClick += (sender, e) => ShowFontDialog();
		galleryDropDownFonts.AddItem(moreFonts);
		// Each gallery item's Tag must hold a Font. Its family is used with the size currently in
		// barFontSize.
		galleryDropDownFonts.Gallery.ItemClick += (sender, e) =>
			_editorSettings.Font = new System.Drawing.Font(((System.Drawing.Font)e.Item.Tag).FontFamily, Convert.ToSingle(barFontSize.EditValue));

		// About and Licence both open the licence form with their own caption as the title. The
		// form is disposed when the dialog closes.
		barAbout.ItemClick += (sender, e) => ShowLicenseForm(barAbout.Caption);
		barLicense.ItemClick += (sender, e) => ShowLicenseForm(barLicense.Caption);
		barReportBug.ItemClick += (sender, e) => new HelpForm(barReportBug.Caption, ZensaLor.Properties.Resources.ZensaLorBugReport).ShowView();
		barUpdateAvailable.ItemClick += (sender, e) => _updateDialog?.ShowDialog(this);
		barPassword.ItemClick += (sender, e) =>
		{
			// Reuses the login browser already docked, if there is one, so a second one is not
			// created.
			var browser = dockPanel.Contents.OfType<LoginBrowserView>().FirstOrDefault() ?? new LoginBrowserView(_loader, dockPanel);
			browser.ShowView();
			browser.ChangeMasterPassword();
		};

		AddWindowCommand(@"Duplicate Tab", () =>
		{
			// Does nothing without an active view.
			if (_loader.ActiveView != null)
			{
				_loader.DuplicateView(_loader.ActiveView);
			}
		});
		// Closing is left to whichever handlers are subscribed to the Closed and Reset keys.
		AddWindowCommand(@"Close Tab", () => _loader.Events.Raise(AppEventKeys.Closed, this));
		AddWindowCommand(@"Close All Tabs", () => _loader.Events.Raise(AppEventKeys.Reset, this));
		AddWindowCommand(@"Arrange Tabs", () => _loader.TileWindowContent(true));
		AddWindowCommand(@"Message Hex View", () => new MessageHexWindow(_loader).ShowView());
	}

	private void AddWindowCommand(string caption, Action action)
	{
		// Each command becomes a button in the Windows popup, in the order of the calls.
		var item = new BarButtonItem { Caption = caption };
		item.ItemClick += (sender, e) => action();
		popupWindows.AddItem(item);
	}

	private void ShowLicenseForm(string title)
	{
		using (var form = new LicenseForm(title, new LicenseValidator()))
		{
			form.ShowDialog(this);
		}
	}

	/// <summary>Logs to the log file from <paramref name="level"/> up (Trace when debugging).</summary>
	private static void SetFileLogLevel(LogLevel level)
	{
		// Nothing to change when NLog has no configuration.
		if (LogManager.Configuration == null)
		{
			return;
		}

		// Only rules writing to a target named "file" change. Each is set to log from the given
		// level through Fatal. ReconfigExistingLoggers then applies this to loggers that already
		// exist.
		foreach (var rule in LogManager.Configuration.LoggingRules.Where(r => r.Targets.Any(t => t.Name == @"file")))
		{
			rule.SetLoggingLevels(level, LogLevel.Fatal);
		}

		LogManager.ReconfigExistingLoggers();
	}

	/// <summary>Asks the licence and web service whether a newer version exists, and shows the update item if so.</summary>
	private void CheckForUpdate()
	{
		// The registration is read on the calling thread before the work moves to the pool.
		var registration = LicenseChecker.Registration;
		Task.Run(() =>
		{
			using (var proxy = new HL7ServiceProxy())
			{
				// The proxy is disposed inside the task, once the call has returned.
				return proxy.ServiceMethods.CheckForNewVersion(registration);
			}
		}).ContinueWith(task =>
		{
			Version version;
			// FromCurrentSynchronizationContext needs CheckForUpdate to be called on the UI
			// thread; the continuation then runs there. A failed check is only logged.
			if (task.IsFaulted)
			{
				LOG.Warn(@"The update check failed: {0}", task.Exception.GetBaseException().Message);
			}
			else if (Version.TryParse(task.Result?.NewVersionAvailable, out version) && version > EntityHelper.Version)
			{
				ShowUpdatePrompt(version, version, false);
			}
		}, TaskScheduler.FromCurrentSynchronizationContext());
	}
}
