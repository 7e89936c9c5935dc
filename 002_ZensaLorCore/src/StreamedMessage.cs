using System.Text;

namespace ZensaLor.Core
{
    /// <summary>
    /// A message read from its source when its text is asked for: its position and size in the source stream, or
    /// text of its own once it has been set.
    /// </summary>
    public class StreamedMessage : IMessage
    {
        private readonly IStreamedMessageSource _source;
        private string _data;

        public StreamedMessage(IStreamedMessageSource source, long position, int size)
        {
            _source = source;
            Position = position;
            Size = size;
        }

        /// <summary>Creates a message that has only its text.</summary>
        public StreamedMessage(string data)
        {
            _data = data ?? string.Empty;
            Size = _data.Length;
        }

        public IStreamedMessageSource Source => _source;

        public long Position { get; set; }

        public int Size { get; set; }

        public DataContentState ContentState { get; set; }

        /// <summary>Gets whether the text was set after the message was read.</summary>
        public bool Modified { get; private set; }

        public string Data => _data ?? _source?.GetMessageData(this) ?? string.Empty;

        public byte[] RawData => _data == null && _source != null
            ? _source.GetRawMessageData(this)
            : (_source?.Framing?.Encoding ?? Encoding.UTF8).GetBytes(Data);

        public void SetData(string value)
        {
            _data = value ?? string.Empty;
            Modified = true;
        }

        public override string ToString()
        {
            return Data;
        }
    }
}
