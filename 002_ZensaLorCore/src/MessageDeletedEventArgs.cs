using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Event args argument container for event fired when message is deleted event.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class MessageDeletedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public IMessage Message
        {
            get { return _message; }
            private set { _message = value; }
        }

        /// <summary>
        /// Gets or sets the index of the message.
        /// </summary>
        /// <value>
        /// The index of the message.
        /// </value>
        public int MessageIndex
        {
            get { return _messageIndex; }
            private set { _messageIndex = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageDeletedEventArgs"/> class.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="m">The message.</param>
        public MessageDeletedEventArgs(int index, IMessage m)
        {
            MessageIndex = index;
            Message = m;
        }

        private IMessage _message;
        private int _messageIndex;
    }
}
