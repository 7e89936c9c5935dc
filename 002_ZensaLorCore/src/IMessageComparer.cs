using System.Collections.Generic;

namespace ZensaLor.Core
{
    /// <summary>
    /// Equality comparer for messages.
    /// </summary>
    /// <seealso cref="System.Collections.Generic.IEqualityComparer{ZensaLor.Core.IMessage}" />
    public class IMessageComparer : IEqualityComparer<IMessage>
    {
        #region Implementation of IEqualityComparer<IMessage>

        /// <summary>
        /// Determines whether the specified instances are equal.
        /// </summary>
        /// <param name="x">The first object of type <see cref="ZensaLor.Core.IMessage" /> to compare</param>
        /// <param name="y">The second object of type <see cref="ZensaLor.Core.IMessage" /> to compare.</param>
        /// <returns><c>true</c> if the specified objects are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(IMessage x, IMessage y)
        {
            return (x == y) || (x.Position == y.Position && x.Size == y.Size && x.Data == y.Data);
        }

        /// <summary>
        /// Returns a hash code for the specified object.
        /// </summary>
        /// <param name="message">The <see cref="ZensaLor.Core.IMessage" /> for which a hash code is to be returned.</param>
        /// <returns>
        /// A hash code for the specified object.
        /// </returns>
        public int GetHashCode(IMessage message)
        {
            return message.Size << 14 + (int)message.Position;
        }

        #endregion
    }
}
