/*
 * Exercises the application shell: AppShell.Run hosts the UI tests in the shown main window, while
 * the single-instance, settings and recent-file tests build their objects directly. The UI tests
 * start work by publishing events or enqueuing commands. They then call AppShell.Pump so the
 * window's message loop can handle that work before the assertions run. The hand-over test writes
 * a running process's id into the per-user instance file, so TryHandOver finds an owner to hand
 * over to. Job turns a delegate into an AppCommand, so the queue test decides what each queued
 * command does, including throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using ZensaLor.Common;
using ZensaLor.Core;
using Xunit;

namespace ZensaLor.Tests.App
{
    /// <summary>The start and the shell the jobs rest on: events, the job queue, settings, recent files.</summary>
    [Collection("App")]
    public class ShellTests
    {
        [Fact]
        public void StartShowsTheRibbonDockPanelAndToolWindows()
        {
            AppShell.Run(shell =>
            {
                Assert.True(shell.Visible);
                Assert.NotNull(shell.AppController.DockArea);
                // The message view has to be one of the contents docked at start, not just a form
                // the window can open later.
                Assert.Contains(shell.AppController.DockArea.Contents, content => content is MessageView);
            });
        }

        [Fact]
        public void TheLayoutIsSavedOnCloseAndRestoredAtTheNextStart()
        {
            AppShell.Run(shell =>
            {
                // Precondition: the timeline starts visible, so finding it hidden in the second
                // window can only come from the layout saved on close.
                Assert.False(shell.AppController.DockArea.Contents.OfType<TimelineView>().Single().IsHidden);
                shell.AppController.DockArea.Contents.OfType<TimelineView>().Single().Hide();
                // Closing the first window must come before the second window is created, because
                // it is the close that saves the layout.
                shell.Close();
                using (var again = new MainForm2())
                {
                    again.Show();
                    // Gives the second window 500 ms of message processing to finish starting
                    // before its layout is checked.
                    AppShell.Pump(500);
                    Assert.True(again.AppController.DockArea.Contents.OfType<TimelineView>().Single().IsHidden);
                    // The message view must stay visible, so the restore brings back each window's
                    // state rather than hiding everything.
                    Assert.False(again.AppController.DockArea.Contents.OfType<MessageView>().Single().IsHidden);
                }
            });
        }

        [Fact]
        public void SecondStartHandsItsCommandLineToTheFirst()
        {
            // A host on two fresh temporary folders keeps this test's instance file apart from
            // other tests and the user's own folders.
            AppHost.Instance = new AppHost(AppShell.TempFolder(), AppShell.TempFolder());
            var received = new List<string>();
            var arrived = new ManualResetEvent(false);
            SingleInstance.Listen(arguments => { received.AddRange(arguments); arrived.Set(); });
            // No other instance is recorded yet, so TryHandOver returns false and this process
            // keeps its own command line.
            Assert.False(SingleInstance.TryHandOver(new[] { "-f", "first.hl7" }));

            // sleep only provides a running process whose id can be written as the owner of the
            // instance file.
            using (var other = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
            {
                File.WriteAllText(Path.Combine(AppHost.Instance.CurrentUserAppDataFolderPath, "Instance", "instance.pid"), other.Id.ToString());
                // The recorded id now belongs to a live process, so the second call must forward
                // its arguments and return true.
                Assert.True(SingleInstance.TryHandOver(new[] { "-f", "second.hl7" }));
                other.Kill();
            }

            // Waits up to 5 s for the listener; only the second argument set arrives, because the
            // first call handed nothing over.
            Assert.True(arrived.WaitOne(5000));
            Assert.Equal(new[] { "-f", "second.hl7" }, received);
        }

        [Fact]
        public void EventsReachUserInterfaceSubscribersOnTheirThreadAndRequestsGetAnswers()
        {
            AppShell.Run(shell =>
            {
                var events = shell.AppController.Events;
                var key = new EventKey<TextEventArgs>("ShellTests.Text");
                int uiThread = Thread.CurrentThread.ManagedThreadId, handledOn = 0;
                // UserInterfaceAsync asks for delivery on the UI thread; passing this as the owner
                // lets the later Unsubscribe(this) remove the handler.
                events.Subscribe(key, (sender, e) => handledOn = Thread.CurrentThread.ManagedThreadId, HandlerType.UserInterfaceAsync, this);
                // Publishing from a pool thread is what gives the check meaning: a handler run on
                // the publishing thread would record a different id than uiThread.
                ThreadPool.QueueUserWorkItem(state => events.Publish(key, this, new TextEventArgs("x")));
                AppShell.Pump(500);
                Assert.Equal(uiThread, handledOn);

                // After unsubscribing by owner, a publish must not reach the handler, so handledOn
                // keeps the reset value 0.
                events.Unsubscribe(this);
                handledOn = 0;
                events.Publish(key, this, new TextEventArgs("y"));
                AppShell.Pump(300);
                Assert.Equal(0, handledOn);
            });
        }

        [Fact]
        public void QueuedJobsRunInOrderAndAFailureIsReportedWithoutStoppingTheQueue()
        {
            AppShell.Run(shell =>
            {
                var ran = new List<int>();
                Exception failure = null;
                // A separate TaskQueue on the controller holds only these three jobs.
                var tasks = new TaskQueue(shell.AppController);
                tasks.CommandFailed += (sender, e) => failure = e.GetException();
                // The first job sleeps 100 ms, yet ran must read 1 then 3, so later jobs wait for
                // earlier ones and cannot overtake them.
                tasks.Enqueue(new Job(shell.AppController, () => { Thread.Sleep(100); ran.Add(1); }));
                // This job must raise CommandFailed with its exception and still let the third job
                // run.
                tasks.Enqueue(new Job(shell.AppController, () => throw new InvalidOperationException("broken")));
                tasks.Enqueue(new Job(shell.AppController, () => ran.Add(3)));
                AppShell.Pump(800);
                Assert.Equal(new[] { 1, 3 }, ran);
                Assert.Equal("broken", failure?.Message);
            });
        }

        [Fact]
        public void SettingsAreStoredPerUserAndReadBack()
        {
            var host = new AppHost(AppShell.TempFolder(), AppShell.TempFolder());
            var setting = new Setting<AppSettings>("ShellTestsSettings", () => new AppSettings());
            var settings = host.ReadValue(setting, false);
            // Flipping the flag makes the value differ from what was read, so IsChanged must
            // report a change before StoreValue writes it.
            settings.OrderTabsByMsh7 = !settings.OrderTabsByMsh7;
            Assert.True(host.IsChanged(setting, settings));
            host.StoreValue(setting, settings, false);

            // A second host on the same two folders acts as the next start: it reads the stored
            // value back, and the same settings then no longer count as changed.
            var again = new AppHost(host.RoamingFolderPath, host.CurrentUserAppDataFolderPath);
            Assert.Equal(settings.OrderTabsByMsh7, again.ReadValue(setting, false).OrderTabsByMsh7);
            Assert.False(again.IsChanged(setting, settings));
        }

        [Fact]
        public void RecentFilesKeepTheNewestFirstWithoutRepeatsUpToTheirLimit()
        {
            // Trace with a limit of 3: a; then b,a; /A.HL7 matches /a.hl7 ignoring case and moves
            // to the front as A,b; then c,A,b; then d,c,A, which drops b.
            var recent = new RecentFileList { FilesToMaintain = 3 };
            foreach (var file in new[] { "/a.hl7", "/b.hl7", "/A.HL7", "/c.hl7", "/d.hl7" })
                recent.Add(file);
            Assert.Equal(new[] { "/d.hl7", "/c.hl7", "/A.HL7" }, recent.GetFiles());

            // The result must keep the file name, stay within 30 characters and mark the cut
            // folders with an ellipsis.
            string shortened = RecentFileList.ConvertMaxLength("/home/user/some/long/folder/names/messages.hl7", 30);
            Assert.True(shortened.Length <= 30);
            Assert.EndsWith("/messages.hl7", shortened);
            Assert.Contains("...", shortened);
        }

        /// <summary>
        /// An AppCommand whose Run just calls the given delegate.
        /// </summary>
        private sealed class Job : AppCommand
        {
            private readonly Action action;

            public Job(AppContext context, Action action) : base(context, false, false)
            {
                this.action = action;
            }

            public override void Run() => action();
        }
    }
}
