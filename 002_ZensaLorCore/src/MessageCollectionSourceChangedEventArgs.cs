using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Event argument container for event raised when message collection source is changed.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class MessageCollectionSourceChangedEventArgs : EventArgs
    { }
}
