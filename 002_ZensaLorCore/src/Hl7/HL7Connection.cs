using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NLog;

namespace ZensaLor.Core.Hl7
{
    public class HL7Connection
    {
        protected enum HL7ConnectionType
        {
            None,
            Client,
            Server
        }

        protected static readonly EndPoint _emptyEndPoint = new IPEndPoint(IPAddress.None, 0);
        private static readonly Logger logger = LogManager.GetLogger("COMM");

        private readonly SocketAsyncEventArgs _args = new SocketAsyncEventArgs();
        private readonly object _connectionLock = new object();
        private readonly Timer _timeoutTimer;
        protected readonly Buffer<byte> _bbuffer = new Buffer<byte>();

        private MessageFraming _messageFraming;
        private EndPoint _endpoint;
        private int _sendBufferSize;
        private int _receiveBufferSize;
        private int _timeout;
        private int _maxBufferSize;
        private HL7ConnectionType _connectionType;

        protected event DataDelegate MessageReceived;
        protected event DataDelegate AckReceived;
        protected event DataDelegate SendingAck;
        public event ConnectionClosedDelegate ConnectionClosed;
        public event ConnectionEstablishedDelegate ConnectionEstablished;

        protected HL7Connection(EndPoint endpoint, HL7ConnectionType connectionType)
        {
            ConnectionType = connectionType;
            _endpoint = endpoint;

            TimeoutInMilliseconds = 10000;
            SendBufferSize = 64 * 1024;
            ReceiveBufferSize = 64 * 1024;
            MaxBufferSize = 100 * 1024;

            _args.Completed += socketEvent_Completed;
            _timeoutTimer = new Timer(timeoutTimer_Completed);
        }

        public EndPoint EndPoint
        {
            get
            {
                return _endpoint;
            }

            set
            {
                Close();
                _endpoint = value;
            }
        }

        public MessageFraming MessageFraming
        {
            get { return _messageFraming ?? (_messageFraming = MessageFraming.Default); }
            set { _messageFraming = value; }
        }

        public int SendBufferSize
        {
            get { return _sendBufferSize; }
            set { _sendBufferSize = value; }
        }

        public int ReceiveBufferSize
        {
            get { return _receiveBufferSize; }
            set { _receiveBufferSize = value; }
        }

        public int TimeoutInMilliseconds
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        public int MaxBufferSize
        {
            get { return _maxBufferSize; }
            set { _maxBufferSize = value; }
        }

        /// <summary>
        /// Socket connection for the client or server connection
        /// </summary>
        protected Socket _socket = null;

        protected HL7ConnectionType ConnectionType
        {
            get { return _connectionType; }
            set { _connectionType = value; }
        }

        public void Close()
        {
            Close(CommError.ShutdownRequested);
        }

        protected void startReceiving()
        {
            lock (_connectionLock)
            {
                if (_socket == null)
                    return;

                _socket.SendBufferSize = SendBufferSize;
                _socket.ReceiveBufferSize = ReceiveBufferSize;
                InvokeMethod(SocketAsyncOperation.Receive);
            }
        }

        protected void InvokeMethod(SocketAsyncOperation op)
        {
            SocketAsyncMethod method;
            switch (op)
            {
                case SocketAsyncOperation.Send:
                    if (_socket == null)
                    {
                        _socket = new Socket(EndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp)
                        {
                            Blocking = false,
                            SendBufferSize = SendBufferSize,
                            ReceiveBufferSize = ReceiveBufferSize
                        };
                        _args.RemoteEndPoint = EndPoint;
                        method = _socket.ConnectAsync;
                    }
                    else
                    {
                        _args.SetBuffer(_bbuffer.Array, 0, _bbuffer.Length);
                        method = _socket.SendAsync;
                    }
                    break;
                case SocketAsyncOperation.Receive:
                    if (_bbuffer.Length + ReceiveBufferSize > MaxBufferSize)
                    {
                        logger.Error("Message exceeds maximum message buffer size of {0}", MaxBufferSize);
                        Close(CommError.MaximumMessageSizeReached);
                        return;
                    }
                    _bbuffer.EnsureSpaceAvailable(ReceiveBufferSize);
                    _args.SetBuffer(_bbuffer.Array, _bbuffer.Length, _bbuffer.SpaceAvailable);
                    method = _socket.ReceiveAsync;
                    break;
                default:
                    logger.Error("Unexpected socket operation : '{0}'", op);
                    Close(CommError.UnexpectedOperation, string.Format(CultureInfo.InvariantCulture, "Unexpected socket operation : '{0}'", op));
                    return;
            }

            _timeoutTimer.Change(TimeoutInMilliseconds, Timeout.Infinite);
            SocketExtensionMethods.InvokeAsyncMethod(_socket, method, socketEvent_Completed, _args);
        }

        protected void ProtocolStepComplete(SocketAsyncEventArgs e)
        {
            switch (e.LastOperation)
            {
                case SocketAsyncOperation.Connect:
                    if (ConnectionEstablished != null)
                        ConnectionEstablished(this);
                    InvokeMethod(SocketAsyncOperation.Send);
                    break;
                case SocketAsyncOperation.Send:
                    // clear the buffer, so that it we're ready for the next message
                    _bbuffer.Length = 0;
                    InvokeMethod(SocketAsyncOperation.Receive);
                    break;
                case SocketAsyncOperation.Receive:
                    var error = Receive(e);
                    if (error != CommError.Success)
                    {
                        Close(error);
                        return;
                    }

                    // look for frame start bytes
                    var idx = _bbuffer.Array.Find(0, _bbuffer.Length, MessageFraming.Preamble);
                    if (idx == -1)
                    {
                        Close(CommError.StartBytesNotFound);
                        return;
                    }
                    var text = MessageFraming.Encoding.GetString(_bbuffer.Array, idx, _bbuffer.Length - idx);
                    if (ConnectionType == HL7ConnectionType.Server)
                    {
                        if (MessageReceived != null)
                            MessageReceived(this, text);

                        var ack = HL7Helper.BuildAckFromMessage(text, "ACK", DateTime.Now.ToString("yyyyMMddHHmmssfff"), "AA", string.Empty);

                        if (SendingAck != null)
                            SendingAck(this, ack);

                        // a message has been received, from this point, respond with an ack
                        var bytes = ack.ToCharArray();
                        SetMessageBuffer(bytes, 0, bytes.Length);
                        InvokeMethod(SocketAsyncOperation.Send);
                    }
                    else
                    {
                        if (AckReceived != null)
                            AckReceived(this, text);
                    }
                    break;
                default:
                    logger.Error("Unexpected socket operation : '{0}'", e.LastOperation);
                    Close(CommError.UnexpectedOperation, string.Format(CultureInfo.InvariantCulture, "Unexpected socket operation : '{0}'", e.LastOperation));
                    break;
            }
        }

        #region Events

        void socketEvent_Completed(object sender, SocketAsyncEventArgs e)
        {
            lock (_connectionLock)
            {
                if (_socket == null)
                    return;
                _timeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);

                // catch any socket errors and close the connection
                if (e.SocketError != SocketError.Success)
                {
                    Close(CommError.SocketError, string.Format(CultureInfo.InvariantCulture, "Socket error {0} encountered.", e.SocketError));
                    return;
                }

                // if there are no socket errors, handle the succeeded connection
                ProtocolStepComplete(e);
            }
        }

        private void timeoutTimer_Completed(object state)
        {
            Close(CommError.Timeout);
        }

        #endregion

        #region Helpers

        protected CommError Receive(SocketAsyncEventArgs args)
        {
            lock (_connectionLock)
            {
                var bytesRead = args.BytesTransferred;

                // if no bytes are read, close the connection
                if (bytesRead == 0)
                {
                    return CommError.CloseRequestedByClient;
                }

                _bbuffer.Length += args.BytesTransferred;

                if (_bbuffer.Array.Find(0, _bbuffer.Length, MessageFraming.EndFrameBytes) != -1)
                {
                    return CommError.Success;
                }
                
                // if the end frames are not preset, receive again
                InvokeMethod(SocketAsyncOperation.Receive);

                return CommError.Success;
            }
        }

        protected void SetMessageBuffer(char[] data, int offset, int count)
        {
            // clears the buffer first
            _bbuffer.Length = 0;
            _bbuffer.EnsureSpaceAvailable(MessageFraming.Encoding.GetMaxByteCount(count) + MessageFraming.Preamble.Length + MessageFraming.EndFrameBytes.Length);
            _bbuffer.Append(MessageFraming.Preamble, 0, MessageFraming.Preamble.Length);
            _bbuffer.Length += MessageFraming.Encoding.GetBytes(data, offset, count, _bbuffer.Array, _bbuffer.Length);
            _bbuffer.Append(MessageFraming.EndFrameBytes, 0, MessageFraming.EndFrameBytes.Length);
        }

        #endregion

        public void Close(CommError error)
        {
            Close(error, null);
        }

        protected void Close(CommError error, string message)
        {
            lock(_connectionLock) 
            {
                if(_socket == null)
                    return;

                // disable the timeout timer
                _timeoutTimer.Change(Timeout.Infinite, Timeout.Infinite);

                try
                {
                    if (_socket.Connected)
                    {
                        _socket.Shutdown(SocketShutdown.Both);
                        _socket.Disconnect(false);
                    }
                }
                finally
                {
                    _socket.Close();
                    _socket = null;

                    if (ConnectionClosed != null)
                        ConnectionClosed(this, error, message ?? string.Empty);
                }
            }
        }
    }
}
