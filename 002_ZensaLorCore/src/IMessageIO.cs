using System;
using System.Collections.Generic;
using System.IO;

namespace ZensaLor.Core
{
    /// <summary>
    /// Message Source Interface should be implemented for services that can
    /// exchange HL7 messages.
    /// </summary>
    public interface IMessageSource
    {
        string Path { get; }
        string Description { get; }
        MessageFraming Framing { get; }
        IList<String> LoadErrors { get; }

        void Close();
        void Load(ProgressDelegate progressDelegate);
        IList<IMessage> Messages { get; }
        MessageCollection Owner { get; set; }

        LoadNewMessagesReturnType LoadNewMessages(ProgressDelegate progressDelegate, out IMessage messageToRemove);
    }

    /// <summary>
    /// Defines the return type from the LoadNewMessages function.  Described if any 
    /// messages were added or removed.
    /// </summary>
    public enum LoadNewMessagesReturnType
    {
        /// <summary>
        /// Message content remains the same
        /// </summary>
        NoChange,
        /// <summary>
        /// Messages have been added to the messages collection
        /// </summary>
        MessagesAdded,
        /// <summary>
        /// Messages have been removed from the messages collection
        /// </summary>
        MessagesRemoved,
        // the names the Cloverleaf source uses: its Messages hold every message read, so the collection takes them all again
        NothingToLoad = NoChange,
        SomethingLoaded = MessagesRemoved
    }

    /// <summary>
    /// Supported output languages
    /// </summary>
    public enum Language
    {
        CSharp,
        VisualBasic
    }

    /// <summary>
    /// Determine what to do with the expressions
    /// </summary>
    public enum RunType
    {
        /// <summary>
        /// Only compile the expressions
        /// </summary>
        CompileOnly,
        /// <summary>
        /// <para>
        /// Only run the script one time then exit.
        /// </para>
        /// </summary>
        RunOnce,
        /// <summary>
        /// <para>
        /// Run on startup then listen for the following events:
        /// message queue messages (append & pop), message changes, message
        /// loading, message flagging.  Re-run the scripts whenever any one
        /// of these events take place.
        /// </para>
        /// </summary>
        Run,
        /// <summary>
        /// <para>
        /// Executes the SelectedIndexChanged event on the next message
        /// so new scripts can monitor for specific events.
        /// </para>
        /// </summary>
        Next,
        /// <summary>
        /// <para>
        /// Executes the SelectedIndexChanged event on the previous message
        /// so the scripts can montior for specific events.
        /// <para>
        /// </summary>
        Previous,
        // the names the app uses: None and Unknown only compile, SingleShot runs once, All runs every message
        None = CompileOnly,
        Unknown = CompileOnly,
        SingleShot = RunOnce,
        All = Run
    }

    /// <summary>
    /// Progress delegate, can be used for background loading of file/s
    /// </summary>
    /// <param name="sender">The instance of the source injecting the errors (normally <see cref="IMessageSource"/></param>
    /// <param name="e">Event arguments for the <see cref="StatusEventArgs"/></param>
    public delegate void ProgressDelegate(Object sender, StatusEventArgs e);
}
