/*
 * Sends HL7 messages over TCP, optionally inside SSL/TLS, and waits for the framed acknowledgement
 * the peer writes back. A send connects lazily and encodes the string in chunks into a shared byte
 * buffer, between the configured start and end frame bytes. Each chunk is written under a
 * per-write timeout, then the same buffer receives bytes until a complete framed ack is found and
 * stored in LastAck. Every failure goes through HandleException, which notifies OnException
 * subscribers and always throws, and the public send methods close the connection first. Close
 * swaps in a fresh TcpClient so the next send can reconnect, and the two frame buffers are
 * per-instance state shared by every send on this client.
 */
namespace ZensaLor.Core.Hl7
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds one connection at a time in _tcpClient and _stream; ConnectAsync fills them and Close
    /// tears them down and installs a new, unconnected TcpClient.
    /// </summary>
    public class HL7Client
    {
        /// <summary>
        /// Space reserved in the shared byte and char buffers before each send; the chunk size and
        /// the largest readable ack both derive from it.
        /// </summary>
        public const int InternalBufferSize             = 1024 * 32;
        /// <summary>
        /// Defaults copied onto the socket in ConnectAsync unless SendBufferSize or
        /// ReceiveBufferSize is changed before connecting.
        /// </summary>
        public const int DefaultTcpSendBufferSize       = 1024 * 64;
        public const int DefaultTcpReceiveBufferSize    = 1024 * 32;

        /// <summary>
        /// One event-args instance reused for every log event; RaiseLogEvent locks on it while
        /// filling and dispatching it.
        /// </summary>
        private readonly HL7ClientProtocolEventArgs _protocolEventArgs;
        private readonly bool _useLocalEndpoint;
        /// <summary>
        /// Kept apart from _localEndPoint, which ConnectAsync overwrites with the address actually
        /// bound, so Close can bind each new TcpClient to the endpoint the caller asked for.
        /// </summary>
        private readonly IPEndPoint _bindLocalEndPoint;
        /// <summary>
        /// Encoded bytes of the chunk being written, and afterwards the landing area for the
        /// acknowledgement read.
        /// </summary>
        private readonly Buffer<byte> _defaultEncodingFrameBuffer = new Buffer<byte>();
        /// <summary>
        /// Holds the chars of the current chunk so Encoding.GetBytes can work on an array slice.
        /// </summary>
        private readonly Buffer<char> _unicodeFrameBuffer = new Buffer<char>();
        private TcpClient _tcpClient;
        private Stream _stream;
        private IPEndPoint _localEndPoint = new IPEndPoint(IPAddress.None, 0);
        private IPEndPoint _remoteEndPoint;
        private string _sslCertificateHashString;
        /// <summary>
        /// Letters and digits of the hash string, upper-cased, compared against server certificate
        /// thumbprints.
        /// </summary>
        private string _sslCertificateHashStringNormalized;
        /// <summary>
        /// True while the hash string is pure hex and no certificate has been loaded for it; lets
        /// ValidateServerCertificate try one late certificate lookup.
        /// </summary>
        private bool _sslReconnectWithServerProvidedCertificate;
        /// <summary>
        /// Milliseconds; also the limit for connecting and for the SSL handshake. Zero or less
        /// disables the cancel timers for sends, connects and handshakes.
        /// </summary>
        private int _sendTimeout = 10 * 1000;
        private int _receiveTimeout = 10 * 1000;
        private int _sendBufferSize = DefaultTcpSendBufferSize;
        private int _receiveBufferSize = DefaultTcpReceiveBufferSize;
        private MessageFraming _framing;

        /// <summary>
        /// Handler fields are volatile and changed only by compare-exchange in the event accessors,
        /// so readers always see a complete delegate list.
        /// </summary>
        private volatile AckReceivedDelegate _ackReceived;
        private volatile ExceptionDelegate _onException;
        private volatile ConnectedDelegate _onConnected;
        private volatile ConnectionClosedDelegate _onConnectionClosed;
        private volatile EventHandler<HL7ClientProtocolEventArgs> _onLogEvent;

        /// <summary>
        /// Cleared at the start of every send and set only when a complete ack has been parsed, so
        /// it stays null after a failed send.
        /// </summary>
        private string _lastAck;
        private string _sslEndpointHostName;
        private bool _keepAlive;
        private bool _noDelay;
        private bool _dontLinger;
        private ProtocolLogLevel _logLevel;

        public event AckReceivedDelegate AckReceived
        {
            add
            {
                // Lock-free subscribe: combine with a snapshot and publish with CompareExchange
                // only if the field still holds that snapshot; if another thread changed it
                // meanwhile, the returned value becomes the new snapshot and the loop retries.
                var initialValue = _ackReceived;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (AckReceivedDelegate)Delegate.Combine(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _ackReceived, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
            remove
            {
                // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
                // leaves the list unchanged.
                var initialValue = _ackReceived;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (AckReceivedDelegate)Delegate.Remove(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _ackReceived, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
        }

        public event ExceptionDelegate OnException
        {
            add
            {
                // Same compare-exchange retry as the AckReceived accessors.
                var initialValue = _onException;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (ExceptionDelegate)Delegate.Combine(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onException, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
            remove
            {
                var initialValue = _onException;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (ExceptionDelegate)Delegate.Remove(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onException, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
        }

        public event ConnectedDelegate OnConnected
        {
            add
            {
                // Same compare-exchange retry as the AckReceived accessors.
                var initialValue = _onConnected;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (ConnectedDelegate)Delegate.Combine(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onConnected, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
            remove
            {
                var initialValue = _onConnected;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (ConnectedDelegate)Delegate.Remove(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onConnected, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
        }

        public event ConnectionClosedDelegate OnConnectionClosed
        {
            add
            {
                // Same compare-exchange retry as the AckReceived accessors.
                var initialValue = _onConnectionClosed;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (ConnectionClosedDelegate)Delegate.Combine(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onConnectionClosed, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
            remove
            {
                var initialValue = _onConnectionClosed;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (ConnectionClosedDelegate)Delegate.Remove(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onConnectionClosed, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
        }

        public event EventHandler<HL7ClientProtocolEventArgs> OnProtocolLogEvent
        {
            add
            {
                // Same compare-exchange retry as the AckReceived accessors.
                var initialValue = _onLogEvent;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (EventHandler<HL7ClientProtocolEventArgs>)Delegate.Combine(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onLogEvent, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
            remove
            {
                var initialValue = _onLogEvent;
                var testValue = initialValue;

                do
                {
                    initialValue = testValue;
                    var newValue = (EventHandler<HL7ClientProtocolEventArgs>)Delegate.Remove(initialValue, value);
                    testValue = Interlocked.CompareExchange(ref _onLogEvent, newValue, initialValue);
                }
                while (testValue != initialValue);
            }
        }

        /// <summary>
        /// Leaves the socket unbound so the OS picks the local address and port at connect time.
        /// </summary>
        public HL7Client(IPEndPoint endPoint)
            : this(null, endPoint)
        {
        }

        public HL7Client(IPAddress ipAddress, int port)
            : this(null, new IPEndPoint(ipAddress, port))
        {
        }

        /// <summary>
        /// A non-null localEndpoint binds the socket at once in the TcpClient constructor, and
        /// every replacement made by Close binds to it again.
        /// </summary>
        public HL7Client(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint)
        {
            _protocolEventArgs = new HL7ClientProtocolEventArgs(this);
            _remoteEndPoint = remoteEndpoint;

            if (localEndpoint == null)
            {
                _tcpClient = new TcpClient();
            }
            else
            {
                _useLocalEndpoint = true;
                _localEndPoint = localEndpoint;
                _bindLocalEndPoint = localEndpoint;
                _tcpClient = new TcpClient(_localEndPoint);
            }
        }

        /// <summary>
        /// Falls back to MessageFraming.Default on first read; assigning null brings the default
        /// back on the next read.
        /// </summary>
        public MessageFraming Framing { get { return _framing ?? (_framing = MessageFraming.Default); } set { _framing = value; } }

        public int SendTimeout { get { return _sendTimeout; } set { _sendTimeout = value; } }

        public int ReceiveTimeout { get { return _receiveTimeout; } set { _receiveTimeout = value; } }

        public int SendBufferSize { get { return _sendBufferSize; } set { _sendBufferSize = value; } }

        public int ReceiveBufferSize { get { return _receiveBufferSize; } set { _receiveBufferSize = value; } }

        /// <summary>
        /// Private setter: only the start of a send and a parsed ack change it.
        /// </summary>
        public string LastAck { get { return _lastAck; } private set { _lastAck = value; } }

        public IPEndPoint RemoteEndPoint { get { return _remoteEndPoint; } set { _remoteEndPoint = value; } }

        /// <summary>
        /// Reports IPAddress.None with port 0 until a connect succeeds, unless a local endpoint was
        /// passed to the constructor.
        /// </summary>
        public EndPoint LocalEndPoint { get { return _localEndPoint; } }

        public string SslEndpointHostName { get { return _sslEndpointHostName; } set { _sslEndpointHostName = value; } }

        public bool KeepAlive { get { return _keepAlive; } set { _keepAlive = value; } }

        public bool NoDelay { get { return _noDelay; } set { _noDelay = value; } }

        public bool DontLinger { get { return _dontLinger; } set { _dontLinger = value; } }

        public ProtocolLogLevel LogLevel { get { return _logLevel; } set { _logLevel = value; } }

        public string SslCertificateHashString
        {
            get
            {
                return _sslCertificateHashString;
            }
            set
            {
                // Null is stored as empty, so after any assignment the getter does not return
                // null.
                var valueString = value ?? string.Empty;
                _sslCertificateHashString = valueString;

                // Normalizes by dropping separators and upper-casing, e.g. "ab:cd 12" becomes
                // "ABCD12", which lines up with the upper-case hex of GetCertHashString.
                var sb = new StringBuilder();
                _sslCertificateHashString.Where(char.IsLetterOrDigit).ForEach(c => sb.Append(char.ToUpperInvariant(c)));
                _sslCertificateHashStringNormalized = sb.ToString();
                // Any non-hex character means the value is not a thumbprint, so a certificate is
                // looked up now by the raw string and later compared by equality.
                if (_sslCertificateHashStringNormalized.Any(c => !IsHexDigit(c)))
                {
                    _sslServerCertificate = CertificateHelper.GetCertificate(_sslCertificateHashString);

                    if (_sslServerCertificate == null)
                    {
                        // HandleException always throws, so a failed lookup ends the assignment
                        // after the raw string has already been stored.
                        HandleException(new Exception(String.Format("Unable to access specified server certificate '{0}'", _sslCertificateHashString)));
                    }

                    _sslReconnectWithServerProvidedCertificate = false;
                }
                else
                {
                    // Pure hex, including the empty string, is treated as a thumbprint; any
                    // certificate lookup waits for the first failed policy check in
                    // ValidateServerCertificate.
                    _sslReconnectWithServerProvidedCertificate = true;
                }
            }
        }

        /// <summary>
        /// Certificate compared by equality when the thumbprint match fails; null until a lookup
        /// returns one.
        /// </summary>
        private X509Certificate2 _sslServerCertificate;

        /// <summary>
        /// Blocks on the async path; failures surface wrapped in an AggregateException by
        /// Task.Wait.
        /// </summary>
        public void Send(string message, HL7SendOption sendOption = HL7SendOption.Standard)
        {
            SendAsync(message, sendOption, CancellationToken.None).Wait();
        }

        /// <summary>
        /// Streams count raw bytes from messageStream without encoding, optionally framed, then
        /// always waits for an ack in the same buffer.
        /// </summary>
        public async Task SendAsync(Stream messageStream, int count, bool sendFraming, CancellationToken cancellationToken)
        {
            try
            {
                LastAck = null;

                if (messageStream == null)
                {
                    // HandleException throws, so nothing after this runs for a null stream.
                    HandleException(new ArgumentException("Message cannot be null.", "messageStream"));
                }

                // Uses TcpClient.Connected, which reflects the state seen by the last socket
                // operation, not the probe in the Connected property below.
                if (_tcpClient.Connected == false)
                {
                    await ConnectAsync(cancellationToken).ConfigureAwait(false);
                }

                // Resets the shared byte buffer and ensures at least InternalBufferSize bytes; the
                // array is then used as scratch space, ignoring Length.
                _defaultEncodingFrameBuffer.Length = 0;
                _defaultEncodingFrameBuffer.EnsureSpaceAvailable(InternalBufferSize);

                var buffer = _defaultEncodingFrameBuffer.Array;

                if (sendFraming)
                {
                    await _stream.WriteAsync(Framing.StartFrameBytes,  0, Framing.StartFrameBytes.Length, cancellationToken);
                }

                var remainingCount = count;

                // Copies in pieces of at most buffer.Length; e.g. count 70000 with a 32768-byte
                // array reads 32768, 32768 and 4464, or less when a read returns fewer bytes.
                while (remainingCount > 0)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    var length = await messageStream.ReadAsync(buffer, 0, Math.Min(remainingCount, buffer.Length), cancellationToken).ConfigureAwait(false);

                    // A source that ends early stops the copy; the shorter content is still framed
                    // and the ack is still awaited.
                    if (length == 0)
                    {
                        break;
                    }

                    await _stream.WriteAsync(buffer, 0, length, cancellationToken).ConfigureAwait(false);
                    remainingCount -= length;
                }

                if (sendFraming)
                {
                    await _stream.WriteAsync(Framing.EndFrameBytes, 0, Framing.EndFrameBytes.Length, cancellationToken);
                }

                // Reuses the same array for the ack, so its length caps the ack size.
                await ReceiveAsync(buffer, cancellationToken);
            }
            catch (HL7ClientException)
            {
                // HandleException already passed this to OnException, so it is only rethrown after
                // closing; any other exception is reported once through HandleException below.
                Close();
                throw;
            }
            catch (Exception ex)
            {
                Close();
                HandleException(ex);
            }
        }

        public async Task SendAsync(string message, CancellationToken cancellationToken)
        {
            await SendAsync(message, HL7SendOption.Standard, cancellationToken);
        }

        public async Task SendAsync(string message, HL7SendOption sendOption, CancellationToken cancellationToken)
        {
            try
            {
                LastAck = null;

                // Empty strings are refused as well as null.
                if (string.IsNullOrEmpty(message))
                {
                    HandleException(new ArgumentException("Message cannot be null.", "message"));
                }

                await SendMessageAsync(message, sendOption, cancellationToken).ConfigureAwait(false);
            }
            catch (HL7ClientException)
            {
                Close();
                throw;
            }
            catch (Exception ex)
            {
                Close();
                HandleException(ex);
            }
        }

        /// <summary>
        /// Writes one message in chunks that each fit the byte buffer once encoded, then waits for
        /// the ack if asked.
        /// </summary>
        private async Task SendMessageAsync(string message, HL7SendOption sendOption, CancellationToken cancellationToken)
        {
            if (_tcpClient.Connected == false)
            {
                await ConnectAsync(cancellationToken).ConfigureAwait(false);
            }

            _defaultEncodingFrameBuffer.Length = _unicodeFrameBuffer.Length = 0;
            _defaultEncodingFrameBuffer.EnsureSpaceAvailable(InternalBufferSize);
            _unicodeFrameBuffer.EnsureSpaceAvailable(InternalBufferSize);

            var encoding = Framing.Encoding;
            // Chars per chunk: a multi-byte encoding is budgeted at 4 bytes a char, and room is
            // kept for frame bytes and the trailing carriage return. With UTF-8, a 1-byte start
            // frame and a 2-byte end frame: 32768 / 4 - 4 * (1 + 2 + 1) = 8176 chars; a
            // single-byte encoding gives 32752.
            var maxSendableChars = InternalBufferSize / (encoding.IsSingleByte ? 1 : 4) - (4 * (Framing.StartFrameBytes.Length + Framing.EndFrameBytes.Length + 1));
            var charCount = 0;

            // The start frame goes only in front of the first chunk, because later chunks begin
            // with Length reset to 0.
            if ((sendOption & HL7SendOption.SendStartFrame) == HL7SendOption.SendStartFrame)
            {
                _defaultEncodingFrameBuffer.Append(Framing.StartFrameBytes, 0, Framing.StartFrameBytes.Length);
            }

            // Linked source so either the caller's token or the per-write timer cancels;
            // Register(Close) closes the stream on cancel, which makes a pending write fail rather
            // than wait.
            var sendCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            var sendToken = sendCts.Token;
            var tokenRegistration = sendToken.Register(Close);

            try
            {
                while (charCount < message.Length)
                {
                    // E.g. a 20000-char message with 8176-char chunks is sent as 8176, 8176 and
                    // 3648 chars.
                    var chunkLength = Math.Min(maxSendableChars, message.Length - charCount);

                    message.CopyTo(charCount, _unicodeFrameBuffer.Array, 0, chunkLength);
                    // Encodes behind any bytes already in the buffer, which on the first chunk
                    // means after the start frame.
                    var byteLength = encoding.GetBytes(_unicodeFrameBuffer.Array, 0, chunkLength, _defaultEncodingFrameBuffer.Array, _defaultEncodingFrameBuffer.Length);
                    _defaultEncodingFrameBuffer.Length += byteLength;

                    charCount += chunkLength;

                    if (charCount == message.Length)
                    {
                        // HL7 segments end in a carriage return; one is added as a single byte
                        // when the message lacks a final one.
                        if (message.Length > 0 && message.Last() != '\r')
                        {
                            _defaultEncodingFrameBuffer.Append((byte)'\r');
                        }

                        if ((sendOption & HL7SendOption.SendEndFrame) == HL7SendOption.SendEndFrame)
                        {
                            _defaultEncodingFrameBuffer.Append(Framing.EndFrameBytes);
                        }
                    }

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.StreamWriteInitiate, String.Format("Byte length: {0}", _defaultEncodingFrameBuffer.Length));
                    }

                    // CancelAfter restarts the timer for every chunk, so SendTimeout limits each
                    // write, not the whole message.
                    if (SendTimeout > 0)
                    {
                        sendCts.CancelAfter(SendTimeout);
                    }

                    await _stream.WriteAsync(_defaultEncodingFrameBuffer.Array, 0, _defaultEncodingFrameBuffer.Length, sendCts.Token).ConfigureAwait(false);
                    // A cancel that lands after the write finished has still run Close, so it is
                    // raised here instead of carrying on with a closed stream.
                    sendToken.ThrowIfCancellationRequested();

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.StreamWriteComplete);
                    }
                    // Empties the buffer so the next chunk is encoded from offset 0.
                    _defaultEncodingFrameBuffer.Length = 0;
                }
            }
            catch (Exception ex)
            {
                // The cancel closed the connection; the resulting error is replaced by a timeout
                // message.
                if (sendCts.IsCancellationRequested)
                {
                    ex = new Exception(String.Format("The send operation timed out after {0} milliseconds.", SendTimeout));
                }

                HandleException(ex);
            }
            finally
            {
                tokenRegistration.Dispose();
                sendCts.Dispose();
            }

            // Without ReceiveAck the method returns once the last chunk is written and LastAck
            // stays null.
            if ((sendOption & HL7SendOption.ReceiveAck) == HL7SendOption.ReceiveAck)
            {
                await ReceiveAsync(_defaultEncodingFrameBuffer.Array, cancellationToken).ConfigureAwait(false);
            }

        }

        /// <summary>
        /// Reads until one complete framed ack is in buffer, stores it in LastAck and raises
        /// AckReceived; bytes pile up from offset 0 across reads, so an ack split over several
        /// packets is joined.
        /// </summary>
        private async Task ReceiveAsync(byte[] buffer, CancellationToken cancellationToken)
        {
            var bytesRead = 0;

            var receiveCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            var receiveRegistration = receiveCts.Token.Register(Close);

            try
            {
                while (true)
                {
                    // Space left in the array; when no complete frame has arrived before the array
                    // is full, the read fails with a size error.
                    var bytesToRead = buffer.Length - bytesRead;

                    if (bytesToRead <= 0)
                    {
                        HandleException(new Exception(String.Format("Message size exceeded {0} byte buffer size.", buffer.Length)));
                    }

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.StreamReadInitiate);
                    }

                    // As with sends, the timer restarts before every read.
                    if (ReceiveTimeout > 0)
                    {
                        receiveCts.CancelAfter(ReceiveTimeout);
                    }

                    var length = await _stream.ReadAsync(buffer, bytesRead, bytesToRead, receiveCts.Token).ConfigureAwait(false);
                    receiveCts.Token.ThrowIfCancellationRequested();

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.StreamReadComplete, String.Format("Bytes read: {0}", length), buffer, bytesRead, length);
                    }

                    // A zero-byte read means the peer closed its side.
                    if (length <= 0)
                    {
                        HandleException(new Exception(String.Format("Connection closed by remote endpoint {0}.", RemoteEndPoint)));
                    }

                    bytesRead += length;

                    // When the first start-frame byte is 11 (vertical tab) the start frame itself
                    // is searched for, otherwise Framing.Preamble is; either way the start-frame
                    // length is skipped afterwards.
                    var startOfMessage = Framing.StartFrameBytes.FirstOrDefault() == 11
                        ? ExtensionMethods.Find<byte>(buffer, Framing.StartFrameBytes)
                        : ExtensionMethods.Find<byte>(buffer, Framing.Preamble);

                    // No start marker yet, so read more.
                    if (startOfMessage < 0)
                    {
                        if (_logLevel != ProtocolLogLevel.None)
                        {
                            RaiseLogEvent(HL7ClientLogEventType.AckStartOfMessageNotFound);
                        }

                        continue;
                    }

                    startOfMessage += Framing.StartFrameBytes.Length;

                    // Searches only received bytes after the start; the result is an absolute
                    // index. Example: a one-byte start frame at index 0 followed by "MSA|AA" gives
                    // start 1, end frame at 7 and length 6.
                    var endOfMessage = ExtensionMethods.Find<byte>(buffer, startOfMessage, bytesRead - startOfMessage, Framing.EndFrameBytes);

                    if (endOfMessage < 0)
                    {
                        if (_logLevel != ProtocolLogLevel.None)
                        {
                            RaiseLogEvent(HL7ClientLogEventType.AckEndOfMessageNotFound);
                        }

                        continue;
                    }

                    var ackMessageLength = endOfMessage - startOfMessage;

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.AckReceived, String.Format("Offset: {0}, Length: {1}", startOfMessage, ackMessageLength));
                    }

                    // Decoded with the framing encoding; the frame bytes themselves are left out.
                    var ack = Framing.Encoding.GetString(buffer, startOfMessage, ackMessageLength);
                    LastAck = ack;

                    // Runs on the reading thread before the send task completes; a handler that
                    // throws makes the send fail.
                    if (_ackReceived != null)
                    {
                        _ackReceived(this, ack);
                    }

                    // Only the first complete ack is used; any further bytes already in the buffer
                    // are ignored.
                    break;
                }
            }
            catch (Exception ex)
            {
                if (receiveCts.IsCancellationRequested)
                {
                    ex = new Exception(String.Format("The receive operation timed out after {0} milliseconds.", ReceiveTimeout));
                }

                HandleException(ex);
            }
            finally
            {
                receiveRegistration.Dispose();
                receiveCts.Dispose();
            }
        }

        /// <summary>
        /// Does nothing when already connected. Applies socket options, connects under the
        /// SendTimeout limit, then wraps the network stream in SslStream when a hash string is set.
        /// </summary>
        public async Task ConnectAsync(CancellationToken cancellationToken)
        {
            if (_tcpClient.Connected == false)
            {
                // Socket timeouts are copied only when SendTimeout is non-zero, and ReceiveTimeout
                // is copied along with it.
                if (SendTimeout != 0)
                {
                    _tcpClient.SendTimeout = SendTimeout;
                    _tcpClient.ReceiveTimeout = ReceiveTimeout;
                }

                _tcpClient.SendBufferSize = SendBufferSize;
                _tcpClient.ReceiveBufferSize = ReceiveBufferSize;

                if (_logLevel != ProtocolLogLevel.None)
                {
                    RaiseLogEvent(HL7ClientLogEventType.ConnectionInitiate, String.Format("Remote endpoint: {0}", _remoteEndPoint));
                }

                var connectCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                try
                {
                    var connectToken = connectCts.Token;
                    // Close on cancel aborts the pending connect, since this
                    // TcpClient.ConnectAsync call takes no token.
                    var registration = connectToken.Register(Close);

                    try
                    {
                        if (SendTimeout > 0)
                        {
                            connectCts.CancelAfter(SendTimeout);
                        }

                        await _tcpClient.ConnectAsync(_remoteEndPoint.Address, _remoteEndPoint.Port).ConfigureAwait(false);
                        connectToken.ThrowIfCancellationRequested();
                        // Records the local address and port the OS actually bound.
                        _localEndPoint = _tcpClient.Client.LocalEndPoint as IPEndPoint;
                    }
                    finally
                    {
                        registration.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    if (connectCts.IsCancellationRequested)
                    {
                        ex = new Exception("Connect operation timed out.");
                    }

                    // HandleException throws, so the option and stream setup below runs only after
                    // a successful connect.
                    HandleException(ex);
                }
                finally
                {
                    connectCts.Dispose();
                }

                if (_logLevel != ProtocolLogLevel.None)
                {
                    RaiseLogEvent(HL7ClientLogEventType.ConnectionComplete);
                }

                if (KeepAlive)
                {
                    TcpHelper.SetKeepAlive(_tcpClient.Client, 1 * 60 * 1000, 10 * 1000);
                }

                if (DontLinger)
                {
                    // Linger on with zero seconds makes closing reset the connection and drop
                    // unsent data.
                    _tcpClient.LingerState = new LingerOption(true, 0);
                }

                _tcpClient.NoDelay = NoDelay;

                // SSL is used whenever a hash string is set, thumbprint or not; the certificate
                // check goes to ValidateServerCertificate.
                if (string.IsNullOrWhiteSpace(SslCertificateHashString) == false)
                {
                    var sslStream = new SslStream(_tcpClient.GetStream(), false, ValidateServerCertificate, null);
                    _stream = sslStream;

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.AuthenticateInitiate);
                    }

                    var authenticateCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                    var authenticateToken = authenticateCts.Token;
                    // AuthenticateAsClientAsync gets no token, so the timeout works by Close
                    // aborting the handshake.
                    var authenticateRegistration = authenticateToken.Register(Close);

                    try
                    {
                        if (SendTimeout > 0)
                        {
                            authenticateCts.CancelAfter(SendTimeout);
                        }

                        // The host name is sent as the target host and checked against the server
                        // certificate; a mismatch shows up as a policy error in
                        // ValidateServerCertificate.
                        await sslStream.AuthenticateAsClientAsync(_sslEndpointHostName);
                        authenticateToken.ThrowIfCancellationRequested();
                    }
                    catch (Exception ex)
                    {
                        if (authenticateCts.IsCancellationRequested)
                        {
                            ex = new Exception("Connect operation timed out.");
                        }

                        HandleException(ex);
                    }
                    finally
                    {
                        authenticateRegistration.Dispose();
                        authenticateCts.Dispose();
                    }

                    if (_logLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.AuthenticateComplete);
                    }
                }
                else
                {
                    _stream = _tcpClient.GetStream();
                }

                // Raised only after _stream is ready, so handlers may send.
                if (_onConnected != null)
                {
                    _onConnected(this);
                }
            }
        }

        /// <summary>
        /// Runs from cancel registrations as well as from the send error paths, so each step
        /// tolerates a stream or socket that is missing or already closed.
        /// </summary>
        public void Close()
        {
            var connected = false;

            try
            {
                // Reading Connected can throw on a disposed client; that counts as not connected.
                connected = _tcpClient != null && _tcpClient.Connected;
            }
            catch
            {
                connected = false;
            }

            if (connected)
            {
                if (_logLevel != ProtocolLogLevel.None)
                {
                    RaiseLogEvent(HL7ClientLogEventType.ConnectionClosing);
                }
            }

            if (_stream != null)
            {
                try
                {
                    // Closing errors are passed to OnException handlers directly, not through
                    // HandleException, so Close does not rethrow them.
                    _stream.Close();
                }
                catch (Exception ex)
                {
                    if (_onException != null)
                    {
                        _onException(this, new Exception("Error closing connection.", ex));
                    }
                }
            }

            if (_tcpClient != null)
            {
                try
                {
                    _tcpClient.Close();
                }
                catch (Exception ex)
                {
                    if (_onException != null)
                    {
                        _onException(this, new Exception("Error closing network connection.", ex));
                    }
                }

                // Raised whenever a TcpClient existed, even one that never connected.
                if (_onConnectionClosed != null)
                {
                    _onConnectionClosed(this);
                }
            }

            if (connected)
            {
                if (_logLevel != ProtocolLogLevel.None)
                {
                    RaiseLogEvent(HL7ClientLogEventType.ConnectionClosed);
                }
            }

            // A closed TcpClient cannot connect again, so a new one is made, bound to the
            // constructor's local endpoint if one was given; the next send connects it.
            _tcpClient = _useLocalEndpoint ? new TcpClient(_bindLocalEndPoint) : new TcpClient();
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", RemoteEndPoint, _tcpClient.Connected ? "Connected" : "Disconnected");
        }

        /// <summary>
        /// Always throws: the original exception when no OnException handler is attached; otherwise
        /// handlers run and an HL7ClientException wrapping it is thrown, which the send methods
        /// treat as already reported.
        /// </summary>
        private void HandleException(Exception ex)
        {
            if (_onException == null)
            {
                throw ex;
            }

            _onException(this, ex);
            throw new HL7ClientException(ex);
        }

        /// <summary>
        /// Marks errors already passed to OnException; keeps the message and holds the original as
        /// InnerException.
        /// </summary>
        internal class HL7ClientException : Exception
        {
            public HL7ClientException(Exception ex)
                : base(ex.Message, ex)
            {
            }
        }

        private void RaiseLogEvent(HL7ClientLogEventType eventType, string eventMessage = null)
        {
            RaiseLogEvent(eventType, eventMessage, null, 0, 0);
        }

        /// <summary>
        /// One args object serves every call; the lock stops two threads from overwriting its
        /// fields while a handler runs, so handlers must copy what they need before returning.
        /// </summary>
        private void RaiseLogEvent(HL7ClientLogEventType eventType, string eventMessage, byte[] buffer, int offset, int length)
        {
            if (_logLevel == ProtocolLogLevel.None)
            {
                return;
            }

            // Local copy so a concurrent unsubscribe cannot null the field between the check and
            // the call.
            var handler = _onLogEvent;
            if (handler == null) return;

            lock (_protocolEventArgs)
            {
                _protocolEventArgs.EventType = eventType;
                _protocolEventArgs.Set(eventMessage, buffer, offset, length);
                handler(this, _protocolEventArgs);
            }
        }

        public delegate void AckReceivedDelegate(HL7Client HL7Client, string ack);

        public delegate void ConnectedDelegate(HL7Client HL7Client);

        public delegate void ConnectionClosedDelegate(HL7Client HL7Client);

        public delegate void ExceptionDelegate(HL7Client HL7Client, Exception ex);

        /// <summary>
        /// ASCII hex only; the setter calls it after upper-casing, so the lower-case range is not
        /// reached from there.
        /// </summary>
        private static bool IsHexDigit(char c)
        {
            return
                (c >= '0' && c <= '9') ||
                (c >= 'A' && c <= 'F') ||
                (c >= 'a' && c <= 'f');
        }

        /// <summary>
        /// Probes the socket more strictly than TcpClient.Connected: Poll with zero timeout is true
        /// when data is waiting or the peer closed or reset, and a one-byte Peek tells these apart,
        /// 0 meaning an orderly close.
        /// </summary>
        public bool Connected
        {
            get
            {
                try
                {
                    TcpClient tmpClient;
                    Socket s = null;
                    if ((tmpClient = _tcpClient) != null && tmpClient.Client != null)
                    {
                        s = tmpClient.Client;
                    }

                    if (s == null)
                    {
                        return false;
                    }

                    var client = _tcpClient.Client;

                    if (client.Connected == false)
                    {
                        return false;
                    }

                    // Nothing readable and no close signalled, so still connected.
                    if (client.Poll(0, SelectMode.SelectRead) == false)
                    {
                        return true;
                    }

                    var buff = new byte[1];

                    // Peek leaves the byte in the receive queue, so a later ack read still sees
                    // it.
                    return _tcpClient.Client.Receive(buff, SocketFlags.Peek) != 0;
                }
                catch
                {
                    // Any socket error, including a reset reported by Receive, counts as
                    // disconnected.
                    return false;
                }
            }
        }

        public bool IsAuthenticated
        {
            get
            {
                // False for plain TCP, where _stream is not an SslStream.
                return (_stream as SslStream)?.IsAuthenticated ?? false;
            }
        }

        /// <summary>
        /// Accepts the server certificate when there are no policy errors; otherwise the thumbprint
        /// or the configured certificate must match.
        /// </summary>
        public bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            switch (sslPolicyErrors)
            {
                case SslPolicyErrors.None:
                {
                    if (LogLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.CertificateValidated, "No SSL policy errors");
                    }

                    return true;
                }
                default:
                {
                    // Upper-case hex SHA-1 hash of the presented certificate.
                    var thumbPrintV1 = certificate.GetCertHashString();

                    if (thumbPrintV1 == null)
                    {
                        return false;
                    }

                    // Substring match on the normalized string, so separators and case in the
                    // configured value do not matter, and a value holding several thumbprints back
                    // to back accepts each of them.
                    if (_sslCertificateHashStringNormalized.Contains(thumbPrintV1))
                    {
                        // Matched, so no later certificate lookup is needed.
                        _sslReconnectWithServerProvidedCertificate = false;

                        if (LogLevel != ProtocolLogLevel.None)
                        {
                            RaiseLogEvent(HL7ClientLogEventType.CertificateValidated, "Server provided certificate match configured hash string");
                        }

                        return true;
                    }

                    // One deferred lookup for a hex-only string; the flag is cleared even when it
                    // returns null, so later handshakes do not retry it.
                    if (_sslServerCertificate == null && _sslReconnectWithServerProvidedCertificate)
                    {
                        _sslServerCertificate = string.IsNullOrWhiteSpace(SslCertificateHashString) ? null : CertificateHelper.GetCertificate(SslCertificateHashString);
                        _sslReconnectWithServerProvidedCertificate = false;
                    }

                    // Equality against the configured certificate; false when none was loaded.
                    if (_sslServerCertificate?.Equals(certificate) ?? false)
                    {
                        if (LogLevel != ProtocolLogLevel.None)
                        {
                            RaiseLogEvent(HL7ClientLogEventType.CertificateValidated, string.Format("{0} (Server provided certificate equals configured certificate)", SslCertificateHashString));
                        }

                        return true;
                    }

                    if (LogLevel != ProtocolLogLevel.None)
                    {
                        RaiseLogEvent(HL7ClientLogEventType.CertificateValidationError, "Server provided certificate does not match configured hash string");
                    }

                    // Rejecting makes AuthenticateAsClientAsync fail, and ConnectAsync passes that
                    // to HandleException.
                    return false;
                }
            }
        }
    }
}
