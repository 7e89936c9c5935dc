using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZensaLor.Common.BackgroundTasks;
using ZensaLor.Core;
using ZensaLor.Model.License;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The message tab (jobs 2 to 5) as the program joins it: the main window (MainForm2 with its MainForm) under
    /// Xvfb, its event bus, job queue and tabs.
    /// </summary>
    public class TabsTests : IDisposable
    {
        private const string First = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101080000||ADT^A01|A1|P|2.5\rPID|1||1001||Smith^Anna\r";
        private const string Second = "MSH|^~\\&|APP|FAC|EHR|HOSP|20240101090000||ADT^A02|A2|P|2.5\rPID|1||1002||Jones^Bob\r";
        private const string Third = "MSH|^~\\&|LAB|FAC|EHR|HOSP|20240102100000||ORU^R01|B1|P|2.5\rPID|1||2001||Brown^Carl\r";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "TabsTests" + Guid.NewGuid().ToString("N"));

        public TabsTests()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.hl7"), First + Second);
            File.WriteAllText(Path.Combine(folder, "b.hl7"), Third);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void OpenIsRefusedWhileUnlicensedAndItsLoaderOpensTheFilesInATab()
        {
            OnShell(shell =>
            {
                var files = new[] { Path.Combine(folder, "a.hl7"), Path.Combine(folder, "b.hl7") };
                Assert.False(LicenseChecker.Registration.IsValid);
                shell.AppController.LoadFiles(files, true);
                Pump(500);
                Assert.Empty(Tabs(shell));

                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, files, true, LoadFileMode.SingleTab));
                var tab = WaitForTab(shell);
                Assert.Equal(3, tab.Messages.Count);
                Assert.StartsWith("MSH|^~\\&|APP|FAC", tab.Messages[0].Data);
            });
        }

        [Fact]
        public void LoadFromFindsTheFolderFilesAndLoadsThemIntoOneTab()
        {
            OnShell(shell =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<HandlerContext>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    timer.Stop();
                    var boxes = dialog.Controls.OfType<TextBox>().ToList();
                    boxes[0].Text = folder;
                    boxes[1].Text = "*.hl7;*.txt";
                    boxes[3].Text = "Both";
                    dialog.Controls.OfType<CheckBox>().Single(c => c.Text.StartsWith("Load all")).Checked = true;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                };
                timer.Start();
                shell.AppController.ImportMessages();

                var tab = WaitForTab(shell);
                Assert.Equal("Both", tab.DisplayName);
                Assert.Equal(3, tab.Messages.Count);
            });
        }

        [Fact]
        public void LoadFromGivesTheLoaderOneSourcePerFileWhenNotCombined()
        {
            OnShell(shell =>
            {
                var loader = new MessageFileLoader(shell.AppController, Directory.GetFiles(folder).OrderBy(f => f), true, LoadFileMode.Prompt);
                loader.Run();
                Assert.Equal(MessageFileLoader.LoadStage.Scanned, loader.Stage);
                Assert.Equal(2, loader.MessageSources.Count);
                Assert.Equal("", loader.Log);
            });
        }

        [Fact]
        public void NewTabTakesTypedTextAsANewMessage()
        {
            OnShell(shell =>
            {
                shell.AppController.Events.Publish(AppEventKeys.ExportOptionsEvent, shell, new MessageCollectionEventArgs(new MessageCollection((IEnumerable<IMessage>)null, "", 0)));
                var tab = WaitForTab(shell);
                Assert.Equal(0, tab.Messages.Count);

                tab.Controls.OfType<Hl7SyntaxEditor>().Single().Text = Third;
                Pump(1500);
                Assert.Equal(1, tab.Messages.Count);
                Assert.Equal(Third, tab.Messages[0].Data);
            });
        }

        [Fact]
        public void HL7TextIsColouredBySegmentSeparatorAndEscape()
        {
            var colours = new Dictionary<int, Color>();
            var language = new Hl7SyntaxEditor().Document.Language;
            language.ColorLine("PID|1||X\\S\\Y", (start, length, color) =>
            {
                for (int i = start; i < start + length; i++)
                    colours[i] = color;
            });

            Assert.Equal(Color.Maroon, colours[0]);
            Assert.Equal(Color.Blue, colours[3]);
            Assert.Equal(Color.DarkMagenta, colours[9]);
            Assert.Equal(Color.DarkGreen, colours[4]);
        }

        [Fact]
        public void MessagesAreBrowsedAppendedDeletedCopiedAndReloaded()
        {
            OnShell(shell =>
            {
                var file = Path.Combine(folder, "a.hl7");
                shell.AppController.Tasks.Enqueue(new MessageFileLoader(shell.AppController, new[] { file }, true, LoadFileMode.SingleTab));
                var tab = WaitForTab(shell);
                var events = shell.AppController.Events;

                events.Publish(ViewEventKeys.RefreshRequestedKey, shell, EventArgs.Empty);
                Pump(300);
                Assert.Equal(1, tab.CurrentMessageIndex);
                events.Publish(ViewEventKeys.SearchStartedKey, shell, EventArgs.Empty);
                Pump(300);
                Assert.Equal(0, tab.CurrentMessageIndex);

                tab.OnAppendMessage();
                Pump(300);
                Assert.Equal(3, tab.Messages.Count);
                Assert.Equal(1, tab.CurrentMessageIndex);
                ((MessageCollectionPresenter)tab.Host).RemoveMessageAt(1, false);
                Pump(300);
                Assert.Equal(2, tab.Messages.Count);

                events.Publish(AppEventKeys.Cleared, shell, EventArgs.Empty);
                Pump(300);
                Assert.Equal(tab.Messages[tab.CurrentMessageIndex].Data, Clipboard.GetText());

                File.AppendAllText(file, Third);
                events.Publish(ViewEventKeys.ClearRequestedKey, shell, EventArgs.Empty);
                Pump(500);
                Assert.Equal(3, tab.Messages.Count);
            });
        }

        private static void OnShell(Action<MainForm2> test)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                AppHost.Instance = new AppHost(Path.Combine(Path.GetTempPath(), "TabsTests" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
                ServiceLocator.RegisterSingle(new WebserviceTarget());
                ServiceLocator.RegisterSingle<IPasswordProvider>(new PasswordPrompt());
                using (var shell = new MainForm2())
                {
                    shell.Show();
                    try
                    {
                        Pump(300);
                        test(shell);
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        private static IEnumerable<ActiveContext> Tabs(MainForm2 shell)
        {
            return shell.AppController.DockArea.Contents.OfType<ActiveContext>();
        }

        private static ActiveContext WaitForTab(MainForm2 shell)
        {
            for (int i = 0; i < 100 && !Tabs(shell).Any(); i++)
                Pump(100);
            Pump(300);
            return Tabs(shell).Single();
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
