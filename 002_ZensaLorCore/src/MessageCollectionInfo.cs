/*
 * Wraps a message collection with UI-facing state: a selection flag, an arbitrary tag and a
 * current message index. Select and Tag raise PropertyChanged only when their value changes. The
 * collection is fixed at construction, and Count reads through to it.
 */
using System.ComponentModel;

namespace ZensaLor.Core
{
    public class MessageCollectionInfo : INotifyPropertyChanged
    {
        #region Selection Change Notification

        private bool select;

        private object tag;

        private MessageCollection messageCollection;

        private int messageIndex;

        public MessageCollectionInfo(MessageCollection coll)
        {
            MessageCollection = coll;
        }

        public bool Select
        {
            get { return select; }
            set
            {
                if (select != value)
                {
                    select = value;
                    OnPropertyChanged("Select");
                }
            }
        }

        public MessageCollection MessageCollection
        {
            get { return messageCollection; }
            private set { messageCollection = value; }
        }

        public int MessageIndex
        {
            get { return messageIndex; }
            // Unlike Select and Tag, setting the index raises no change notification.
            set { messageIndex = value; }
        }

        public int Count
        {
            // Reads the wrapped collection on each call, so a null collection passed to the
            // constructor makes this throw.
            get { return MessageCollection.Count; }
        }

        public object Tag
        {
            get { return tag; }
            set
            {
                // On object values != compares references, so an equal but distinct boxed value
                // still counts as a change and raises the event.
                if (tag != value)
                {
                    tag = value;
                    OnPropertyChanged("Tag");
                }
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Selection Change Notification

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
