using System;
using System.Collections.Generic;
using System.Threading.Tasks;

sealed partial class WebserviceTarget
{
    /// <summary>
    /// Queues a usage or error event and sends the queue to the web service on a background thread, at most once every
    /// few seconds.
    /// </summary>
    internal void SendUsageEvent(UsageEventArgs entry)
    {
        List<UsageEventArgs> batch;
        lock (entries)
        {
            entries.Add(entry);
            if (DateTime.Now - lastWriteTime < TimeSpan.FromSeconds(5))
            {
                return;
            }

            lastWriteTime = DateTime.Now;
            sendCount++;
            batch = new List<UsageEventArgs>(entries);
            entries.Clear();
        }

        Task.Run(() => batch.ForEach(SubmitUsageEvent));
    }
}
