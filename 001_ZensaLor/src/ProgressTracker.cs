/*
 * Keeps per-run tallies for an HL7 client: message, acknowledgement, retry, error, timeout,
 * skipped and response counts, plus a start time and a status line. Outside the assembly these
 * read as plain properties, and only assembly code can change them. The exception is the
 * percentage, which anyone can set; it writes straight through to the single status object that
 * Status also exposes. ResetCounters returns every value, including that status object, to its
 * starting state.
 */
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using System;

internal sealed class ProgressTracker
{
    /// <summary>
    /// Created once and never replaced, so a caller holding Status sees every later PercentDone
    /// change and the Reset done in ResetCounters.
    /// </summary>
    private readonly ZensaLor.Core.StatusEventArgs status = new StatusEventArgs();

    private int messageCount;
    private int ackCount;
    private int retryCount;
    private int errorCount;
    private int timeoutCount;
    private int skippedCount;
    private int responseCount;
    private DateTime startTime;
    private string statusText;
    private HL7Client client;

    internal ProgressTracker(HL7Client client)
    {
        // Set only here; the private setter keeps the client fixed for the tracker's life.
        this.Client = client;
    }

    public int MessageCount
    {
        get { return messageCount; }
        internal set { messageCount = value; }
    }

    public int AckCount
    {
        get { return ackCount; }
        internal set { ackCount = value; }
    }

    public int RetryCount
    {
        get { return retryCount; }
        internal set { retryCount = value; }
    }

    public int ErrorCount
    {
        get { return errorCount; }
        internal set { errorCount = value; }
    }

    public int TimeoutCount
    {
        get { return timeoutCount; }
        internal set { timeoutCount = value; }
    }

    public int SkippedCount
    {
        get { return skippedCount; }
        internal set { skippedCount = value; }
    }

    public int ResponseCount
    {
        get { return responseCount; }
        internal set { responseCount = value; }
    }

    public DateTime StartTime
    {
        get { return startTime; }
        internal set { startTime = value; }
    }

    public int PercentDone
    {
        get { return status.PercentComplete; }
        set { status.PercentComplete = value; }
    }

    public string StatusText
    {
        get { return statusText; }
        internal set { statusText = value; }
    }

    public HL7Client Client
    {
        get { return client; }
        private set { client = value; }
    }

    public StatusEventArgs Status
    {
        get { return status; }
    }

    public void ResetCounters()
    {
        MessageCount = 0;
        AckCount = 0;
        RetryCount = 0;
        ErrorCount = 0;
        TimeoutCount = 0;
        SkippedCount = 0;
        ResponseCount = 0;
        // Uses DateTime.MinValue rather than the current time, so a reset tracker carries no start
        // time.
        StartTime = DateTime.MinValue;
        StatusText = string.Empty;
        status.Reset();
    }
}
