/*
 * Indexes HL7 v2 messages held in a seekable, readable stream and returns their text on demand.
 * Loading first picks a framing. When none is set, it tries the auto-open common framings with a
 * one-message probe. One of four byte scanners then walks the stream through a shared 84000-byte
 * buffer and records each message only as a StreamedMessage holding a position and a size.
 * GetMessageData and GetRawMessageData later seek back to those ranges, decode them and normalise
 * the line ends. WriteMessage and WriteSegment append at the end of the stream, and
 * LoadNewMessages compares the stream length with the offset recorded after the last scan or
 * write. The public read, write and load methods lock the stream object, and they all share the
 * same byte and char buffers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZensaLor.Core.Hl7;
using NLog;

namespace ZensaLor.Core
{
    /// <summary>
    /// Owns the stream passed to it: Close shuts that stream. The message list keeps only ranges,
    /// so the stream must stay open for any message text to be read.
    /// </summary>
    public class StreamSource : IDisposable, IStreamedMessageSource, IMessageSource
    {
        private const string EmptyHL7 = @"MSH|^~\&|";
        /// <summary>
        /// Filled lazily by the Description getter from the last path component; a value set
        /// explicitly takes precedence.
        /// </summary>
        private string _description;
        /// <summary>
        /// Set once by Close; after that the data getters return empty results and LoadNewMessages
        /// reports no change.
        /// </summary>
        private bool _closed;
        /// <summary>
        /// Zero, the default, or any negative value makes the scan limit the current stream length;
        /// see EndOffset.
        /// </summary>
        private long _endOffset;
        /// <summary>
        /// Stream length recorded after each scan, WriteMessage and WriteSegment; LoadNewMessages
        /// treats any other length as appended or truncated data.
        /// </summary>
        private long _filterOffset;
        /// <summary>
        /// Used to read the messages
        /// </summary>
        protected Stream _stream;
        /// <summary>
        /// Chosen by ReadMessages. With the default framing, the mode picked during the one-message
        /// probe is reused by the full load that follows. It starts as Relaxed, the enum's zero
        /// value.
        /// </summary>
        private DetectionMode _detectionMode;
        private MessageCollection _owner;
        /// <summary>
        /// Set to int.MaxValue in the constructor, so the Load overloads without a count read every
        /// message.
        /// </summary>
        private int _maximumMessagesToLoad;
        private int _readAheadBufferSize;
        private long _startOffset;
        /// <summary>
        /// When true, the strict, preamble-and-trailer and no-trailer scanners drop a message still
        /// open at the end of the data instead of sizing it to the end; the relaxed scanner ignores
        /// this flag.
        /// </summary>
        private bool _requiresEndOfFrame;
        /// <summary>
        /// Static, so it switches the default-framing probe between strict and relaxed scanning for
        /// every instance at once.
        /// </summary>
        private static bool _useStrictDetectionMode;
        /// <summary>
        /// Collects error text from Load instead of letting exceptions escape to the caller.
        /// </summary>
        private readonly IList<string> _loadErrors;
        private readonly string _path;
        private MessageFraming _framing;
        private readonly DateTime _createdDateTime;
        /// <summary>
        /// Cached together with _unicode, so ReadInto creates a new decoder only when the framing's
        /// encoding changes.
        /// </summary>
        private Decoder _decoder;
        private Encoding _unicode;
        private static readonly Logger _log = LogManager.GetLogger("ZensaLor.Core.StreamSource");
        /// <summary>
        /// Shared placeholder over a zero-length, read-only memory stream with the default framing
        /// already set, so a Load on it skips framing detection.
        /// </summary>
        public static readonly StreamSource Empty = new StreamSource(String.Empty, new MemoryStream(new byte[0], false)) { Framing = MessageFraming.Default };

        /// <summary>
        /// Reusable byte buffer for stream reads. Kept below the Large Object Heap threshold.
        /// </summary>
        private readonly Buffer<byte> _bytesBuffer = new Buffer<byte>(84000);
        /// <summary>
        /// Reusable character buffer for converting stream read bytes.
        /// This is 84000 / 2
        /// </summary>
        private readonly Buffer<char> _charBuffer = new Buffer<char>(42000);
        /// <summary>
        /// Holds the messages from the load
        /// </summary>
        private List<IMessage> _messages = new List<IMessage>(0);

        /// <summary>
        /// Passing DateTime.MinValue lets the main constructor fall back to the file's creation
        /// time when the path names an existing file.
        /// </summary>
        public StreamSource(string path, Stream stream)
            : this(path, stream, DateTime.MinValue) { }

        /// <summary>
        /// Constructor
        /// </summary>
        public StreamSource(string path, Stream stream, DateTime createdDateTime)
        {
            _loadErrors = new List<string>(0);

            // Both are required because every message read seeks to a recorded position and the
            // scanners set Position directly.
            if (!stream.CanSeek || !stream.CanRead)
            {
                throw new ArgumentException(@"The provided stream should support both reading and random access.");
            }

            _stream = stream;
            _path = path;
            _createdDateTime = createdDateTime;
            // A path that is not an existing file leaves DateTime.MinValue in place.
            if (CreatedDateTime == DateTime.MinValue && File.Exists(path))
            {
                _createdDateTime = File.GetCreationTime(path);
            }
            // A zero end offset makes scans run to whatever the stream length is at the time.
            _endOffset = _startOffset = 0;
            _maximumMessagesToLoad = int.MaxValue;
            _readAheadBufferSize = 5 * 1024 * 1024; // 5 megs
        }

        public MessageCollection Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// Returns the path as the string value.
        /// </summary>
        public override string ToString()
        {
            return Path;
        }

        public int MaximumMessagesToLoad
        {
            get { return _maximumMessagesToLoad; }
            set { _maximumMessagesToLoad = value; }
        }

        /// <summary>
        /// Defines the read ahead buffer size in bytes. Default is 5MB (5242880).
        /// </summary>
        private int ReadAheadBufferSize
        {
            get { return _readAheadBufferSize; }
            set { _readAheadBufferSize = value; }
        }

        public long StartOffset
        {
            get { return _startOffset; }
            set { _startOffset = value; }
        }

        /// <summary>
        /// Indicates whether to require StartMessageBytes and EndFrameByte pairs or just require StartMessageBytes to determine a new message.
        /// </summary>
        public bool RequiresEndOfFrame
        {
            get { return _requiresEndOfFrame; }
            set { _requiresEndOfFrame = value; }
        }

        public long EndOffset
        {
            // Example: with _endOffset left at 0 on a 4096-byte stream this returns 4096, and the
            // value follows the stream as it grows.
            get { return _endOffset > 0 ? _endOffset : _stream.Length; }
            set { _endOffset = value; }
        }

        public static bool UseStrictDetectionMode
        {
            get { return _useStrictDetectionMode; }
            set { _useStrictDetectionMode = value; }
        }

        public IList<string> LoadErrors
        {
            get { return _loadErrors; }
        }

        public string Description
        {
            get
            {
                if (_description == null)
                {
                    // LastIndexOf returns -1 when there is no separator, which gives an index of 0
                    // and falls back to Path.GetFileName. For dir\a.hl7 with a backslash
                    // separator, the index is 4 and the description is a.hl7.
                    int index = _path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
                    _description = (index > 0)
                        ? _path.Substring(index, _path.Length - index)
                        : System.IO.Path.GetFileName(_path);
                }
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Returns the stream used to read messages
        /// </summary>
        public System.IO.Stream Stream
        {
            get { return _stream; }
        }

        public string Path
        {
            get { return _path; }
        }

        public MessageFraming Framing { get { return _framing; } set { _framing = value; } }

        public DateTime CreatedDateTime
        {
            get { return _createdDateTime; }
        }

        public IList<IMessage> Messages
        {
            get { return _messages; }
        }

        public void Dispose()
        {
            // While an Owner collection is attached, disposing does nothing and the stream stays
            // open until Close is called.
            if (Owner == null)
            {
                Close();
            }
        }

        public virtual void Close()
        {
            // Guarded by _closed, so repeated calls close the stream only once. _messages becomes
            // null, so Messages returns null afterwards.
            if (!_closed)
            {
                _messages = null;
                _closed = true;
                _stream.Close();
            }
        }

        public byte[] GetRawMessageData(IMessage message)
        {
            // Locks the stream object because a read is a seek followed by a read, and the
            // scanners and writers move the same position.
            lock (_stream)
            {
                return GetRawMessageDataInternal(message);
            }
        }

        public virtual string GetMessageData(IMessage message)
        {
            lock (_stream)
            {
                return GetMessageDataInternal(message);
            }
        }

        private byte[] GetRawMessageDataInternal(IMessage messageInfo)
        {
            try
            {
                // A closed source yields an empty array rather than an exception.
                if (_closed)
                {
                    return new byte[0];
                }
                // Copies exactly the recorded byte range, with no decoding, replacement or
                // line-end conversion.
                var bytes = new byte[messageInfo.Size];
                _stream.Position = messageInfo.Position;
                _stream.Read(bytes, 0, messageInfo.Size);
                return bytes;
            }
            catch (Exception ex)
            {
                // Errors are not thrown. The warning text, with the position, the source and the
                // exception chain, is logged and returned as ASCII bytes in place of the message
                // data.
                string s = String.Format("Error decoding message at byte position: {0} in source {1}:\r\n{2}\r\n\r\nWhen attempting to display message.", messageInfo.Position, messageInfo.Source, ex.GetExceptionChain(false).Trim());
                _log.Warn(s);
                return Encoding.ASCII.GetBytes(s);
            }
        }

        private string GetMessageDataInternal(IMessage messageInfo)
        {
            try
            {
                if (_closed)
                {
                    return String.Empty;
                }

                // Seeks first because the scanners and other reads leave the shared stream at any
                // position.
                _stream.Seek(messageInfo.Position, SeekOrigin.Begin); //Reset stream position

                var sb = new StringBuilder(messageInfo.Size);
                Stream stream = _stream;
                int size = messageInfo.Size;
                StringBuilder builder = sb;
                // Decodes messageInfo.Size bytes with the framing's encoding; the builder's
                // initial capacity equals that byte count.
                ReadInto(stream, size, builder);

                if (_framing.StringReplacement != null && _framing.StringReplacement.Count > 0)
                {
                    // If any replacement is a regex, all of them are applied in list order to a
                    // string through their Replace method. Otherwise each plain
                    // ToReplace/ReplaceWith pair is applied in place on the builder.
                    if (_framing.StringReplacement.Any(b => b.IsRegex))
                    {
                        string tempString = sb.ToString();

                        _framing.StringReplacement.ForEach(b => tempString = b.Replace(tempString));

                        sb = new StringBuilder(tempString);
                    }
                    else
                    {
                        _framing.StringReplacement.ForEach(b => sb.Replace(b.ToReplace, b.ReplaceWith));
                    }
                }

                // Only a StreamedMessage carries the cached content state, so any other IMessage
                // gets its text back without line-end conversion.
                if (messageInfo is StreamedMessage)
                {
                    var s = (StreamedMessage)messageInfo;
                    //Check to see if the content state has been set.
                    //Calculate one if needed
                    if ((s.ContentState & DataContentState.Set) == 0)
                    {
                        //Set some of the information
                        s.ContentState = DataContentState.Set;

                        //Calculate the Has0x0A and Has0x0D properties
                        bool stop0A = false;
                        // The newline check runs once per message, and scanners mark messages with
                        // no line feed as Set in advance so it is skipped. The scan stops at the
                        // first letter or digit after any CR or LF, so only the first line break
                        // decides the flags. Example: MSH|... then CR, LF, PID sees CR, then LF,
                        // then P, and sets both Has0x0A and Has0x0D.
                        bool stop0D = false;
                        for (int i = 0; i < sb.Length; i++)
                        {
                            char c = sb[i];
                            if ((stop0A || stop0D) && Char.IsLetterOrDigit(c))
                            {
                                //We have found a letter or digit, so we aren't going to find 0x0A or 0x0D anyway
                                //This is an optimization to the next piece of code since we don't
                                //have to scan all the bytes.
                                break;
                            }

                            if (c == '\n')
                            {
                                stop0A = true;
                            }
                            else if (c == '\r')
                            {
                                stop0D = true;
                            }
                        }
                        if (stop0A)
                        {
                            s.ContentState |= DataContentState.Has0x0A;
                        }

                        if (stop0D)
                        {
                            s.ContentState |= DataContentState.Has0x0D;
                        }
                    }

                    //If there are 0x0A characters then they must be converted to 0x0D to display
                    if ((s.ContentState & DataContentState.Has0x0A) != 0)
                    {
                        //Convert the \n to \r if there is no 0x0D
                        if ((s.ContentState & DataContentState.Has0x0D) == 0)
                        {
                            // Example: segments separated only by LF, such as MSH|a LF PID|b,
                            // become MSH|a CR PID|b.
                            sb.Replace('\n', '\r');
                        }
                        else
                        {
                            // With mixed endings, each CR LF pair collapses into one CR; an LF
                            // that is not preceded by CR is left as it is.
                            sb.Replace("\r\n", "\r");
                        }
                    }
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // As in the raw read, a failure returns the logged warning text in place of the
                // message.
                string s = String.Format("Error decoding message at byte position: {0} in source {1}:\r\n{2}\r\n\r\nWhen attempting to display message.", messageInfo.Position, messageInfo.Source, ex.GetExceptionChain(false).Trim());
                _log.Warn(s);
                return s;
            }
        }

        /// <summary>
        /// Decodes up to size bytes from the stream's current position and appends the characters
        /// to sb; it stops early when the stream returns no more bytes.
        /// </summary>
        private void ReadInto(Stream stream, int size, StringBuilder sb)
        {
            // Encodings are compared with Equals, so a new decoder is created only when the
            // framing's encoding differs from the cached one.
            if (!Equals(Framing.Encoding, _unicode))
            {
                _unicode = Framing.Encoding;
                _decoder = _unicode.GetDecoder();
            }
            // Reset clears any partial multibyte sequence left over from an earlier message.
            // Within this message, the same decoder carries such a sequence across chunk
            // boundaries.
            _decoder.Reset();
            // Each read asks for at most the char buffer's capacity, 42000, in bytes; a
            // 100000-byte message is read as 42000, 42000 and 16000 bytes.
            int charCount = _charBuffer.Capacity;
            while (size > 0)
            {
                int readCount = stream.Read(_bytesBuffer.Array, 0, Math.Min(size, charCount));
                if (readCount == 0)
                    break;
                size -= readCount;
                int characterCount = _decoder.GetChars(_bytesBuffer.Array, 0, readCount, _charBuffer.Array, 0);
                if (characterCount > 0)
                {
                    sb.Append(_charBuffer.Array, 0, characterCount);
                }
            }
        }

        public IMessage WriteMessage(string message)
        {
            return WriteMessageInternal(message, this, _stream, true);
        }

        public IMessage WriteMessage(string message, bool addFramingBytes)
        {
            return WriteMessageInternal(message, this, _stream, addFramingBytes);
        }

        private IMessage WriteMessageInternal(string message, StreamSource source, Stream destinationStream, bool addFramingBytes)
        {
            //Make sure that we trim off all control characters
            int start = 0;
            // Skips leading control characters, such as an MLLP start byte or stray line breaks.
            while (start < message.Length && Char.IsControl(message, start))
            {
                start++;
            }

            // Walks back over trailing control characters and stops at start, so a message made
            // only of control characters ends up empty.
            int end = message.Length - 1;
            while (end > start && Char.IsControl(message, end))
            {
                end--;
            }
            //Keep a single trailing segment terminator
            if (end + 1 < message.Length && message[end + 1] == '\r')
            {
                // Example: for VT MSH|x CR FS CR, start is 1, end stops on x, and the CR right
                // after x is kept, giving MSH|x CR.
                end++;
            }
            message = message.Substring(start, end - start + 1);

            lock (destinationStream)
            {
                // Appends at the end while holding the stream lock, so other locked writes cannot
                // interleave their frame and message bytes.
                destinationStream.Seek(0, SeekOrigin.End);
                if (addFramingBytes)
                {
                    destinationStream.Write(_framing.StartFrameBytes, 0, _framing.StartFrameBytes.Length);
                }
                // The position is taken after the start frame, so the recorded range covers only
                // the encoded text and excludes both frame byte runs.
                long position = destinationStream.Position;
                // This Write overload encodes through the shared buffers and returns the byte
                // count, which becomes the message size.
                int size = destinationStream.Write(_framing.Encoding, message, _charBuffer.Array, _bytesBuffer.Array);
                var messageInfo = new StreamedMessage(source, position, size);
                if (addFramingBytes)
                {
                    destinationStream.Write(_framing.EndFrameBytes, 0, _framing.EndFrameBytes.Length);
                }
                // The written message goes straight into the in-memory list, so no rescan is
                // needed to see it.
                _messages.Add(messageInfo);
                // Recording the new length keeps LoadNewMessages from treating this write as
                // appended data.
                source._filterOffset = destinationStream.Length;
                return messageInfo;
            }
        }

        /// <summary>Appends a segment (a batch header or trailer), ending it with the segment terminator.</summary>
        public void WriteSegment(string segment)
        {
            // Adds a CR only when the segment ends with neither CR nor LF, so an existing
            // terminator is kept as given.
            if (!segment.EndsWith("\r") && !segment.EndsWith("\n"))
            {
                segment += "\r";
            }

            lock (_stream)
            {
                _stream.Seek(0, SeekOrigin.End);
                // Unlike WriteMessage, no frame bytes are written and no entry is added to
                // Messages.
                _stream.Write(_framing.Encoding, segment, _charBuffer.Array, _bytesBuffer.Array);
                // Like WriteMessage, moves the recorded offset so these bytes are not reported as
                // new data.
                _filterOffset = _stream.Length;
            }
        }

        /// <summary>
        /// Uses the predefined configuration for reading the messages, doesn't reset the count.
        /// </summary>
        public void Load(ProgressDelegate progressDelegate)
        {
            Load(progressDelegate, false, MaximumMessagesToLoad);
        }

        /// <summary>
        /// Uses the predefined configuration for reading the messages; with <paramref name="reset"/>, reads them again.
        /// </summary>
        public void Load(ProgressDelegate progressDelegate, bool reset)
        {
            Load(progressDelegate, reset, MaximumMessagesToLoad);
        }

        /// <summary>
        /// Sets the maximum message to load and resets the message count.
        /// </summary>
        public void Load(ProgressDelegate progressDelegate, bool reset, int maxToLoad)
        {
            // Starts at the StartOffset property, which is 0 unless it has been set.
            Load(progressDelegate, reset, StartOffset, maxToLoad);
        }

        /// <summary>
        /// Every other overload ends here. Framing is detected only while none is set, so later
        /// calls reuse the first choice.
        /// </summary>
        public void Load(ProgressDelegate progressDelegate, bool reset, long startOffset, int maxToLoad)
        {
            try
            {
                lock (_stream)
                {
                    // Without reset, newly found messages are appended after those already in the
                    // list.
                    if (reset)
                    {
                        _messages.Clear();
                    }

                    if (_framing == null)
                    {
                        // May set _framing, and its encoding from the first message's MSH; it
                        // leaves _framing null when no auto-open framing yields a message.
                        TryToDetectFraming(progressDelegate, startOffset);
                    }

                    if (_framing == null)
                    {
                        // Falls back to the default framing, which ReadMessages scans with the
                        // relaxed or strict MSH scanners.
                        _framing = MessageFraming.Default;
                    }

                    ReadMessages(_framing, progressDelegate, startOffset, maxToLoad);
                }
            }
            catch (Exception ex)
            {
                // Exceptions end up in LoadErrors. A failed load keeps whatever messages were read
                // before the error, so callers must check LoadErrors.
                LoadErrors.Add(String.Format("Error loading {0}:\r\n{1}", Path, ex.GetExceptionChain(false)));
            }
        }

        private void TryToDetectFraming(ProgressDelegate progressDelegate, long startOffset)
        {
            var parser = new HL7Parser();
            // Candidates are tried in CommonFramings order, limited to those marked IsAutoOpen,
            // and the first acceptable one is kept.
            IEnumerable<MessageFraming> framings = MessageFraming.CommonFramings.Where(b => b.IsAutoOpen);
            foreach (MessageFraming framingInternal in framings)
            {
                // Send only 1 to detect message framing that matches file. Might cause a false positive but good for general default
                // message framing IsAutoOpen
                ReadMessages(framingInternal, progressDelegate, startOffset, 1);
                // A framing is considered only if its one-message probe found something; otherwise
                // the next candidate reads again from the same start offset.
                if (_messages.Count > 0)
                {
                    try
                    {
                        _framing = framingInternal;
                        string variantMessage = _messages[0].Data;
                        // Finding another MLLPv2 start marker inside the probed message, searched
                        // from index StartMessage.Length onward, rejects this candidate and clears
                        // the probe result.
                        if (variantMessage.IndexOf(Framings.MLLPv2.StartMessage, Framings.MLLPv2.StartMessage.Length, StringComparison.Ordinal) > 0)
                        {
                            _framing = null;
                            _messages.Clear();

                            continue;
                        }
                        if (_framing != null)
                        {
                            // Get encoding and set for message framing
                            try
                            {
                                // An encoding read from the MSH replaces the framing's encoding
                                // only when one is found; any error while reading it is ignored.
                                var encoding = HL7Helper.GetEncodingFromMSH(variantMessage);
                                if (encoding != null)
                                    _framing.Encoding = encoding;
                            }
                            catch { }
                        }
                        parser.Message = variantMessage;
                        // The probe message is cleared, so the ReadMessages call in Load rescans
                        // from the start offset with the chosen framing.
                        _messages.Clear(); // Reset messages for actual message detection
                        break;
                    }
                    catch
                    {
                        // Any failure while checking the probe discards this candidate, and the
                        // loop moves on to the next.
                        _messages.Clear();
                        _framing = null;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the messages per the specified message framing values
        /// </summary>
        private void ReadMessages(MessageFraming framing, ProgressDelegate progressDelegate, long startOffset, int maxToLoad)
        {
            lock (_stream)
            {
                // Each scan begins by seeking to startOffset, and the scanners read forward from
                // there.
                _stream.Position = startOffset;

                // Setup for potentially large number of messages based on 1/5 length of _stream in K
                if (_messages.Capacity == 0)
                {
                    // Preallocates one slot per 5 KB of the region still to scan, and only while
                    // the list has never grown. For 10485760 bytes this is 10485760 / 5 / 1024 =
                    // 2048.
                    int capacity = (int)(EndOffset - _stream.Position) / 5 / 1024;
                    if (capacity > _messages.Capacity)
                        _messages.Capacity = capacity;
                }

                // The default framing has no frame markers, so messages are found by looking for
                // MSH headers.
                if (framing.Equals(MessageFraming.Default, true)) // No Framing, so use default logic based on settings
                {
                    // A maxToLoad of 1 is the framing-detection probe. It picks strict or relaxed
                    // scanning from the static flag and records that mode for the full load that
                    // follows.
                    if (maxToLoad == 1)
                    {
                        if (UseStrictDetectionMode)
                        {
                            _detectionMode = DetectionMode.Strict;
                            GetMessagesNonDefaultStrictInternal(progressDelegate, maxToLoad);
                        }
                        else
                        {
                            _detectionMode = DetectionMode.Relaxed;
                            GetMessagesRelaxed(progressDelegate, maxToLoad);
                        }
                        // When a strict probe finds nothing, the strict scan runs once more from
                        // startOffset.
                        if (_messages.Count == 0 && _detectionMode != DetectionMode.Relaxed)
                        { // Try fallback framing
                            _stream.Position = startOffset;

                            _detectionMode = DetectionMode.Strict;
                            GetMessagesNonDefaultStrictInternal(progressDelegate, maxToLoad);
                        }
                    }
                    else if (_detectionMode == DetectionMode.Strict)
                    {
                        // Full loads reuse the mode stored in _detectionMode; if no probe has run,
                        // that mode is Relaxed.
                        GetMessagesNonDefaultStrictInternal(progressDelegate, maxToLoad);
                    }
                    else
                    {
                        GetMessagesRelaxed(progressDelegate, maxToLoad);
                    }
                }
                else // Framing defined, so detect based upon framing configuration
                {
                    // A framing with an end frame is split on preamble and trailer. With only a
                    // preamble, each preamble ends the previous message. With neither, the relaxed
                    // MSH scan is used.
                    if (framing.EndFrameBytes.Length > 0)
                    {
                        _detectionMode = DetectionMode.PreambleAndTrailer;
                        GetMessagesPreambleAndTrailer(framing, progressDelegate, maxToLoad);
                    }
                    else if (framing.Preamble.Length > 0)
                    {
                        _detectionMode = DetectionMode.PreambleNoTrailer;
                        GetMessagesNoTrailer(framing, progressDelegate, maxToLoad);
                    }
                    else
                    {
                        _detectionMode = DetectionMode.Relaxed;
                        GetMessagesRelaxed(progressDelegate, maxToLoad);
                    }
                }
            }

            // Ensures an End report even when a scanner returned early without sending one; when
            // the scanner did send it, listeners receive End twice.
            if (progressDelegate != null)
                progressDelegate(this, StatusEventArgs.End);

            // Marks all current data as seen for LoadNewMessages.
            _filterOffset = _stream.Length;
        }

        /// <summary>
        /// A message whose scan saw no LF is marked Set here, so GetMessageData skips its newline
        /// check and converts nothing. When has0A is true, the check is left for the first read.
        /// </summary>
        private void AddMessage(StreamedMessage message, bool has0A)
        {
            if (!has0A)
            {
                message.ContentState = DataContentState.Set;
            }
            
            _messages.Add(message);
        }

        /// <summary>
        /// Finds messages loosely. A message starts at MSH followed by a non-alphanumeric separator
        /// that appears again within the next six bytes, before any letter or digit. It ends at a
        /// line end or FS that is not followed by something shaped like an ordinary segment, so a
        /// new MSH or BTS segment, a blank line or other text closes it.
        /// </summary>
        internal void GetMessagesRelaxed(ProgressDelegate progressDelegate, int maxMessagesToLoad)
        {
            // Refills keep the last 100 bytes of a full buffer at the front and read new data
            // after them, so the lookahead past the current byte reads valid data across the block
            // boundary.
            int bytesToRead = _bytesBuffer.Capacity - 100;
            byte[] bytes = _bytesBuffer.Array;
            long percentReported = 0;
            long currentPositionBase = _stream.Position;
            int stage = 1;
            long offset = 0;
            byte delim = 0;
            long fileLength = EndOffset;
            StreamedMessage message = null;
            // has0A is never reset during the scan, so once one LF is seen, every later message in
            // the same pass is left for the lazy newline check.
            bool has0A = false;
            int bytesRead = _stream.Read(bytes, 0, _bytesBuffer.Capacity);
            // A full first read means more data may follow, so the buffer will need refilling.
            bool blockEnd = _bytesBuffer.Capacity == bytesRead;
            var statusEventArgs = new StatusEventArgs();
            for (int i = 0; i < bytesRead; i++, currentPositionBase++)
            {
                // Bytes past EndOffset are ignored unless a message is still open; an open message
                // keeps being scanned until a line end or FS closes it.
                if (currentPositionBase >= fileLength && message == null) // No message found (garbage data)
                {
                    return; // Ignore rest of file
                }
                int bytesRemaining = bytesRead - i;
                // The refill happens when 10 bytes of a full block remain, which leaves room for
                // the up to six bytes the lookaheads read past i. Progress and StopRequested are
                // checked only at these refills.
                if (bytesRemaining == 10 & blockEnd)
                {
                    if (statusEventArgs.StopRequested)
                    {
                        break;
                    }
                    long percent = currentPositionBase * 100 / fileLength;
                    if (progressDelegate != null && percent > percentReported)
                    {
                        percentReported = percent;
                        statusEventArgs.PercentComplete = (int)percent;
                        progressDelegate(this, statusEventArgs);
                    }
                    // move the remaining items back
                    Buffer.BlockCopy(bytes, bytesToRead, bytes, 0, 100);
                    var bytesReadThisTime = _stream.Read(bytes, 100, bytesToRead);
                    // Example: with 84000 bytes read, the refill starts at i = 83990. Bytes 83900
                    // to 83999 move to 0 to 99, 83900 new bytes land at 100, and i becomes 90,
                    // which is the same byte as before.
                    i = 100 - bytesRemaining;
                    bytesRead = bytesReadThisTime + 100;
                    blockEnd = bytesReadThisTime == bytesToRead;
                    if (!blockEnd) // EOF is being reached
                    {
                        // A short read marks the end of data with an FS byte just past the valid
                        // bytes, so a message still open is closed by the FS case.
                        bytes[bytesRead] = 28; // Push EOF
                    }
                }
                var ch = bytes[i];
                // stage counts progress through M, S, H. VT, '<' or '>' set it to 1, and each
                // letter must arrive when stage is one below its target. Any other byte sets stage
                // to 1 while no message is open and to 0 while one is, so no header can start
                // inside an open message.
                switch (ch) // MSH|^~\& & BTS|^~\&
                {
                    case (byte)(char)11:
                    case (byte)'<':
                    case (byte)'>':
                        stage = 1;
                        break;
                    case (byte)'M':
                        if (++stage != 2)
                        {
                            stage = 0;
                        }
                        // offset records every M, so after a matching MSH it holds the header's
                        // first byte.
                        offset = currentPositionBase;
                        break;
                    case (byte)'S':
                        if (++stage != 3)
                        {
                            stage = 0;
                        }
                        break;
                    case (byte)'H':
                        if (++stage != 4)
                        {
                            stage = 0;
                        }
                        break;
                    case (byte)'\n':
                        has0A = true; // And fall through
                        goto case (byte)'\r';
                    case (byte)'\r':
                    case (byte)(char)28:
                        stage = 1;
                        // Only an open message is affected; the peek below inspects the name of
                        // the next segment.
                        if (message != null)
                        {
                            // The peek reads up to six bytes past i and counts only when more than
                            // 3 bytes remain, or more than 4 after a CR LF pair. seg2 is the first
                            // character of the next segment, seg0 and seg1 the next two, and seg3
                            // the byte after the name.
                            bool requireSegmentEnd = bytesRemaining > 3;
                            int j = i + 1;
                            var seg2 = (char)(bytes[j++]);
                            if (ch == '\r' && seg2 == '\n')
                            {
                                requireSegmentEnd = bytesRemaining > 4;
                                has0A = true;
                                seg2 = (char)(bytes[j++]);
                            }
                            var seg0 = (char)(bytes[j++]);
                            var seg1 = (char)(bytes[j++]);
                            var seg3 = (char)(bytes[j++]);
                            // A Z segment with a four-character name, such as ZXYZ, has its
                            // delimiter one byte later.
                            if (Char.IsLetterOrDigit(seg3) && seg2 == 'Z')
                            {
                                seg3 = (char)(bytes[j++]);
                            }
                            // Example: CR then PID| looks like a segment and is not a header, so
                            // the message continues. CR then MSH|, CR then BTS|, or CR then CR
                            // each end it.
                            bool looksLikeSegment = requireSegmentEnd && Char.IsLetter(seg2) && Char.IsLetterOrDigit(seg0) && Char.IsLetterOrDigit(seg1) && (seg3 == delim || seg3 == '\r' || seg3 == (char)(28));
                            bool isSegment = looksLikeSegment && seg2 == 'M' && seg0 == 'S' && seg1 == 'H';
                            bool isBHTSegment = looksLikeSegment && seg2 == 'B' && seg0 == 'T' && seg1 == 'S';
                            if (!(!looksLikeSegment || isSegment || isBHTSegment))
                            {
                                continue;
                            }
                            // Size runs from the message start to this byte, plus one when the
                            // byte is CR so the terminator is included; an LF or FS terminator is
                            // excluded.
                            message.Size = (int)(currentPositionBase - message.Position);
                            if (ch == '\r')
                            {
                                message.Size++;
                            }
                            AddMessage(message, has0A);
                            message = null;
                            // Stops once the requested count is reached or the position passes
                            // EndOffset. That early return skips this method's End report, which
                            // ReadMessages then sends.
                            if (_messages.Count < maxMessagesToLoad && currentPositionBase < fileLength)
                            {
                                continue;
                            }
                            return;
                        }
                        break;
                    default:
                        // After MSH, a non-alphanumeric byte with at least 6 bytes remaining is a
                        // candidate field separator. It is accepted if it appears again in the
                        // next six bytes before any letter or digit, as in MSH|^~\&|.
                        if (stage == 4 && bytesRemaining >= 6 && !Char.IsLetterOrDigit((char)ch))
                        {
                            for (int i2 = 1; i2 <= 6; i2++)
                            {
                                var c = bytes[i + i2];
                                if (Char.IsLetterOrDigit((char)c))
                                {
                                    break;
                                }
                                if (c == ch)
                                {
                                    delim = ch;
                                    message = new StreamedMessage(this, offset, 0);
                                }
                            }
                        }
                        // Setting stage to 0 while a message is open keeps M, S, H inside the
                        // message from advancing it.
                        stage = (message == null) ? 1 : 0;
                        break;
                }
            }
            if (message != null)
            {
                // A message still open at the end of the data is sized to the scanned position,
                // capped at the stream length.
                message.Size = (int)(Math.Min(currentPositionBase, _stream.Length) - message.Position);
                AddMessage(message, has0A);
            }

            if (progressDelegate != null)
                progressDelegate(this, StatusEventArgs.End);
        }

        /// <summary>
        /// Internal entry to the strict scanner, which works from the stream's current position and
        /// takes no lock of its own.
        /// </summary>
        internal void GetMessagesNonDefaultStrict(ProgressDelegate progressDelegate, int maxMessagesToLoad)
        {
            GetMessagesNonDefaultStrictInternal(progressDelegate, maxMessagesToLoad);
        }

        /// <summary>
        /// Finds messages strictly. The first header must be MSH, then a separator, four
        /// non-alphanumeric bytes that differ from it, and the separator again; those six bytes
        /// become the pattern every later header must match exactly. A message ends at FS, at a
        /// line end followed by an MSH segment or by something not shaped like a segment, or where
        /// the pattern appears mid-line after MSH.
        /// </summary>
        private void GetMessagesNonDefaultStrictInternal(ProgressDelegate progressDelegate, int maxMessagesToLoad)
        {
            byte[] stringSearchBytes = null;
            var stringSearchBytesList = new List<byte>(10);
            int bytesToRead = _bytesBuffer.Capacity - 100;
            byte[] bytes = _bytesBuffer.Array;
            long percentReported = 0;
            long currentPositionBase = _stream.Position;
            int stage = 0;
            long offset = 0;
            byte delim = 0;
            long fileLength = EndOffset;
            StreamedMessage message = null;
            bool has0A = false;
            int bytesRead = _stream.Read(bytes, 0, _bytesBuffer.Capacity);
            bool blockEnd = _bytesBuffer.Capacity == bytesRead;
            var statusEventArgs = new StatusEventArgs();
            for (int i = 0; i < bytesRead; i++, currentPositionBase++)
            {
                // Unlike the relaxed scan, EndOffset ends the scan even with a message open; that
                // message is then sized at the end unless RequiresEndOfFrame is set.
                if (currentPositionBase >= fileLength)
                {
                    break;
                }
                int bytesRemaining = bytesRead - i;
                if (bytesRemaining == 10 & blockEnd)
                {
                    if (statusEventArgs.StopRequested)
                    {
                        break;
                    }
                    long percent = currentPositionBase * 100 / fileLength;
                    if (progressDelegate != null && percent > percentReported)
                    {
                        percentReported = percent;
                        statusEventArgs.PercentComplete = (int)percent;
                        progressDelegate(this, statusEventArgs);
                    }
                    // move the remaining items back
                    Buffer.BlockCopy(bytes, bytesToRead, bytes, 0, 100);
                    var bytesReadThisTime = _stream.Read(bytes, 100, bytesToRead);
                    i = 100 - bytesRemaining;
                    bytesRead = bytesReadThisTime + 100;
                    blockEnd = bytesReadThisTime == bytesToRead;
                    if (!blockEnd) // EOF is being reached
                    {
                        bytes[bytesRead] = 28; // Push EOF
                    }
                }
                var ch = bytes[i];
                // While a message is open, stringSearchBytes and delim are already set, because
                // both paths that create a message assign the pattern first.
                if (message != null) // This segment handles subsequent elements of a message after the first detected
                {
                    switch (ch) // MSH|^~\& & BTS|^~\&
                    {
                        case (byte)'M':
                            stage = 1;
                            break;
                        case (byte)'S':
                            stage = (stage == 1) ? 2 : 0;
                            break;
                        case (byte)'H':
                            stage = (stage == 2) ? 3 : 0;
                            break;
                        case (byte)'\n':
                            has0A = true; // And fall through
                            goto case (byte)'\r';
                        // FS closes the message without including the FS byte.
                        case (byte)(char)28:
                            message.Size = (int)(currentPositionBase - message.Position);
                            AddMessage(message, has0A);
                            message = null;
                            if (_messages.Count < maxMessagesToLoad)
                            {
                                continue;
                            }
                            return;
                        // Same next-segment peek as the relaxed scan, except that only an MSH
                        // segment or something not shaped like a segment ends the message; a BTS
                        // segment stays inside it.
                        case (byte)'\r':
                            bool requireSegmentEnd = bytesRemaining > 3;
                            int j = i + 1;
                            var seg2 = (char)(bytes[j++]);
                            if (seg2 == '\n')
                            {
                                requireSegmentEnd = bytesRemaining > 4;
                                has0A = true;
                                seg2 = (char)(bytes[j++]);
                            }
                            var seg0 = (char)(bytes[j++]);
                            var seg1 = (char)(bytes[j++]);
                            var seg3 = (char)(bytes[j++]);
                            if (Char.IsLetterOrDigit(seg3) && seg2 == 'Z')
                            {
                                seg3 = (char)(bytes[j++]);
                            }
                            bool looksLikeSegment = requireSegmentEnd && Char.IsLetter(seg2) && Char.IsLetterOrDigit(seg0) && Char.IsLetterOrDigit(seg1) && (seg3 == delim || seg3 == '\r' || seg3 == (char)(28));
                            bool isSegment = looksLikeSegment && seg2 == 'M' && seg0 == 'S' && seg1 == 'H';
                            if (!(!looksLikeSegment || isSegment))
                            {
                                continue;
                            }
                            // ch is CR here unless control arrived from the LF case, so a CR
                            // terminator is included and an LF terminator is not.
                            message.Size = (int)(currentPositionBase - message.Position);
                            if (ch == '\r')
                            {
                                message.Size++;
                            }
                            AddMessage(message, has0A);
                            if (_messages.Count >= maxMessagesToLoad)
                            {
                                return;
                            }
                            message = null;
                            stage = 0;
                            continue;
                        default:
                            // Detects a header that begins mid-line: M, S and H, followed by the
                            // separator and the full pattern.
                            if (stage != 3 || ch != delim || bytesRemaining < stringSearchBytes.Length)
                            {
                                continue;
                            }
                            if (!bytes.StartsWith(i, stringSearchBytes))
                            {
                                continue;
                            }
                            // Example: the current message starts at 500 and MSH begins at 1000,
                            // so i is on the separator at 1003. Size is 1003 - 500 - 3 = 500,
                            // which covers bytes 500 to 999.
                            message.Size = (int)(currentPositionBase - offset - 3);
                            AddMessage(message, has0A);
                            if (_messages.Count >= maxMessagesToLoad)
                            {
                                return;
                            }
                            message = null;
                            // Stepping back four bytes, before the loop's increment, leaves i on
                            // the M, so the first-detection branch starts the new message there.
                            i -= 4;
                            currentPositionBase -= 4;
                            stage = 0;
                            continue;
                    }
                }
                else switch (ch) // This segment handles the first detection element for message determination
                    {
                        // Before a header is found, VT, '<', '>' and M all restart the match at
                        // stage 1.
                        case (byte)(char)11: // HL7 v2 Framing Start
                        case (byte)'<':
                        case (byte)'>':
                        case (byte)'M':
                            stage = 1;
                            break;
                        case (byte)'S':
                            stage = (stage == 1) ? 2 : 0;
                            break;
                        case (byte)'H':
                            stage = (stage == 2) ? 3 : 0;
                            // offset is set two bytes before the H, which is the first byte of
                            // MSH.
                            offset = currentPositionBase - 2;
                            break;
                        default:
                            // Fewer than 6 remaining bytes cannot hold the separator pattern, so
                            // the scan ends here without the End report.
                            if (bytesRemaining < 6)
                            {
                                return; // Not enough data left for a message
                            }
                            if (stage == 3 && !Char.IsLetterOrDigit((char)ch))
                            {
                                // Once a pattern is known, only an exact match of the same six
                                // bytes starts another message.
                                if (stringSearchBytes != null)
                                {
                                    if (bytes.StartsWith(i, stringSearchBytes))
                                    {
                                        message = new StreamedMessage(this, offset, 0);
                                    }
                                }
                                else
                                {
                                    stringSearchBytesList.Clear();
                                    stringSearchBytesList.Add(ch);
                                    // For the first header, stage climbs from 4 to 8 as j goes
                                    // from 1 to 5. A letter or digit, or the separator reappearing
                                    // at j 1 to 4, aborts; the separator at j 5 completes the
                                    // pattern. Example: MSH|^~\&| gives delim '|' and pattern
                                    // |^~\&|, while MSH||~\&| is rejected.
                                    for (int j = 1; j < 6; j++)
                                    {
                                        stage++;
                                        var nch = bytes[i + j];
                                        if (Char.IsLetterOrDigit((char)nch) || (stage <= 7 && ch == nch))
                                        {
                                            break;
                                        }
                                        stringSearchBytesList.Add(nch);
                                        if (stage > 7 && nch == ch)
                                        {
                                            delim = ch;
                                            stringSearchBytes = stringSearchBytesList.ToArray();
                                            message = new StreamedMessage(this, offset, 0);
                                            break;
                                        }
                                    }
                                }
                            }
                            // stage is cleared after every other byte, so M, S and H must be
                            // consecutive.
                            stage = 0;
                            break;
                    }
            }
            // A message still open at the end of the data counts only when the framing does not
            // require an end frame.
            if (message != null && !RequiresEndOfFrame)
            {
                message.Size = (int)(Math.Min(currentPositionBase, _stream.Length) - message.Position);
                AddMessage(message, has0A);
            }

            if (progressDelegate != null)
            {
                progressDelegate(this, StatusEventArgs.End);
            }
        }

        /// <summary>
        /// Splits the stream on the framing's preamble and trailer byte runs, tracking the latest
        /// bytes in two circular arrays sized to each run.
        /// </summary>
        private void GetMessagesPreambleAndTrailer(MessageFraming framing, ProgressDelegate progressDelegate, int maxMessagesToLoad)
        {
            byte[] bytes = _bytesBuffer.Array;
            var sof = new CircularArray<byte>(framing.Preamble.Length);
            var eof = new CircularArray<byte>(framing.EndFrameBytes.Length);
            int bytesRead;
            long currentPositionBase = _stream.Position;
            long fileLength = EndOffset;
            int percentReported = 0;
            var isPreambleSearch = framing.Preamble.Length > 0;
            var statusEventArgs = new StatusEventArgs();
            // Without a preamble, a message opens at the start position, and after each trailer
            // the next byte opens another.
            StreamedMessage message = !isPreambleSearch
                                      ? new StreamedMessage(this, currentPositionBase, 0)
                                      : null;
            while ((bytesRead = _stream.Read(bytes, 0, bytes.Length)) > 0)
            {
                if (statusEventArgs.StopRequested)
                {
                    break;
                }
                // Dividing by fileLength + 1 avoids division by zero on an empty range; progress
                // is reported once per chunk of up to 84000 bytes.
                int percentCompleted = (int)(currentPositionBase * 100 / (fileLength + 1));
                if (progressDelegate != null && percentCompleted != percentReported)
                {
                    percentReported = percentCompleted;
                    statusEventArgs.PercentComplete = percentCompleted;
                    progressDelegate(this, statusEventArgs);
                }

                for (int i = 0; i < bytesRead; i++)
                {
                    byte ch = bytes[i];
                    if (message == null)
                    {
                        if (currentPositionBase >= fileLength)
                        {
                            return; // AT end and have not found a valid message
                        }
                        if (isPreambleSearch)
                        {
                            sof.Add(ch);
                            if (ArraysEqual(sof, framing.Preamble))
                            {
                                sof.Reset();
                                eof.Reset();
                                // The start is placed StartMessageBytes.Length - 1 bytes before
                                // the byte that completed the preamble. For a 3-byte
                                // StartMessageBytes and a match ending at 102, the message starts
                                // at 100.
                                message = new StreamedMessage(this, currentPositionBase - framing.StartMessageBytes.Length + 1, 0);
                            }
                        }
                        else
                        {
                            message = new StreamedMessage(this, currentPositionBase, 0);
                        }
                    }
                    else
                    {
                        // Trailer bytes are tracked only while a message is open; both arrays are
                        // reset when a preamble opens a message.
                        eof.Add(ch);
                        if (ArraysEqual(eof, framing.EndFrameBytes))
                        {
                            // Size excludes the trailer. A message at 100 whose 2-byte trailer
                            // ends at 149 gets 149 - 100 - 2 + 1 = 48 bytes, positions 100 to 147.
                            message.Size = (int)(currentPositionBase - message.Position - framing.EndFrameBytes.Length + 1);
                            // Added directly rather than through AddMessage, so the content state
                            // stays unset and GetMessageData checks the newlines on first read.
                            _messages.Add(message);
                            message = null;
                            if (_messages.Count >= maxMessagesToLoad)
                            {
                                return;
                            }
                        }
                    }
                    currentPositionBase++;
                }

                if (_messages.Count >= maxMessagesToLoad)
                {
                    return;
                }
            }
            // A message left open when the data runs out is sized to the stream length and left
            // for the lazy newline check, unless an end frame is required.
            if (message != null && !RequiresEndOfFrame)
            {
                message.Size = (int)(_stream.Length - message.Position);
                AddMessage(message, true);
            }

            if (progressDelegate != null)
                progressDelegate(this, StatusEventArgs.End);
        }

        /// <summary>
        /// Splits on the preamble alone: each occurrence ends the previous message and opens the
        /// next one.
        /// </summary>
        private void GetMessagesNoTrailer(MessageFraming framing, ProgressDelegate progressDelegate, int maxMessagesToLoad)
        {
            byte[] bytes = _bytesBuffer.Array;
            StreamedMessage message;
            var statusEventArgs = new StatusEventArgs();
            // C# locks are reentrant, so taking the lock again inside ReadMessages's lock does not
            // block.
            lock (_stream)
            {
                // -1 means no preamble has been seen yet; otherwise it holds the position of the
                // byte that completed the last preamble.
                long messageStart = -1;
                long currentPositionBase = _stream.Position;
                long fileLength = EndOffset;
                var pfxArray = new CircularArray<byte>(framing.Preamble.Length);
                int percentReported = 0;
                int bytesRead;
                while ((bytesRead = _stream.Read(bytes, 0, bytes.Length)) > 0)
                {
                    if (statusEventArgs.StopRequested)
                    {
                        break;
                    }
                    int percentCompleted = (int)(currentPositionBase * 100 / (fileLength + 1));
                    if (progressDelegate != null && percentCompleted != percentReported)
                    {
                        percentReported = percentCompleted;
                        statusEventArgs.PercentComplete = percentCompleted;
                        progressDelegate(this, statusEventArgs);
                    }
                    for (int i = 0; i < bytesRead; i++)
                    {
                        byte ch = bytes[i];
                        pfxArray.Add(ch);
                        if (ArraysEqual(pfxArray, framing.Preamble))
                        {
                            if (messageStart != -1)
                            {
                                // The size stops StartFrameBytes.Length bytes short of the byte
                                // that completed the next preamble. The start uses the same
                                // StartMessageBytes offset as the preamble-and-trailer scan.
                                int size = (int)(currentPositionBase - messageStart - framing.StartFrameBytes.Length);
                                message = new StreamedMessage(this, messageStart - framing.StartMessageBytes.Length + 1,
                                                              size);
                                AddMessage(message, true);
                                // Also stops once the scan has passed EndOffset.
                                if (_messages.Count >= maxMessagesToLoad || currentPositionBase > fileLength)
                                {
                                    return;
                                }
                            }
                            messageStart = currentPositionBase;
                        }
                        currentPositionBase++;
                    }

                    // The detection probe looks only at the first chunk of up to 84000 bytes, even
                    // when no message was completed in it.
                    if (maxMessagesToLoad == 1)
                    {
                        return;
                    }
                }

                if (messageStart != -1 && !RequiresEndOfFrame)
                {
                    // The last message runs from its start, messageStart -
                    // StartMessageBytes.Length + 1, to the scanned position.
                    int size = (int)(currentPositionBase - messageStart + framing.StartMessageBytes.Length - 1);
                    message = new StreamedMessage(this, messageStart - framing.StartMessageBytes.Length + 1, size);
                    AddMessage(message, true);
                }
            }

            if (progressDelegate != null)
                progressDelegate(this, StatusEventArgs.End);
        }

        /// <summary>
        /// Compares the first b.Length items of a, by index, with b; when a holds fewer than
        /// b.Length items there is no match yet.
        /// </summary>
        private static bool ArraysEqual(CircularArray<byte> a, byte[] b)
        {
            int bLen = b.Length;
            if (bLen > a.Count)
            {
                return false;
            }
            int count = 0;
            while (count < b.Length)
            {
                byte ach = a[count];
                byte bch = b[count];
                if (ach != bch)
                {
                    return false;
                }
                count++;
            }
            return true;
        }

        /// <summary>
        /// Loads new messages from a file that has been updated
        /// </summary>
        /// <param name="progressDelegate"></param>
        /// <param name="messageToRemove">The last message before the refresh, which is read again.</param>
        public LoadNewMessagesReturnType LoadNewMessages(ProgressDelegate progressDelegate, out IMessage messageToRemove)
        {
            // Under the stream lock, compares the stream length with the offset recorded after the
            // last scan or write.
            lock (_stream)
            {
                messageToRemove = null;
                // A closed source or an unchanged length reports NoChange, and messageToRemove
                // stays null.
                if (!_closed && _stream.Length != _filterOffset)
                {
                    //we have new data to process...
                    //either we have new messages or the file was reset.

                    //First, let's check to see if there are any more messages past our current ending point.

                    if (_messages.Count == 0 || _stream.Length < _filterOffset)
                    {
                        // An empty list or a shorter stream forces a full reload through Load,
                        // which starts at StartOffset, and reports MessagesRemoved.
                        _stream.Position = _filterOffset = 0;
                        _messages.Clear();
                        Load(progressDelegate);
                        return LoadNewMessagesReturnType.MessagesRemoved;
                    }

                    //we have more messages...
                    messageToRemove = _messages.Last();
                    // The list is cleared, so afterwards it holds only the re-read last message
                    // and any that follow it. The caller gets the old last message through
                    // messageToRemove so it can replace it.
                    _messages.Clear();

                    // Rescans from a little before the last message's start so its frame is caught
                    // again. Example: a message at 5000 with a 1-byte start frame rescans from
                    // 4998, and the start is clamped at 0.
                    long chunkSize = messageToRemove.Position - Framing.StartFrameBytes.Length - 1;
                    if (chunkSize < 0)
                        chunkSize = 0;
                    // Loads with no count limit and updates _filterOffset to the new length.
                    ReadMessages(Framing, progressDelegate, chunkSize, int.MaxValue);
                    if (_messages.Count > 0)
                    {
                        return LoadNewMessagesReturnType.MessagesAdded;
                    }
                    // Reset the file and read all the messages from the beginning
                    _stream.Position = _filterOffset = 0;
                    // If the rescan found nothing, the whole source is reloaded and the result is
                    // MessagesRemoved.
                    Load(progressDelegate);
                    return LoadNewMessagesReturnType.MessagesRemoved;
                }

                return LoadNewMessagesReturnType.NoChange;
            }
        }

        /// <summary>
        /// Records which scanner ReadMessages last chose; the value carries over from the detection
        /// probe to the full load.
        /// </summary>
        private enum DetectionMode
        {
            Relaxed = 0,
            Strict = 1,
            PreambleNoTrailer = 2,
            PreambleAndTrailer = 3,
        }
    }
}
