using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// An HL7 listener on one address and port, as the receive screens set it up. It runs the
    /// <see cref="HL7ConnectionServer"/>, which accepts the connections; each one hands on the messages
    /// it receives and answers each with an ACK.
    /// </summary>
    public class HL7Server
    {
        private HL7ConnectionServer _server;

        public MessageFraming Framing { get; set; }

        public IPEndPoint EndPoint { get; set; }

        /// <summary>Seconds a connection may wait for its next message before it is closed; 0 waits for ever.</summary>
        public int StaleConnectionTimeoutSeconds { get; set; } = 60 * 60;

        public bool KeepAlive { get; set; }

        public bool NoDelay { get; set; }

        public bool DontLinger { get; set; }

        /// <summary>
        /// Bytes a message may have: a connection is closed when more have come without the message's end before
        /// it reads again (it reads up to ReceiveBufferSize bytes at a time); 0 sets no limit.
        /// </summary>
        public int MaximumMessageSize { get; set; }

        /// <summary>How the screen that takes the messages treats batches; the listener hands on what it receives.</summary>
        public BatchMode BatchMode { get; set; }

        public bool UseSsl { get; set; }

        public X509Certificate2 SslCertificate { get; set; }

        /// <summary>What is written to one log file per connection in <see cref="LoggingDirectoryPath"/>.</summary>
        public ProtocolLogLevel DebugLogging { get; set; }

        public string LoggingDirectoryPath { get; set; }

        public bool IsStarted
        {
            get { return _server != null && _server.IsStarted; }
        }

        public event ConnectionAcceptedDelegate ConnectionAccepted;

        public event DataDelegate MessageReceived;

        public event ConnectionClosedDelegate ConnectionClosed;

        /// <summary>
        /// Gets the framing used on the connections: a framing without end bytes cannot mark where a message
        /// ends on a connection, so MLLP is used then.
        /// </summary>
        private MessageFraming ConnectionFraming
        {
            get { return Framing != null && Framing.EndFrameBytes.Length > 0 ? Framing : Framings.MLLPv1; }
        }

        public void Start(IPAddress address, int port)
        {
            EndPoint = new IPEndPoint(address, port);
            Start();
        }

        public void Start()
        {
            if (UseSsl)
            {
                throw new NotSupportedException("The listener does not accept SSL/TLS connections.");
            }

            var server = new HL7ConnectionServer(EndPoint);
            server.ClientConnected += Accept;
            server.Start();
            EndPoint = (IPEndPoint)server.InternalSocket.LocalEndPoint;
            _server = server;
        }

        public void Stop()
        {
            var server = _server;
            _server = null;
            if (server != null && server.IsStarted)
            {
                server.Stop();
            }
        }

        private void Accept(HL7ConnectionServer sender, HL7ServerConnection connection)
        {
            var socket = connection.Socket;
            if (KeepAlive)
            {
                TcpHelper.SetKeepAlive(socket, 1 * 60 * 1000, 10 * 1000);
            }

            if (DontLinger)
            {
                socket.LingerState = new LingerOption(true, 0);
            }

            socket.NoDelay = NoDelay;

            connection.MessageFraming = ConnectionFraming;
            connection.TimeoutInMilliseconds = StaleConnectionTimeoutSeconds > 0 ? (int)Math.Min(int.MaxValue, StaleConnectionTimeoutSeconds * 1000L) : Timeout.Infinite;
            connection.MaxBufferSize = MaximumMessageSize > 0 ? MaximumMessageSize + connection.ReceiveBufferSize : int.MaxValue;

            var log = OpenLog(connection);
            if (log != null)
            {
                connection.MessageReceived += (c, text) => Log(log, "Received", text);
                connection.SendingAck += (c, ack) => Log(log, "ACK", ack);
            }

            connection.MessageReceived += (c, text) => MessageReceived?.Invoke(c, text);
            connection.ConnectionClosed += (c, error, text) =>
            {
                if (log != null)
                {
                    log.Log("Connection closed: {0} {1}", error, text);
                    log.Close();
                }

                ConnectionClosed?.Invoke(c, error, text);
            };

            ConnectionAccepted?.Invoke(connection.EndPoint, connection);
            connection.Start();
        }

        private HL7ProtocolLogger OpenLog(HL7Connection connection)
        {
            if (DebugLogging == ProtocolLogLevel.None || string.IsNullOrEmpty(LoggingDirectoryPath))
            {
                return null;
            }

            var name = FileUtility.CleanFileName(string.Format("{0}_{1}_{2:yyyyMMdd_HHmmss}.log", EndPoint, connection.EndPoint, DateTime.Now));
            var log = new HL7ProtocolLogger(Path.Combine(LoggingDirectoryPath, name)) { LogLevel = DebugLogging };
            try
            {
                Directory.CreateDirectory(LoggingDirectoryPath);
                log.Log("Connection accepted from {0} on {1}", connection.EndPoint, EndPoint);
                return log;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Log(HL7ProtocolLogger log, string what, string text)
        {
            if (log.LogLevel != ProtocolLogLevel.RawNetworkData)
            {
                log.Log("{0}: {1}", what, text);
                return;
            }

            var framing = ConnectionFraming;
            var bytes = framing.StartFrameBytes.Concat(framing.Encoding.GetBytes(text)).Concat(framing.EndFrameBytes).ToArray();
            log.Log(bytes, 0, bytes.Length);
        }
    }
}
