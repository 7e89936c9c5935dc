/*
 * xUnit tests that drive the main window and its dialogs on the UI thread through AppShell.Run,
 * using AppShell.Pump to let queued window work finish before asserting. Each test instance gets
 * its own temporary folder, made in the constructor and removed in Dispose. Most tests open
 * message tabs through the Open helper. They reach controls by walking the control tree with
 * Collect and Find, or by walking ribbon menus with ClickMenu and Items. A few tests need no
 * window and check option parsing, email validation and a byte provider directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Be.Windows.Forms;
using DevExpress.LookAndFeel;
using Microsoft.Win32;
using ZensaLor.Core;
using ZensaLor.Model.License;
using ZensaLor.Views.FileBrowser;
using Xunit;
using static ZensaLor.Tests.App.AppShell;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Jobs 33 to 37 as the program joins them: the main window (MainForm2 with its MainForm) under Xvfb, its ribbon,
    /// tabs, hex editor, options, data folder, help and licence (AppShell runs them on the tests' UI thread).
    /// </summary>
    [Collection("App")]
    public class MiscTests : IDisposable
    {
        /// <summary>
        /// Two small HL7 v2 messages with segments separated by carriage returns, one ADT^A01 and
        /// one ORU^R01. Both are plain ASCII, so their ASCII and UTF-8 byte forms are the same.
        /// </summary>
        private const string Adt = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna\r";
        private const string Oru = "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240102100000||ORU^R01|B1|P|2.5\rPID|1||2001||Brown^Carl\r";

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a folder name made unique
        /// by a GUID without dashes ("N" format).
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "MiscTests" + Guid.NewGuid().ToString("N"));

        public MiscTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so files a test wrote inside the folder go with it.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BrowseOpensAFileInTheHexEditorWhichSavesItsChanges()
        {
            var file = Path.Combine(folder, "a.hl7");
            File.WriteAllText(file, Adt);
            AppShell.Run(shell =>
            {
                // Loading the path should open a separate HexEditorForm rather than a tab, and add
                // the path to the recent-files list checked below.
                shell.AppController.LoadFilePath(file);
                AppShell.Pump(500);
                // Single() also checks that exactly one hex editor window is open.
                var form = Application.OpenForms.OfType<HexEditorForm>().Single();
                var bytes = Find<HexBox>(form, b => true).ByteProvider;
                Assert.Equal(Encoding.ASCII.GetBytes(Adt), bytes.Bytes.GetBytes());
                Assert.Contains(file, shell.AppController.RecentFiles.GetFiles());

                // Overwrites byte 0 ('M' of "MSH|") with 'N', so after saving the file must start
                // with "NSH|".
                bytes.WriteByte(0, (byte)'N');
                Find<Button>(form, b => b.Text == "Save").PerformClick();
                Assert.StartsWith("NSH|", File.ReadAllText(file));
                form.Close();
                AppShell.Pump(300);
                // After closing and pumping, no hex editor form may remain in
                // Application.OpenForms.
                Assert.Empty(Application.OpenForms.OfType<HexEditorForm>());
            });
        }

        [Fact]
        public void TheMessageHexViewShowsTheCurrentMessageAndWritesEditsBack()
        {
            AppShell.Run(shell =>
            {
                var tab = Open(shell, "hex", Adt);
                var window = new MessageHexWindow(shell.AppController);
                window.ShowView();
                AppShell.Pump(500);
                // The hex window shows the active tab's current message.
                var bytes = Find<HexBox>(window, b => true).ByteProvider;
                Assert.Equal(Encoding.UTF8.GetBytes(Adt), bytes.Bytes.GetBytes());

                // Finds the offset of the surname in the PID segment and writes 'Z' over its first
                // byte. Saving must push the change back into the tab's first message.
                bytes.WriteByte(Adt.IndexOf("Smith", StringComparison.Ordinal), (byte)'Z');
                Find<Button>(window, b => b.Text == "Save").PerformClick();
                AppShell.Pump(300);
                Assert.Contains("Zmith", tab.Messages[0].Data);
                window.Close();
            });
        }

        [Fact]
        public void TabsAreDuplicatedSwitchedAndClosedFromTheWindowsMenuAndShortcuts()
        {
            AppShell.Run(shell =>
            {
                var first = Open(shell, "first", Adt, Oru);
                // Duplicating the tab opened by Open should add a tab named "first (1)" that holds
                // the same message data in the same order.
                ClickMenu(shell, "Windows", "Duplicate Tab");
                var tabs = WaitForTabs(shell, 2);
                Assert.Equal("first (1)", tabs[1].DisplayName);
                Assert.Equal(first.Messages.Select(m => m.Data), tabs[1].Messages.Select(m => m.Data));

                var active = shell.AppController.ActiveView;
                // Publishing MessageOpenedKey with the Next slot should move to another view. The
                // test only checks that ActiveView is no longer the one captured before.
                shell.AppController.Events.Publish(ViewEventKeys.MessageOpenedKey, shell, new MessagePairArgs(shell.AppController, MessagePairArgs.MessageSlot.Next));
                AppShell.Pump(300);
                Assert.NotSame(active, shell.AppController.ActiveView);

                ClickMenu(shell, "Windows", "Close All Tabs");
                AppShell.Pump(500);
                Assert.Empty(AppShell.Tabs(shell));
            });
        }

        [Fact]
        public void OptionTogglesChangeTheEditorSettingsAndTheOpenEditors()
        {
            AppShell.Run(shell =>
            {
                var tab = Open(shell, "options", Adt);
                ClickMenu(shell, "Options", "Word Wrap");
                ClickMenu(shell, "Options", "Line Numbers");
                // The "New Tab" item under Advanced is expected to turn on
                // Preferences.AlwaysLoadToNewTab.
                ClickMenu(shell, "Advanced", "New Tab");
                AppShell.Pump(500);

                // The toggles must reach both the stored editor settings and the editor already
                // open in the tab.
                var settings = AppHost.Instance.ReadValue(SettingsRegistry.Editor, false);
                Assert.True(settings.WordWrap);
                Assert.True(settings.ShowLineNumbers);
                Assert.True(shell.Preferences.AlwaysLoadToNewTab);
                var editor = Find<Hl7SyntaxEditor>(tab, e => true);
                Assert.True(editor.WordWrapLines);
                Assert.True(editor.LineNumberMarginVisible);
            });
        }

        [Fact]
        public void AFontClickedInTheFontGalleryBecomesTheEditorsFontAndIsSaved()
        {
            AppShell.Run(shell =>
            {
                var tab = Open(shell, "font", Adt);
                var strips = new List<ToolStrip>();
                Collect(shell.Ribbon, strips);
                // Finds the top-level "Options" drop-down on any ribbon strip and opens it, so the
                // nested Font submenu and its hosted controls exist before they are searched.
                var options = strips.SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).First(i => i.Text == "Options");
                options.ShowDropDown();
                var font = options.DropDownItems.OfType<ToolStripDropDownItem>().First(i => i.Text == "Font");
                font.ShowDropDown();
                // The size spin box sits inside a control hosted in the Font submenu. Its starting
                // value must be 8.
                var size = font.DropDownItems.OfType<ToolStripControlHost>().SelectMany(host => Descendants(host.Control)).OfType<NumericUpDown>().Single();
                Assert.Equal(8, size.Value);
                // Types "14" into the spin box's inner TextBox instead of setting Value. The
                // asserts below then expect size 14 to be used with the clicked family.
                size.Controls.OfType<TextBox>().Single().Text = "14";
                var gallery = font.DropDownItems.OfType<ToolStripControlHost>().SelectMany(host => host.Control.Controls.OfType<ToolStrip>()).Single();
                var item = gallery.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "DejaVu Serif");
                item.PerformClick();
                AppShell.Pump(500);

                // Clicking a gallery entry must close the Options drop-down as well as apply the
                // font.
                Assert.False(options.DropDown.Visible);
                Assert.Equal(new Font("DejaVu Serif", 14F), AppHost.Instance.ReadValue(SettingsRegistry.Editor, false).Font);
                Assert.Equal(new Font("DejaVu Serif", 14F), Find<Hl7SyntaxEditor>(tab, e => true).Font);
            });
        }

        [Fact]
        public void TheFontFormGivesTheChosenFontAndAFixedWidthOneForNone()
        {
            AppShell.Run(shell =>
            {
                // With a null first argument and default EditorSettings, the form's starting font
                // family must be the generic monospace one.
                using (var form = new FontForm(null, new ZensaLor.Common.EditorSettings()))
                {
                    Assert.Equal(FontFamily.GenericMonospace.Name, form.SelectedFont.FontFamily.Name);

                    // Chooses the first installed family that has a bold style, so that setting a
                    // bold 14-point font can be read back unchanged.
                    var family = FontFamily.Families.First(f => f.IsStyleAvailable(FontStyle.Bold)).Name;
                    form.SelectedFont = new Font(family, 14F, FontStyle.Bold);
                    Assert.Equal(family, form.SelectedFont.FontFamily.Name);
                    Assert.Equal(14F, form.SelectedFont.Size);
                    Assert.True(form.SelectedFont.Bold);
                }
            });
        }

        /// <remarks>The machine's registry must be writable (Mono's store under /etc/mono/registry: root).</remarks>
        [Fact]
        public void PrepareDataFolderGivesTheApplicationItsKeysInTheRegistry()
        {
            // Records whether the application key was already present, so the finally block only
            // removes a tree the test itself created.
            bool existed;
            using (var before = Registry.LocalMachine.OpenSubKey(RegistryAclHelper.ApplicationRegistryPath))
                existed = before != null;
            try
            {
                // Preparing the data folder must create the application key with its MRU and
                // NLog\Config subkeys.
                MainForm.PrepareDataFolder();
                using (var key = Registry.LocalMachine.OpenSubKey(RegistryAclHelper.ApplicationRegistryPath))
                {
                    Assert.NotNull(key);
                    Assert.NotNull(key.OpenSubKey("MRU"));
                    Assert.NotNull(key.OpenSubKey("NLog\\Config"));
                }
            }
            finally
            {
                // With false as the second argument, DeleteSubKeyTree does not throw if the key is
                // already gone.
                if (!existed)
                    Registry.LocalMachine.DeleteSubKeyTree(RegistryAclHelper.ApplicationRegistryPath, false);
            }
        }

        [Fact]
        public void ResetPutsTheApplicationSettingsBackToTheirDefaults()
        {
            // Parsing "--reset" alone must set ResetApplication.
            Assert.True(new ZensaLorOptions(new[] { "--reset" }).ResetApplication);
            AppShell.Run(shell =>
            {
                UserLookAndFeel.Default.SkinName = "Visual Studio 2013 Dark"; // the saved skin, applied as the window starts
                // Stores settings that differ from the defaults, so the reset has values to undo.
                AppHost.Instance.StoreValue(SettingsRegistry.Application, new ZensaLor.Common.AppSettings { LookAndFeel = "Dark", OrderTabsByMsh7 = true }, false);
                // After the reset, LookAndFeel must read back as null and OrderTabsByMsh7 as
                // false.
                shell.AppController.ResetSettings(false);
                var settings = AppHost.Instance.ReadValue(SettingsRegistry.Application, false);
                Assert.Null(settings.LookAndFeel);
                Assert.False(settings.OrderTabsByMsh7);

                shell.ForgetPreferences(); // then Program.Main forgets the settings read at start
                // Once the preferences are forgotten, the skin must be back to "DevExpress Style"
                // instead of the dark skin set above.
                Assert.Equal("DevExpress Style", UserLookAndFeel.Default.SkinName);
            });
        }

        [Fact]
        public void ALicenceKeyGoesToTheValidatorWhichRefusesIt()
        {
            AppShell.Run(shell =>
            {
                using (var form = new LicenseForm("License", new LicenseValidator()))
                {
                    // The key is 87 'A' characters plus '=', 88 in all. The validator must refuse
                    // it and mark the registration disabled. It must still record the licensee and
                    // show its error inside the form's "Not licensed" label.
                    form.Register("Example Clinic", new string('A', 87) + "=");
                    Assert.False(LicenseChecker.Registration.IsValid);
                    Assert.True(LicenseChecker.Registration.Disabled);
                    Assert.Equal("Example Clinic", LicenseChecker.Registration.Licensee);
                    Assert.Contains(LicenseChecker.Registration.Error, Find<Label>(form, l => l.Text.StartsWith("Not licensed")).Text);
                }
            });
        }

        [Fact]
        public void TheUpdateCheckFindsNothingNewAndTheBugReportShowsItsText()
        {
            AppShell.Run(shell =>
            {
                AppShell.Pump(1000);
                // barUpdateAvailable is a private field of MainForm2, so it is read by reflection
                // after the window has pumped for a second. A visibility of Never means no update
                // is offered.
                var update = (DevExpress.XtraBars.BarItem)typeof(MainForm2).GetField("barUpdateAvailable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell);
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, update.Visibility);

                ClickMenu(shell, "Help", "Report Bug");
                AppShell.Pump(300);
                var help = Application.OpenForms.OfType<HelpForm>().Single();
                // The bug report window must show the ZensaLorBugReport resource text in its first
                // TextBox.
                Assert.Equal(ZensaLor.Properties.Resources.ZensaLorBugReport, Find<TextBox>(help, t => true).Text);
                // The help form is found in OpenForms rather than created here, so it is disposed
                // explicitly.
                help.Dispose();
            });
        }

        [Fact]
        public void TheMasterPasswordFormRatesThePassword()
        {
            AppShell.Run(shell =>
            {
                using (var form = new MasterPasswordForm())
                {
                    var password = Find<TextBox>(form, t => t.Name == "passwordTxt");
                    var meter = Find<PasswordStrengthControl>(form, c => true);
                    // The meter follows the text box: "abc" must rate "Weak", and "Correct7Horse"
                    // must rate "Great!" with strength 100.
                    password.Text = "abc";
                    Assert.Equal("Weak", meter.StrengthText);
                    password.Text = "Correct7Horse";
                    Assert.Equal("Great!", meter.StrengthText);
                    Assert.Equal(100, meter.Strength);
                }
            });
        }

        [Fact]
        public void EmailAddressesNeedAnAtAndAValidForm()
        {
            // One address is accepted. One without a domain dot, one without '@', and one with a
            // space and a doubled '@' are all refused.
            Assert.True(ZensaLor.EmailAddressValidatorForm.IsValidEmail("someone@example.org"));
            Assert.False(ZensaLor.EmailAddressValidatorForm.IsValidEmail("a@b"));
            Assert.False(ZensaLor.EmailAddressValidatorForm.IsValidEmail("someone.example.org"));
            Assert.False(ZensaLor.EmailAddressValidatorForm.IsValidEmail("some one@@example"));

            // the dialog's OK follows the address: an edit that spoils a confirmed address turns it off again
            AppShell.Run(shell =>
            {
                using (var form = new ZensaLor.EmailAddressValidatorForm { EmailAddress = "someone@example.org" })
                {
                    var ok = Find<Button>(form, b => b.Name == "btnOK");
                    // A matching confirmation turns OK on. Changing EmailAddress to an invalid
                    // address afterwards must turn it off.
                    Find<TextBox>(form, t => t.Name == "txtConfirm").Text = "someone@example.org";
                    Assert.True(ok.Enabled);
                    form.EmailAddress = "someoneexample.org";
                    Assert.False(ok.Enabled);
                }
            });
        }

        [Fact]
        public void AKeyOnTheCommandLineMustBeNameAndFullKey()
        {
            // The -k value is split at '|' into a name and a key. A full 88-character key gives no
            // error, a missing '|' gives "incorrectly formatted", and a short key gives an
            // "incorrect" message.
            Assert.Null(new ZensaLorOptions(new[] { "-k=Clinic|" + new string('A', 87) + "=" }).Error);
            Assert.Contains("incorrectly formatted", new ZensaLorOptions(new[] { "-k=Clinic" }).Error);
            Assert.Contains("incorrect", new ZensaLorOptions(new[] { "-k=Clinic|short" }).Error);
        }

        [Fact]
        public void AFrameByteProviderTakesBytesUpToItsLength()
        {
            // A provider with a length of 2 that starts with one byte still accepts inserts. Once
            // the insert at index 1 brings it to 2 bytes, it no longer supports inserts or
            // deletes.
            var provider = new FixedDynamicByteProvider(null, 2, new byte[] { 0x0B });
            Assert.True(provider.SupportsInsertsAndDeletes);
            provider.InsertBytes(1, new byte[] { 0x1C });
            Assert.False(provider.SupportsInsertsAndDeletes);
            Assert.Equal(new byte[] { 0x0B, 0x1C }, provider.Bytes.ToArray());
        }

        /// <summary>
        /// Wraps each text in a StreamedMessage and gathers them into a named MessageCollection. It
        /// publishes ExportOptionsEvent with that collection and waits for the tab count to grow by
        /// one. The newest tab, the last one, is returned.
        /// </summary>
        private static ActiveContext Open(MainForm2 shell, string name, params string[] messages)
        {
            var collection = new MessageCollection(messages.Select(m => (IMessage)new StreamedMessage(m)), name, 0);
            int count = AppShell.Tabs(shell).Count();
            shell.AppController.Events.Publish(AppEventKeys.ExportOptionsEvent, shell, new MessageCollectionEventArgs(collection));
            return WaitForTabs(shell, count + 1).Last();
        }

        /// <summary>Opens the ribbon's menu <paramref name="menu"/> and clicks its item <paramref name="item"/>.</summary>
        private static void ClickMenu(MainForm2 shell, string menu, string item)
        {
            var strips = new List<ToolStrip>();
            Collect(shell.Ribbon, strips);
            // Only top-level drop-down items of the ribbon's strips are matched against the menu
            // name, taking the first one whose text matches.
            var owner = strips.SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).First(i => i.Text == menu);
            owner.ShowDropDown();
            // The drop-down is shown first so its items are live. Items walks nested submenus too,
            // so the item can sit at any depth.
            Items(owner.DropDownItems).First(i => i.Text == item).PerformClick();
            owner.HideDropDown();
            AppShell.Pump(200);
        }

        /// <summary>
        /// Yields items depth-first: each item comes before the items of its own drop-down.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (var inner in Items(dropDown.DropDownItems))
                        yield return inner;
                }
            }
        }

        /// <summary>
        /// Adds matching controls depth-first in pre-order. The parent itself is never added, and a
        /// match's children are still searched.
        /// </summary>
        private static void Collect<T>(Control parent, List<T> found) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                    found.Add((T)control);
                Collect(control, found);
            }
        }

        /// <summary>
        /// Returns the first match in depth-first order. First throws InvalidOperationException
        /// when nothing matches, which fails the calling test.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> pick) where T : Control
        {
            var found = new List<T>();
            Collect(parent, found);
            return found.First(pick);
        }
    }
}
