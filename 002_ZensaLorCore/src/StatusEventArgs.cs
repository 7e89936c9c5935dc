using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// The progress of a long task: a message, how far it is, how long the message shows, and whether the user asked it to stop.
    /// </summary>
    public class StatusEventArgs : EventArgs
    {
        /// <summary>Tells that the task has ended.</summary>
        public static readonly StatusEventArgs End = new StatusEventArgs(null, 100, 0);

        public StatusEventArgs()
        {
        }

        public StatusEventArgs(string message)
            : this(message, 0, 0)
        {
        }

        public StatusEventArgs(string message, int percentComplete, int timeoutInSeconds)
        {
            Set(message, percentComplete, timeoutInSeconds);
        }

        public string Message { get; set; }

        /// <summary>Gets or sets how far the task is, from 0 to 100.</summary>
        public int PercentComplete { get; set; }

        /// <summary>Gets or sets how long the message shows; int.MaxValue while the task runs.</summary>
        public int TimeoutInSeconds { get; set; }

        /// <summary>Gets or sets whether the user asked the task to stop.</summary>
        public bool StopRequested { get; set; }

        public StatusEventArgs Set(string message, int percentComplete)
        {
            return Set(message, percentComplete, TimeoutInSeconds);
        }

        public StatusEventArgs Set(string message, int percentComplete, int timeoutInSeconds)
        {
            Message = message;
            PercentComplete = percentComplete;
            TimeoutInSeconds = timeoutInSeconds;
            return this;
        }

        public void Reset()
        {
            Set(null, 0, 0);
            StopRequested = false;
        }
    }
}
