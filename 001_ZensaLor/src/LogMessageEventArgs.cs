using System;

/// <summary>
/// Used when sending events to the log.
/// </summary>
sealed class LogMessageEventArgs : EventArgs
{
    public LogMessageEventArgs(string text)
    {
        Text = text;
    }

    public string Text { get; private set; }
}
