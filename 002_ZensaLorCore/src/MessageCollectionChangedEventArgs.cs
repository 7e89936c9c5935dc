using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Event argument container for event raised when message collection is changed.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class MessageCollectionChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MessageCollectionChangedEventArgs"/> class.
        /// </summary>
        /// <param name="forceUpdate">if set to <c>true</c> [force update].</param>
        public MessageCollectionChangedEventArgs(bool forceUpdate)
        {
            ForceUpdate = forceUpdate;
        }

        /// <summary>
        /// Gets a value indicating whether [force update].
        /// </summary>
        /// <value>
        /// <c>true</c> if [force update]; otherwise, <c>false</c>.
        /// </value>
        public bool ForceUpdate
        {
            get { return _forceUpdate; }
            private set { _forceUpdate = value; }
        }

        private bool _forceUpdate;
    }
}
