using System.Net.Sockets;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// One connection accepted by the listener: receives framed messages and answers each with an ACK.
    /// </summary>
    public class HL7ServerConnection : HL7Connection
    {
        public HL7ServerConnection(Socket socket)
            : base(socket.RemoteEndPoint, HL7ConnectionType.Server)
        {
            _socket = socket;
        }

        internal Socket Socket
        {
            get { return _socket; }
        }

        /// <summary>
        /// Starts receiving, once the connection is set up.
        /// </summary>
        public void Start()
        {
            startReceiving();
        }
    }
}
