/*
 * Drives the file browser end to end: a local folder login that lists a.hl7 and opens it in a tab,
 * an FTP login that stays unconnected while unlicensed, the FTP, FTPS and SFTP file systems
 * against the local servers, a cancelled wrong password, and reading and writing the
 * password-protected login configuration. Each test gets a fresh temporary folder holding a.hl7
 * (First followed by Second), and Dispose deletes it. OnBrowser writes a configuration with one
 * login, shows the browser, selects that login, keeps the text of any message dialog in warning
 * and hands the login's panel to the test. ListDownloadAndUpload runs the same upload, list,
 * download and tail checks on any FileSystemBase.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using ZensaLor.Common;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Model.License;
using ZensaLor.Views.FileBrowser;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The file browser: its logins and their configuration, the panel of a login under the main window
    /// (MainForm2) under Xvfb, and the FTP and SFTP file systems against vsftpd (port 2121) and openssh-server
    /// (port 2222) on 127.0.0.1, which .ci/servers.sh starts for the user zensalor with /home/zensalor/files.
    /// </summary>
    [Collection("App")]
    public class FilesTests : IDisposable
    {
        /// <summary>
        /// Two HL7 messages, each ending in a carriage return; a.hl7 holds First + Second, so a
        /// read that starts at First.Length gives exactly Second.
        /// </summary>
        private const string First = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna\r";
        private const string Second = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101090000||ADT^A02|A2|P|2.5\rPID|1||1002||Jones^Bob\r";
        private const string RemoteFolder = "/home/zensalor/files";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string folder = AppShell.TempFolder();

        public FilesTests()
        {
            File.WriteAllText(Path.Combine(folder, "a.hl7"), First + Second);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AFolderLoginListsItsFilesAndOpensOneInATab()
        {
            var login = new ConnectionSettings { SettingName = "logs", LoginType = LoginType.File, Directory = folder };
            OnBrowser(login, (shell, browser, panel) =>
            {
                // UpdateFileQueue connects once the licence gate lets it: behind the gate, as it does
                panel.SynchronizeConnectionSettings(true);
                // Side 1 is the login's list; it waits until that list shows a.hl7.
                ListView files = WaitForList(panel, 1, "a.hl7");
                Assert.True(panel.IsConnected);

                string requested = null;
                // Open is expected to publish the selected file's full path as a TextEvent, which
                // is captured in requested.
                shell.AppController.Events.Subscribe<TextEventArgs>(AppEventKeys.TextEvent, (sender, e) => requested = e.Text, HandlerType.Publisher, this);
                files.Items.Cast<ListViewItem>().Single(i => i.Text == "a.hl7").Selected = true;
                Button(files, "Open").PerformClick();
                // Polls at most 50 times at 100 ms, which is about 5 seconds.
                for (int i = 0; i < 50 && requested == null; i++)
                    AppShell.Pump(100);
                Assert.Equal(Path.Combine(folder, "a.hl7"), requested);

                // MainForm.LoadFiles refuses while unlicensed: its loader opens the file
                AppShell.Pump(500);
                // After half a second there is still no tab, because loading is refused while
                // unlicensed.
                Assert.Empty(AppShell.Tabs(shell));
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { requested }, false, LoadFileMode.SingleTab));
                var tab = AppShell.WaitForTab(shell);
                // Two messages, First and Second, from the one file.
                Assert.Equal(2, tab.Messages.Count);
            });
        }

        [Fact]
        public void SelectingAnFtpLoginWarnsWhileUnlicensedAndDoesNotConnect()
        {
            OnBrowser(FtpLogin(), (shell, browser, panel) =>
            {
                // The warning that OnBrowser caught must match that string resource.
                Assert.False(LicenseChecker.Registration.IsValid);
                Assert.Equal(StringResolver.LookupString(60126), warning);
                Assert.False(panel.IsConnected);
                Assert.Empty(Lists(panel)[1].Items.Cast<ListViewItem>());

                // the login's own Refresh reaches no server either
                Button(Lists(panel)[1], "Refresh").PerformClick();
                // Gives any connection two seconds to show up before the checks.
                AppShell.Pump(2000);
                Assert.False(panel.IsConnected);
                Assert.Empty(Lists(panel)[1].Items.Cast<ListViewItem>());
            });
        }

        [Fact]
        public void FtpListsDownloadsAndUploads()
        {
            ListDownloadAndUpload(new FtpFileSystem(FtpLogin()));
        }

        [Fact]
        public void FtpOverTlsTakesTheServersOwnCertificateOnceTheUserHasAcceptedIt()
        {
            AppShell.Run(shell =>
            {
                // the certificate .ci/servers.sh made for vsftpd, kept as the verifier keeps one the user accepts
                var certificate = new X509Certificate2("/tmp/zensalor-servers/vsftpd.pem");
                // Stores the certificate's hash as hyphenated hex from BitConverter.ToString under
                // AcceptCertificates, and the test relies on the verifier matching against that
                // form.
                AppHost.Instance.SetValue(new Setting<HashSet<string>>("AcceptCertificates", new HashSet<string>()),
                    new HashSet<string> { BitConverter.ToString(certificate.GetCertHash()) }, false);

                var login = FtpLogin();
                login.SecurityMode = Rebex.Net.FtpSecurity.ExplicitSsl;
                // The password is saved, so a prompt means failure; cancelling it ends the login
                // with an exception instead of waiting.
                var fileSystem = new FtpFileSystem(login) { OnPasswordRequired = (sender, e) => e.Cancel = true };
                try
                {
                    Assert.Contains("a.hl7", fileSystem.ListDirectory(null).Select(i => i.Name));
                }
                finally
                {
                    fileSystem.Disconnect();
                }
            });
        }

        [Fact]
        public void SftpListsDownloadsAndUploads()
        {
            var login = FtpLogin();
            // The same account, reached over SFTP on the openssh port.
            login.LoginType = LoginType.SFTP;
            login.Port = 2222;
            ListDownloadAndUpload(new SftpFileSystem(login));
        }

        [Fact]
        public void AWrongFtpPasswordIsAskedForAgainAndCancellingEndsTheLogin()
        {
            var login = FtpLogin();
            login.Password = "wrong".ToSecureString();
            var fileSystem = new FtpFileSystem(login);
            string error = null;
            fileSystem.OnPasswordRequired = (sender, e) =>
            {
                error = e.LastError;
                e.Cancel = true;
            };

            // ToList forces the enumeration, so the login runs inside Assert.Throws even if
            // ListDirectory yields lazily.
            Assert.Throws<LoginCanceledException>(() => fileSystem.ListDirectory(null).ToList());
            // The prompt was raised and carried the server's error before the cancel.
            Assert.NotNull(error);
            Assert.False(fileSystem.IsConnected);
        }

        [Fact]
        public void TheFirstCommitsConfigurationChecksHold()
        {
            new FileBrowserConfigurationTests().RunTests();
        }

        [Fact]
        public void AConfigurationIsReadOnlyWithThePasswordItWasWrittenWith()
        {
            var configuration = new FileBrowserConfiguration();
            configuration.Root.AddChild(new FolderItem { Login = FtpLogin() });
            byte[] data = FileBrowserConfiguration.Write(configuration, "secret".ToSecureString(), FileBrowserConfiguration.PasswordHandling.None);

            // The wrong password must fail in some way; only the password used by Write reads the
            // data back.
            Assert.ThrowsAny<Exception>(() => FileBrowserConfiguration.Read(data, "other".ToSecureString()));
            var read = FileBrowserConfiguration.Read(data, "secret".ToSecureString());
            Assert.Equal("zensalor", read.Logins.Single().Password.Unwrap());
            // Reading restores the parent links of the tree.
            Assert.Same(read.Root, read.Root.Children.Single().Parent);
        }

        [Fact]
        public void AClearExportCarriesThePasswordsInClearForTheImport()
        {
            var configuration = new FileBrowserConfiguration();
            configuration.Root.AddChild(new FolderItem { Login = FtpLogin() });
            var imported = FileBrowserConfiguration.Read(FileBrowserConfiguration.Write(configuration, "export".ToSecureString(), FileBrowserConfiguration.PasswordHandling.Clear), "export".ToSecureString());

            ConnectionSettings login = imported.connections.Single();
            // With PasswordHandling.Clear the imported login carries the plain password in
            // EncryptedPassword and is flagged, while the source login's EncryptedPassword is not
            // plain text.
            Assert.True(login.ExportedWithUnencryptedPassword);
            Assert.Equal("zensalor", login.EncryptedPassword);
            Assert.NotEqual("zensalor", configuration.Logins.Single().EncryptedPassword);

            // the browser's settings menu opens the export dialog from Export and the import dialog from Import
            OnBrowser(new ConnectionSettings { SettingName = "logs", LoginType = LoginType.File, Directory = folder }, (shell, browser, panel) =>
            {
                // Each pair gives the private ToolStrip field and the form its click must open.
                foreach (var pair in new[] { Tuple.Create("exportStripButton", typeof(ExportLoginsForm)), Tuple.Create("importStripButton", typeof(ImportLoginsForm)) })
                {
                    Form shown = null;
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    // Timer ticks run on the UI thread while the dialog is open, so a tick finds
                    // the form, keeps it and closes it; shown stays null if no such form opened.
                    timer.Tick += (sender, e) =>
                    {
                        shown = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f is ExportLoginsForm || f is ImportLoginsForm);
                        shown?.Close();
                    };
                    timer.Start();
                    ((ToolStripItem)typeof(LoginBrowserView).GetField(pair.Item1, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser)).PerformClick();
                    timer.Stop();
                    Assert.IsType(pair.Item2, shown);
                }
            });
        }

        [Fact]
        public void TheMasterPasswordIsCheckedOnceSet()
        {
            var configuration = new FileBrowserConfiguration();
            configuration.SetDataProtection("master".ToSecureString());

            // Load reports the result as a bool, and the instance Read gives null for a wrong
            // password where the static Read throws.
            Assert.True(configuration.Load("master".ToSecureString()));
            Assert.False(configuration.Load("other".ToSecureString()));
            Assert.Null(configuration.Read("other".ToSecureString()));
            // The protection survives a Write and Read round trip made without a password.
            Assert.True(FileBrowserConfiguration.Read(FileBrowserConfiguration.Write(configuration)).Load("master".ToSecureString()));
        }

        /// <summary>
        /// Set by OnBrowser's dialog timer; if several dialogs show up, the last text wins.
        /// </summary>
        private string warning;

        private void ListDownloadAndUpload(FileSystemBase fileSystem)
        {
            fileSystem.OnPasswordRequired = (sender, e) => e.Cancel = true;
            // A unique name keeps runs apart; the finally block deletes it.
            string name = "up" + Guid.NewGuid().ToString("N") + ".hl7";
            try
            {
                using (var source = new FileStream(Path.Combine(folder, "a.hl7"), FileMode.Open, FileAccess.Read))
                    fileSystem.PutFile(source, fileSystem.GetFullPath(name));

                List<string> names = fileSystem.ListDirectory(null).Select(i => i.Name).ToList();
                Assert.Contains("a.hl7", names);
                Assert.Contains(name, names);
                // Listing with null left the file system in the login's Directory.
                Assert.Equal(RemoteFolder, fileSystem.CurrentDirectory);

                string target = Path.Combine(folder, "down.hl7");
                using (var stream = new FileStream(target, FileMode.Create, FileAccess.Write))
                    fileSystem.CopyFile(fileSystem.GetFullPath(name), stream);
                // A full download gives back the whole file, First + Second.
                Assert.Equal(First + Second, File.ReadAllText(target));

                // opened with the tail size: the end of the file, fetched into the file cache
                RemoteFile tail = fileSystem.OpenFile(fileSystem.GetFullPath(name), First.Length, true);
                // With the remote file being First + Second, the cached copy holds only Second,
                // and RemoteOffset is First.Length, the point where Second starts.
                Assert.Equal(Second, File.ReadAllText(tail.LocalFilePath));
                Assert.Equal(First.Length, tail.RemoteOffset);

                // opened again once the file grew: the rest is fetched onto the cached copy
                File.AppendAllText(Path.Combine(folder, "a.hl7"), First);
                using (var source = new FileStream(Path.Combine(folder, "a.hl7"), FileMode.Open, FileAccess.Read))
                    fileSystem.PutFile(source, fileSystem.GetFullPath(name));
                // Reopening adds the new First to the cached Second, which gives Second + First.
                Assert.Equal(Second + First, File.ReadAllText(fileSystem.OpenFile(fileSystem.GetFullPath(name), First.Length, true).LocalFilePath));
            }
            finally
            {
                // Runs even when a check fails, so the uploaded file and the connection do not
                // outlive the test.
                fileSystem.DeleteFile(fileSystem.GetFullPath(name));
                fileSystem.Disconnect();
            }

            Assert.False(fileSystem.IsConnected);
        }

        private static ConnectionSettings FtpLogin()
        {
            // Matches the account and folder of both local servers; SavePassword with a password
            // means no prompt is expected.
            return new ConnectionSettings
            {
                SettingName = "server",
                LoginType = LoginType.FTP,
                Server = "127.0.0.1",
                Port = 2121,
                UserName = "zensalor",
                SavePassword = true,
                Password = "zensalor".ToSecureString(),
                Directory = RemoteFolder
            };
        }

        /// <summary>
        /// Shows the file browser with the one login under the main window and selects the login, as a click does;
        /// the warning it shows is kept in <see cref="warning"/>.
        /// </summary>
        private void OnBrowser(ConnectionSettings login, Action<MainForm2, LoginBrowserView, FileDropTarget> test)
        {
            AppShell.Run(shell =>
            {
                var configuration = new FileBrowserConfiguration();
                var item = new FolderItem { Login = login };
                configuration.Root.AddChild(item);
                // Writes the one-login configuration to the roaming folder under the file name
                // from that string resource, for the browser to load.
                File.WriteAllBytes(Path.Combine(AppHost.Instance.RoamingFolderPath, StringResolver.LookupString(98547)), FileBrowserConfiguration.Write(configuration));

                var browser = new LoginBrowserView(shell.AppController, shell.AppController.DockArea);
                browser.ShowView();
                AppShell.Pump(500);

                // Closes every message dialog that shows up while the login is selected, keeping
                // its rich-text body in warning.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    warning = All(dialog).OfType<RichTextBox>().Single().Text;
                    dialog.Close();
                };
                timer.Start();
                // The tree is a private field, reached by reflection.
                var tree = (TreeViewAdv)typeof(LoginBrowserView).GetField("treeViewAdvAx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(browser);
                // The browser loads its own copy of the configuration, so the node has to be
                // looked up by that copy's item, not by the item written above.
                item = browser.Configuration.Root.Children.Single();
                tree.SelectedNode = tree.FindNodeByTag(item);
                AppShell.Pump(1000);
                timer.Stop();

                // Selecting the login leaves its panel in the login's Tag.
                test(shell, browser, (FileDropTarget)item.Login.Tag);
                browser.Dispose();
            });
        }

        private static ListView WaitForList(FileDropTarget panel, int side, string file)
        {
            // At most 100 tries at 100 ms, which is about 10 seconds; on timeout the panel's label
            // texts go into the message for diagnosis.
            for (int i = 0; i < 100; i++)
            {
                ListView list = Lists(panel)[side];
                if (list.Items.Cast<ListViewItem>().Any(item => item.Text == file))
                    return list;
                AppShell.Pump(100);
            }
            throw new TimeoutException(file + " was not listed: " + string.Join(" | ", All(panel).OfType<Label>().Select(l => l.Text)));
        }

        /// <summary>The panel's lists: this computer's (left), the login's (right).</summary>
        private static ListView[] Lists(FileDropTarget panel)
        {
            // Sorts by screen X, so index 0 is the left list and index 1 the right.
            return All(panel).OfType<ListView>().OrderBy(list => list.PointToScreen(System.Drawing.Point.Empty).X).ToArray();
        }

        private static ToolStripItem Button(ListView list, string text)
        {
            // The single ToolStrip that shares the list's parent; Single throws if the button text
            // matches none or several items.
            return list.Parent.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>
        /// Walks depth first in pre-order, yielding every descendant but not the control itself.
        /// </summary>
        private static IEnumerable<Control> All(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }
    }
}
