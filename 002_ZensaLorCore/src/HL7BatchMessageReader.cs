/*
 * Splits a stream of HL7 text into messages lazily by scanning characters for MSH or BTS at the
 * start of a line. Each message is yielded as a StreamedMessage that records only its source,
 * start position and size. The open message closes at the next MSH, at a BTS, or at the end of the
 * stream. Text before the first match becomes the batch header when it spans more than ten
 * characters, and that header can only be read once enumeration has begun. Scanning goes through
 * an ArrayStream over the source stream, reading one character at a time and reading its indexer
 * at increasing offsets from the current character.
 */
using System;
using System.Collections.Generic;

namespace ZensaLor.Core
{
    public class HL7BatchMessageReader : IMessageReader
    {
        readonly IStreamedMessageSource source;
        readonly int bufferSize;

        /// <summary>
        /// Uses a default buffer size of 84000 for the ArrayStream created on each enumeration.
        /// </summary>
        public HL7BatchMessageReader(IStreamedMessageSource source) : this(source, 84000)
        {
        }

        public HL7BatchMessageReader(IStreamedMessageSource source, int bufferSize)
        {
            this.source = source;
            this.bufferSize = bufferSize;
        }

        /// <summary>
        /// Builds the message source from a raw stream and its framing, so callers need not create
        /// one.
        /// </summary>
        public HL7BatchMessageReader(System.IO.Stream stream, MessageFraming framing, int bufferSize = 84000)
            : this(new StreamedMessageSource(stream, framing, false), bufferSize)
        {
        }

        /// <summary>
        /// Parses the raw header bytes into a new HL7Message on every access. It returns null when
        /// no header was found and throws, as BatchHeader does, before enumeration.
        /// </summary>
        public ZensaLor.Core.Hl7.HL7Message BatchHeaderHl7
        {
            get
            {
                return BatchHeader == null ? null : ZensaLor.Core.Hl7.HL7Message.Create(BatchHeader.Data);
            }
        }
        
        public IMessage BatchHeader
        {
            get
            {
                // resolved is set by the first step of GetEnumerator, and an iterator body runs
                // only when enumerated, so reading the header before the first MoveNext throws.
                if (!resolved)
                {
                    throw new Exception(string.Format(Resources.HL7BatchMessageReader_BatchHeader_Exception, Resources.HL7BatchMessageReader_BatchHeader_Call_Enumerate));
                }

                return batchHeader;
            }
        }

        IMessage batchHeader;

        bool resolved;

        /// <summary>
        /// Each call starts a fresh scan of the source's stream, and the scanner state lives across
        /// yields until the sequence ends.
        /// </summary>
        public IEnumerable<IMessage> GetEnumerator()
        {
            this.resolved = true;
            var stream = new ArrayStream(this.source.Stream, this.bufferSize, 10);
            // Becomes true when a line feed appears inside the open message, and it decides
            // whether ContentState is set when that message closes.
            var detectMultipartMessage = false;
            StreamedMessage m = null;
            int currentChar;
            while (true)
            {
                if ((currentChar = stream.ReadNext()) == -1)
                {
                    if (m != null)
                    {
                        // At end of stream the open message runs to the last read position, capped
                        // at the stream length.
                        m.Size = (int)(Math.Min(stream.Position, stream.Stream.Length) - m.Position);
                        if (!detectMultipartMessage)
                        {
                            m.ContentState = DataContentState.Set;
                        }
                        yield return m;
                    }

                    yield break;
                }

                switch (currentChar)
                {
                    // A line feed inside an open message marks it, then is checked like a carriage
                    // return for a following MSH or BTS.
                    case '\n':
                        {
                            if (m != null)
                            {
                                detectMultipartMessage = true;
                            }
                        }
                        goto case '\r';
                    // An 'M' is only a start candidate when no message is open, which covers an
                    // MSH at the very start of the stream or right after a footer.
                    case 'M':
                        if (m != null)
                        {
                            break;
                        }

                        goto case '\r';
                    case '\r':
                        {
                            int messageStartOffset = 0;
                            int currentOffset;
                            int skipOffsetValue;
                            // A line break start sets skipOffsetValue to the number of break
                            // characters. For \r\n followed by MSH, offsets 1 to 4 hold \n, M, S
                            // and H, so skipOffsetValue becomes 2 and messageStartOffset ends at
                            // 4.
                            if (char.IsControl((char)currentChar))
                            {
                                skipOffsetValue = 1;
                                currentOffset = stream[++messageStartOffset];
                                if (currentChar == 13 && currentOffset == 10)
                                {
                                    if (m != null)
                                    {
                                        detectMultipartMessage = true;
                                    }
                                    currentOffset = stream[++messageStartOffset];
                                    skipOffsetValue++;
                                }
                            }
                            else
                            {
                                skipOffsetValue = 0;
                                currentOffset = currentChar;
                            }

                            var m1 = stream[++messageStartOffset];
                            var m2 = stream[++messageStartOffset];
                            bool isMessageControlAndHeader = currentOffset == 'M' && m1 == 'S' && m2 == 'H';
                            bool isBatchFooter = currentOffset == 'B' && m1 == 'T' && m2 == 'S';

                            if (isMessageControlAndHeader || isBatchFooter)
                            {
                                if (m != null)
                                {
                                    // The closing message ends at the current break, and a
                                    // carriage return is counted into its size while a following
                                    // line feed is not.
                                    m.Size = (int)(stream.Position - m.Position);
                                    if (currentChar == 13)
                                    {
                                        m.Size++;
                                    }
                                    if (!detectMultipartMessage)
                                    {
                                        m.ContentState = DataContentState.Set;
                                    }
                                    // A consumer may read the shared source stream while the
                                    // iterator is suspended, so its position is saved before the
                                    // yield and restored after.
                                    long endPosition = stream.Stream.Position;
                                    yield return m;
                                    if (stream.Stream.Position != endPosition)
                                    {
                                        stream.Stream.Position = endPosition;
                                    }
                                }
                                else if (this.batchHeader == null && stream.Position > 10)
                                {
                                    this.batchHeader = new StreamedMessage(this.source, 0, (int)stream.Position);
                                }

                                if (isBatchFooter)
                                {
                                    // After a footer, the rest of its line up to the next carriage
                                    // return is skipped, and no message stays open until another
                                    // MSH follows.
                                    while ((currentChar = stream.ReadNext()) != -1)
                                    {
                                        if (currentChar == 13)
                                        {
                                            break;
                                        }
                                    }

                                    m = null;
                                }
                                else
                                {
                                    // The new message starts after the break characters, at the M
                                    // of MSH, and the scanner moves past the peeked characters so
                                    // MSH is not matched again.
                                    m = new StreamedMessage(this.source, stream.Position + skipOffsetValue, 0);
                                    stream.Move(messageStartOffset);
                                    detectMultipartMessage = false;
                                }
                            }

                            break;
                        }
                }
            }
        }
    }
}
