using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// One step of an <see cref="HL7Client"/>'s protocol, raised while its log level is not None.
    /// </summary>
    public class HL7ClientProtocolEventArgs : EventArgs
    {
        private readonly HL7Client _client;

        public HL7ClientProtocolEventArgs(HL7Client client)
        {
            _client = client;
        }

        public HL7ClientLogEventType EventType { get; set; }

        public string Message { get; private set; }

        /// <summary>The bytes read or written in this step, as text in the client's encoding.</summary>
        public string Data { get; private set; }

        public void Set(string message, byte[] buffer, int offset, int length)
        {
            Message = message;
            Data = buffer == null ? null : _client.Framing.Encoding.GetString(buffer, offset, length);
        }

        public override string ToString()
        {
            return string.Format("{0} {1}: {2}{3}", _client.RemoteEndPoint, EventType, Message, Data == null ? null : " " + Data);
        }
    }
}
