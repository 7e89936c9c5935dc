using System;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    /// <summary>
    /// A message of a collection with its parsed form, shared by the views that show it. A view that edits the parsed
    /// message calls <see cref="FireMessageChanged"/>: the text of the message is updated and the other views hear of it.
    /// </summary>
    public class CachedHL7Message
    {
        public static readonly CachedHL7Message Empty = new CachedHL7Message(null, string.Empty, -1);

        private HL7Message _hl7Message;

        public CachedHL7Message(MessageCollection messageCollection, IMessage message, int messageIndex)
        {
            MessageCollection = messageCollection;
            Message = message;
            MessageIndex = messageIndex;
        }

        public CachedHL7Message(MessageCollection messageCollection, string data, int messageIndex)
            : this(messageCollection, new StreamedMessage(data), messageIndex)
        {
        }

        public event EventHandler MessageChanged;

        public MessageCollection MessageCollection { get; }

        public IMessage Message { get; }

        public int MessageIndex { get; }

        /// <summary>Gets (parsed on first use) or sets the parsed message.</summary>
        public HL7Message HL7Message
        {
            get { return _hl7Message ?? (_hl7Message = new HL7Message(Message.Data)); }
            set { _hl7Message = value; }
        }

        /// <summary>Gives the message new text.</summary>
        public void SetMessage(string data)
        {
            Message.SetData(data);
            _hl7Message = null;
            MessageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the edited parsed message back into the message and tells the views.</summary>
        public void FireMessageChanged()
        {
            if (_hl7Message != null && _hl7Message.IsDirty)
            {
                Message.SetData(_hl7Message.ToString());
            }

            MessageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
