/*
 * Identifies one message by its key, the collection it came from and its position in that
 * collection, and formats that location for display.
 */
using ZensaLor.Core.Hl7;
using System;

namespace ZensaLor.Core
{
    public class MessageInfo
    {
        private string key;
        private readonly MessageCollection messageCollection;
        private readonly IMessage message;
        private readonly int index;

        /// <summary>
        /// No argument is checked, so null values are stored as given.
        /// </summary>
        public MessageInfo(string key, MessageCollection collection, IMessage message, int index)
        {
            Key = key;
            messageCollection = collection;
            this.message = message;
            this.index = index;
        }

        public string Key
        {
            get { return key; }
            private set { key = value; }
        }

        public MessageCollection MessageCollection
        {
            get { return messageCollection; }
        }

        public IMessage Message
        {
            get { return message; }
        }

        public int Index
        {
            get { return index; }
        }

        /// <summary>
        /// Gives text such as "[Name][3]" from the collection's name and index; a null collection
        /// makes this throw.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}][{1}]", MessageCollection.Name, Index);
        }
    }
}
