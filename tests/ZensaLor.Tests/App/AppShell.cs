using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZensaLor.Core;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Starts the main window as Program.Main does (settings in a fresh folder, the usage target, the password
    /// prompt) and runs a test with it on the one UI thread of the test run: Mono's WinForms posts every thread's
    /// BeginInvoke to the first UI thread, so a UI thread per test would wait for a dead one. The app's test
    /// classes are in the "App" collection, so one runs at a time.
    /// </summary>
    internal static class AppShell
    {
        /// <summary>
        /// Created by the first Run and kept for the whole test run; every later Run invokes onto
        /// its thread.
        /// </summary>
        private static Control ui;

        public static void Run(Action<MainForm2> test)
        {
            // The lock lets only the first caller start the UI thread; later callers find ui
            // already set.
            lock (typeof(AppShell))
            {
                if (ui == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        // The context makes work that is posted back to the synchronisation
                        // context run on this thread.
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        ui = new Control();
                        // The handle must exist before ready is set, or the Invoke below would
                        // fail.
                        ui.CreateControl();
                        ready.Set();
                        // The message loop runs until the process ends; IsBackground lets the test
                        // run exit while it is still running.
                        Application.Run();
                    }) { IsBackground = true };
                    // WinForms dialogs need an STA thread.
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }

            // Set inside the invoked delegate and rethrown on the test thread once the window is
            // disposed, with the UI thread's stack in the message.
            Exception failure = null;
            ui.Invoke((Action)(() =>
            {
                // Each test gets two new folders, so settings saved in one test do not reach the
                // next.
                AppHost.Instance = new AppHost(TempFolder(), TempFolder());
                ServiceLocator.RegisterSingle(new WebserviceTarget());
                ServiceLocator.RegisterSingle<IPasswordProvider>(new PasswordPrompt());
                using (var shell = new MainForm2())
                {
                    shell.Show();
                    try
                    {
                        // Lets the window finish loading before the test touches it.
                        Pump(300);
                        test(shell);
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                    }
                }
            }));
            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        public static string TempFolder()
        {
            // A new folder on every call; nothing here deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "ZensaLorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static IEnumerable<ActiveContext> Tabs(MainForm2 shell)
        {
            return shell.AppController.DockArea.Contents.OfType<ActiveContext>();
        }

        /// <summary>Waits for the tab named <paramref name="name"/>, or for the only tab.</summary>
        public static ActiveContext WaitForTab(MainForm2 shell, string name = null)
        {
            Func<ActiveContext, bool> match = tab => name == null || tab.DisplayName == name || tab.Text == name;
            // Up to 100 rounds of 100 ms, about 10 s; on timeout, Single or First below throws.
            for (int i = 0; i < 100 && !Tabs(shell).Any(match); i++)
                Pump(100);
            // Gives the new tab time to fill after it appears.
            Pump(300);
            // Without a name, more than one tab also makes Single throw.
            return name == null ? Tabs(shell).Single() : Tabs(shell).First(match);
        }

        public static List<ActiveContext> WaitForTabs(MainForm2 shell, int count)
        {
            for (int i = 0; i < 100 && Tabs(shell).Count() < count; i++)
                Pump(100);
            Pump(300);
            return Tabs(shell).ToList();
        }

        /// <summary>Acts on the first form of type T that shows from now on (a modal one included: the test waits inside it).</summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The WinForms timer ticks on the UI thread, also inside a modal dialog's loop, so act
            // runs while ShowDialog is still waiting.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // Disposed on the first match so act runs once; if no form ever shows, the timer
                // keeps ticking.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        public static void Wait(Func<bool> done)
        {
            // Any non-null object counts as found.
            Wait(() => done() ? new object() : null);
        }

        /// <summary>Waits for <paramref name="found"/> to give something.</summary>
        public static T Wait<T>(Func<T> found) where T : class
        {
            // 100 tries 100 ms apart, about 10 s before the TimeoutException.
            for (int i = 0; i < 100; i++)
            {
                var result = found();
                if (result != null)
                    return result;
                Pump(100);
            }

            throw new TimeoutException(typeof(T).Name + " did not come");
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            return Descendants(parent).OfType<T>();
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // Runs queued messages and timer ticks; only the UI thread may call this, and
                // every test body runs there.
                Application.DoEvents();
                // The sleep keeps the wait from spinning.
                Thread.Sleep(10);
            }
        }
    }
}
