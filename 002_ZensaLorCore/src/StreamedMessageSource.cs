using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using ZensaLor.Core.IO;

namespace ZensaLor.Core
{
    /// <summary>
    /// Reads data from the streamed message source.
    /// </summary>
    public class StreamedMessageSource : IDisposable, IStreamedMessageSource
    {
        /// <summary>
        /// Represents an empty message source.
        /// </summary>
        public static readonly StreamedMessageSource Empty = new StreamedMessageSource(new System.IO.MemoryStream(new byte[0]), null, false) { Framing = MessageFraming.Default };

        readonly System.IO.Stream stream;

        readonly bool ownsStream;


        const int bufferSize = 42000;

        /// <summary>
        /// Created on first read and then reused; it is only used while holding the lock on the
        /// stream.
        /// </summary>
        StreamReaderEx reader;

        bool closed;

        MessageFraming framing;

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamedMessageSource" /> class.
        /// </summary>
        /// <param name="path">The path to the source data.</param>
        /// <param name="framing">The message framing.</param>
        public StreamedMessageSource(string path, MessageFraming framing) : this(new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete), framing, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamedMessageSource" /> class.
        /// </summary>
        /// <param name="stream">The data stream.</param>
        /// <param name="framing">The message framing.</param>
        /// <param name="ownsStream">If true, the stream will be closed along with this object.</param>
        public StreamedMessageSource(System.IO.Stream stream, MessageFraming framing, bool ownsStream)
        {
            // Every read seeks to an absolute message position, so the stream must support both
            // seeking and reading.
            if (!stream.CanSeek || !stream.CanRead)
            {
                throw new ArgumentException(Resources.StreamedMessageSource_StreamedMessageSource_SourceStreamShouldSupportSeekAndRead);
            }

            this.stream = stream;
            this.Framing = framing;
            this.ownsStream = ownsStream;
        }

        /// <summary>
        /// Gets the data stream.
        /// </summary>
        public System.IO.Stream Stream
        {
            get
            {
                return this.stream;
            }
        }

        /// <summary>
        /// Gets the framing.
        /// </summary>
        public MessageFraming Framing
        {
            get
            {
                return this.framing;
            }

            private set
            {
                this.framing = value;
            }
        }

        /// <summary>
        /// Closes data stream and invalidates this instance.
        /// </summary>
        public void Dispose()
        {
            // A source that does not own its stream leaves it open on Dispose; Close still closes
            // it regardless of ownership.
            if (this.ownsStream)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public virtual void Close()
        {
            if (!this.closed)
            {
                // Locking on the stream makes closing wait for any read in progress, since all
                // reads lock the same object.
                lock (this.stream)
                {
                    // The flag is set inside the lock, so a raw read that takes the lock afterward
                    // returns an empty array instead of touching the closed stream.
                    this.closed = true;
                    this.stream.Close();
                }
            }
        }

        /// <summary>
        /// Returns the raw message data.
        /// </summary>
        public byte[] GetRawMessageData(IMessage message)
        {
            lock (this.stream)
            {
                return this.ReadRawData(message);
            }
        }

        /// <summary>
        /// Gets the message data.
        /// </summary>
        public virtual string GetMessageData(IMessage message)
        {
            lock (this.stream)
            {
                var result = this.GetMessageStringInternal(message);
                return result.ToString();
            }
        }

        /// <summary>
        /// Gets the message data asynchronously.
        /// </summary>
        public virtual async Task<StringBuilder> GetMessageDataAsync(IMessage message, CancellationToken cancellationToken)
        {
            return await this.GetMessageDataAsync(message.Position, message.Size, cancellationToken);
        }

        /// <summary>
        /// Gets the message data asynchronously.
        /// </summary>
        public virtual async Task<StringBuilder> GetMessageDataAsync(long position, int size, CancellationToken cancellationToken)
        {
            // The blocking seek and read run on the thread pool; the token only keeps the work
            // from starting and does not stop a read already under way.
            return await Task.Run(() =>
            {
                lock (this.stream)
                {
                    if (this.reader == null)
                    {
                        this.reader = new StreamReaderEx(this.Framing.Encoding, StreamedMessageSource.bufferSize);
                    }

                    this.stream.Seek(position, System.IO.SeekOrigin.Begin);
                    return this.reader.Read(this.stream, size);
                }
            }, cancellationToken);
        }
        
        byte[] ReadRawData(IMessage message)
        {
            if (this.closed)
            {
                return new byte[0];
            }

            var result = new byte[message.Size];
            this.stream.Position = message.Position;
            this.stream.Read(result, 0, message.Size);
            return result;
        }

        /// <summary>
        /// Returns a <see cref="StringBuilder" /> that represents the message.
        /// </summary>
        protected virtual StringBuilder GetMessageStringInternal(IMessage message)
        {
            // This runs under the lock on the stream taken by GetMessageData, because the reader
            // and the stream position are shared with the other read paths.
            if (this.reader == null)
            {
                this.reader = new StreamReaderEx(this.Framing.Encoding, StreamedMessageSource.bufferSize);
            }

            this.stream.Seek(message.Position, System.IO.SeekOrigin.Begin);
            return this.reader.Read(this.stream, message.Size);
        }
    }
}
