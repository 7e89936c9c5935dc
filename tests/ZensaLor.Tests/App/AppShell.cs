using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// Starts the main window as Program.Main does (settings in a fresh folder, the usage target, the password
    /// prompt), on its own UI thread under Xvfb, and runs a test on that thread.
    /// </summary>
    internal static class AppShell
    {
        public static void Run(Action<MainForm2> test)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                AppHost.Instance = new AppHost(TempFolder(), Path.GetTempPath());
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

        public static string TempFolder()
        {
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
            for (int i = 0; i < 100 && !Tabs(shell).Any(match); i++)
                Pump(100);
            Pump(300);
            return name == null ? Tabs(shell).Single() : Tabs(shell).First(match);
        }

        public static void Pump(int milliseconds)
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
