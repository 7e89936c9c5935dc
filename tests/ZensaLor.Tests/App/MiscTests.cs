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
using Microsoft.Win32;
using ZensaLor.Core;
using ZensaLor.Model.License;
using ZensaLor.Views.FileBrowser;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Jobs 33 to 37 as the program joins them: the main window (MainForm2 with its MainForm) under Xvfb, its ribbon,
    /// tabs, hex editor, options, data folder, help and licence.
    /// </summary>
    public class MiscTests : IDisposable
    {
        private const string Adt = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna\r";
        private const string Oru = "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240102100000||ORU^R01|B1|P|2.5\rPID|1||2001||Brown^Carl\r";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "MiscTests" + Guid.NewGuid().ToString("N"));

        public MiscTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void BrowseOpensAFileInTheHexEditorWhichSavesItsChanges()
        {
            var file = Path.Combine(folder, "a.hl7");
            File.WriteAllText(file, Adt);
            OnShell(shell =>
            {
                shell.AppController.LoadFilePath(file);
                Pump(500);
                var form = Application.OpenForms.OfType<HexEditorForm>().Single();
                var bytes = Find<HexBox>(form, b => true).ByteProvider;
                Assert.Equal(Encoding.ASCII.GetBytes(Adt), bytes.Bytes.GetBytes());
                Assert.Contains(file, shell.AppController.RecentFiles.GetFiles());

                bytes.WriteByte(0, (byte)'N');
                Find<Button>(form, b => b.Text == "Save").PerformClick();
                Assert.StartsWith("NSH|", File.ReadAllText(file));
                form.Close();
                Pump(300);
                Assert.Empty(Application.OpenForms.OfType<HexEditorForm>());
            });
        }

        [Fact]
        public void TheMessageHexViewShowsTheCurrentMessageAndWritesEditsBack()
        {
            OnShell(shell =>
            {
                var tab = Open(shell, "hex", Adt);
                var window = new MessageHexWindow(shell.AppController);
                window.ShowView();
                Pump(500);
                var bytes = Find<HexBox>(window, b => true).ByteProvider;
                Assert.Equal(Encoding.UTF8.GetBytes(Adt), bytes.Bytes.GetBytes());

                bytes.WriteByte(Adt.IndexOf("Smith", StringComparison.Ordinal), (byte)'Z');
                Find<Button>(window, b => b.Text == "Save").PerformClick();
                Pump(300);
                Assert.Contains("Zmith", tab.Messages[0].Data);
                window.Close();
            });
        }

        [Fact]
        public void TabsAreDuplicatedSwitchedAndClosedFromTheWindowsMenuAndShortcuts()
        {
            OnShell(shell =>
            {
                var first = Open(shell, "first", Adt, Oru);
                ClickMenu(shell, "Duplicate Tab");
                var tabs = WaitForTabs(shell, 2);
                Assert.Equal("first (1)", tabs[1].DisplayName);
                Assert.Equal(first.Messages.Select(m => m.Data), tabs[1].Messages.Select(m => m.Data));

                var active = shell.AppController.ActiveView;
                shell.AppController.Events.Publish(ViewEventKeys.MessageOpenedKey, shell, new MessagePairArgs(shell.AppController, MessagePairArgs.MessageSlot.Next));
                Pump(300);
                Assert.NotSame(active, shell.AppController.ActiveView);

                ClickMenu(shell, "Close All Tabs");
                Pump(500);
                Assert.Empty(Tabs(shell));
            });
        }

        [Fact]
        public void OptionTogglesChangeTheEditorSettingsAndTheOpenEditors()
        {
            OnShell(shell =>
            {
                var tab = Open(shell, "options", Adt);
                ClickMenu(shell, "Word Wrap");
                ClickMenu(shell, "Line Numbers");
                ClickMenu(shell, "New Tab");
                Pump(500);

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
        public void TheFontFormGivesTheChosenFontAndAFixedWidthOneForNone()
        {
            OnUi(() =>
            {
                using (var form = new FontForm(null, new ZensaLor.Common.EditorSettings()))
                {
                    Assert.Equal(FontFamily.GenericMonospace.Name, form.SelectedFont.FontFamily.Name);

                    var family = FontFamily.Families.First(f => f.IsStyleAvailable(FontStyle.Bold)).Name;
                    form.SelectedFont = new Font(family, 14F, FontStyle.Bold);
                    Assert.Equal(family, form.SelectedFont.FontFamily.Name);
                    Assert.Equal(14F, form.SelectedFont.Size);
                    Assert.True(form.SelectedFont.Bold);
                }
            });
        }

        [Fact]
        public void PrepareDataFolderGivesTheApplicationItsKeysInTheRegistry()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(folder, "registry"));
            MainForm.PrepareDataFolder();
            using (var key = Registry.LocalMachine.OpenSubKey(RegistryAclHelper.ApplicationRegistryPath))
            {
                Assert.NotNull(key);
                Assert.Contains("mru", key.GetSubKeyNames().Select(n => n.ToLowerInvariant()));
                Assert.NotNull(key.OpenSubKey("NLog\\Config"));
            }
        }

        [Fact]
        public void ResetPutsTheApplicationSettingsBackToTheirDefaults()
        {
            Assert.True(new ZensaLorOptions(new[] { "--reset" }).ResetApplication);
            OnShell(shell =>
            {
                AppHost.Instance.StoreValue(SettingsRegistry.Application, new ZensaLor.Common.AppSettings { LookAndFeel = "Dark", OrderTabsByMsh7 = true }, false);
                shell.AppController.ResetSettings(false);
                var settings = AppHost.Instance.ReadValue(SettingsRegistry.Application, false);
                Assert.Null(settings.LookAndFeel);
                Assert.False(settings.OrderTabsByMsh7);
            });
        }

        [Fact]
        public void ALicenceKeyGoesToTheValidatorWhichRefusesIt()
        {
            OnUi(() =>
            {
                using (var form = new LicenseForm("License", new LicenseValidator()))
                {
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
            OnShell(shell =>
            {
                Pump(1000);
                var update = (DevExpress.XtraBars.BarItem)typeof(MainForm2).GetField("barUpdateAvailable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell);
                Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, update.Visibility);

                ClickMenu(shell, "Report Bug");
                Pump(300);
                var help = Application.OpenForms.OfType<HelpForm>().Single();
                Assert.Equal(ZensaLor.Properties.Resources.ZensaLorBugReport, Find<TextBox>(help, t => true).Text);
                help.Dispose();
            });
        }

        [Fact]
        public void TheMasterPasswordFormRatesThePassword()
        {
            OnUi(() =>
            {
                using (var form = new MasterPasswordForm())
                {
                    var password = Find<TextBox>(form, t => t.Name == "passwordTxt");
                    var meter = Find<PasswordStrengthControl>(form, c => true);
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
            Assert.True(ZensaLor.EmailAddressValidatorForm.IsValidEmail("someone@example.org"));
            Assert.False(ZensaLor.EmailAddressValidatorForm.IsValidEmail("a@b"));
            Assert.False(ZensaLor.EmailAddressValidatorForm.IsValidEmail("someone.example.org"));
            Assert.False(ZensaLor.EmailAddressValidatorForm.IsValidEmail("some one@@example"));
        }

        [Fact]
        public void AKeyOnTheCommandLineMustBeNameAndFullKey()
        {
            Assert.Null(new ZensaLorOptions(new[] { "-k=Clinic|" + new string('A', 87) + "=" }).Error);
            Assert.Contains("incorrectly formatted", new ZensaLorOptions(new[] { "-k=Clinic" }).Error);
            Assert.Contains("incorrect", new ZensaLorOptions(new[] { "-k=Clinic|short" }).Error);
        }

        [Fact]
        public void AFrameByteProviderTakesBytesUpToItsLength()
        {
            var provider = new FixedDynamicByteProvider(null, 2, new byte[] { 0x0B });
            Assert.True(provider.SupportsInsertsAndDeletes);
            provider.InsertBytes(1, new byte[] { 0x1C });
            Assert.False(provider.SupportsInsertsAndDeletes);
            Assert.Equal(new byte[] { 0x0B, 0x1C }, provider.Bytes.ToArray());
        }

        private static ActiveContext Open(MainForm2 shell, string name, params string[] messages)
        {
            var collection = new MessageCollection(messages.Select(m => (IMessage)new StreamedMessage(m)), name, 0);
            int count = Tabs(shell).Count();
            shell.AppController.Events.Publish(AppEventKeys.ExportOptionsEvent, shell, new MessageCollectionEventArgs(collection));
            return WaitForTabs(shell, count + 1).Last();
        }

        /// <summary>Clicks the ribbon's menu item with the given text, wherever its menu is.</summary>
        private static void ClickMenu(MainForm2 shell, string text)
        {
            var strips = new List<ToolStrip>();
            Collect(shell, strips);
            var item = strips.SelectMany(s => Items(s.Items)).First(i => i.Text == text);
            item.PerformClick();
            Pump(200);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    dropDown.ShowDropDown();
                    dropDown.HideDropDown();
                    foreach (var inner in Items(dropDown.DropDownItems))
                        yield return inner;
                }
            }
        }

        private static void Collect<T>(Control parent, List<T> found) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                    found.Add((T)control);
                Collect(control, found);
            }
        }

        private static T Find<T>(Control parent, Func<T, bool> pick) where T : Control
        {
            var found = new List<T>();
            Collect(parent, found);
            return found.First(pick);
        }

        /// <summary>Runs a test with a new main window, on the test run's UI thread.</summary>
        private static void OnShell(Action<MainForm2> test)
        {
            OnUi(() =>
            {
                AppHost.Instance = new AppHost(Path.Combine(Path.GetTempPath(), "MiscTests" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
                ServiceLocator.RegisterSingle(new WebserviceTarget());
                ServiceLocator.RegisterSingle<IPasswordProvider>(new PasswordPrompt());
                using (var shell = new MainForm2())
                {
                    shell.Show();
                    Pump(300);
                    test(shell);
                }
            });
        }

        /// <summary>
        /// Runs a test on the one UI thread of the test run: Mono's WinForms posts every thread's BeginInvoke to the
        /// first thread that made a control, so every control is made there.
        /// </summary>
        private static void OnUi(Action test)
        {
            lock (typeof(MiscTests))
            {
                if (ui == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        ui = new Control();
                        ui.CreateControl();
                        ready.Set();
                        Application.Run();
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }

            Exception failure = null;
            ui.Invoke((Action)(() =>
            {
                try
                {
                    test();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
            }));
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        private static Control ui;

        private static IEnumerable<ActiveContext> Tabs(MainForm2 shell)
        {
            return shell.AppController.DockArea.Contents.OfType<ActiveContext>();
        }

        private static List<ActiveContext> WaitForTabs(MainForm2 shell, int count)
        {
            for (int i = 0; i < 100 && Tabs(shell).Count() < count; i++)
                Pump(100);
            Pump(300);
            return Tabs(shell).ToList();
        }

        private static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
