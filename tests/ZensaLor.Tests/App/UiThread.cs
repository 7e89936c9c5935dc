using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;

namespace ZensaLor.Tests.App
{
    /// <summary>
    /// The one UI thread the app's tests run their windows on. Mono's WindowsFormsSynchronizationContext posts to the
    /// thread that first made one, so every test that shows windows must use the same thread.
    /// </summary>
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in Work.GetConsumingEnumerable())
                    action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs <paramref name="test"/> on the UI thread and rethrows what it throws.</summary>
        public static void Run(Action test)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }

            if (failure != null)
                throw new Xunit.Sdk.XunitException(failure.ToString());
        }

        /// <summary>Lets the windows work for a while.</summary>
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
