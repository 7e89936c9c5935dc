using System;
using System.Collections.Generic;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Model;
using ZensaLor.Model.Entity;
using NLog;
using NLog.Targets;

/// <summary>
/// Used to route exceptions to our server-side database.
/// </summary>
[Target("WebserviceLogger")]
sealed partial class WebserviceTarget : TargetWithLayout
{
    private static readonly Logger logger = LogManager.GetLogger(typeof(WebserviceTarget).FullName);
    readonly List<UsageEventArgs> entries = new List<UsageEventArgs>();

    /// <summary>
    /// The version of the operating system, if we've got it.
    /// </summary>
    string osVersion;

    /// <summary>
    /// The time of the last write that was sent.
    /// </summary>
    DateTime lastWriteTime;

    int sendCount;

    /// <summary>
    /// Used to keep track of how many error events we've received per application instance. Once it reaches a value we set
    /// arbitrarily ("ten"), we stop sending exceptions to the log. This prevents
    /// things like exceptions in the exception loggers from running wild and making thousands of calls to the webservice.
    /// </summary>
    int numberOfWebserviceCalls;

    internal EventHandler<LogMessageEventArgs> errorHandler;

    protected override void Write(LogEventInfo logEvent)
    {
        if (!(logEvent.Level >= LogLevel.Error))
        {
            return;
        }

        numberOfWebserviceCalls++;


        if (numberOfWebserviceCalls >= 10)
            return;


        if (osVersion == null)
        {
            try
            {
                osVersion = Environment.OSVersion.VersionString;
            }
            catch
            {
                osVersion = string.Empty;
            }
        }

        var comment = string.Format("Logger = {0}, OS Version = {1}, Message = {2}, Exception = {3}",
            logEvent.LoggerName, osVersion, logEvent.FormattedMessage, logEvent.Exception);

        var historyEntry = new UsageEventArgs(UsageEventType.Error) { Note = comment };
        SendUsageEvent(historyEntry);
    }

    internal void SubmitUsageEvent(UsageEventArgs entry)
    {

            using (var proxy = new HL7ServiceProxy())
            {
                try
                {
                    var entryHistory = EntityHelper.GenerateEventHistory(entry.Kind.ToString(), entry.Note, entry.First, entry.Second, entry.Third);

                    proxy.ServiceMethods.LogEvents(new List<EventHistory> { entryHistory });
                }
                catch (System.Exception exception)
                {
                    //something bad happened while trying to log the usage history event.   simply send it to the log
                    logger.Warn("OnUsageHistoryEntry_Error", exception.GetExceptionChain(false));
                }
                
            }
    }
}
