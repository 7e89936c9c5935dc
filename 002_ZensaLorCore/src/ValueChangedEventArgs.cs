using System;

namespace ZensaLor.Core
{
    /// <summary>
    /// Event args arguments container for event args on changed values.
    /// </summary>
    /// <seealso cref="System.EventArgs" />
    public class ValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the previous value.
        /// </summary>
        /// <value>
        /// The previous value.
        /// </value>
        public string PreviousValue
        {
            get { return _previousValue; }
            private set { _previousValue = value; }
        }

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
        /// Initializes a new instance of the <see cref="ValueChangedEventArgs"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="previousValue">The previous value.</param>
        public ValueChangedEventArgs(IMessage message, string previousValue)
        {
            Message = message;
            PreviousValue = previousValue;
        }

        private string _previousValue;
        private IMessage _message;
    }
}
