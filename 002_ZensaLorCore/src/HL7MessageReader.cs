/*
 * Splits a stream of HL7 text into messages lazily by scanning for MSH, BHS and BTS starts and
 * testing each later line to decide whether it still belongs to the open message. A start is
 * accepted only when the character after its three-letter name is a non-alphanumeric separator
 * that appears again within the next six characters. Later lines must use that accepted separator
 * to count as segments. Each message is a StreamedMessage holding only the source, start position
 * and size. It closes at the next accepted start, a BTS, a line that is not a segment, or the end
 * of the stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZensaLor.Core
{
    /// <summary>
    /// Reads HL7 messages.
    /// </summary>
    public class HL7MessageReader : IMessageReader
    {
        readonly IStreamedMessageSource source;
        readonly int bufferSize;
        /// <summary>
        /// Read at every start candidate during enumeration, so changing it mid-enumeration affects
        /// only later starts.
        /// </summary>
        bool supportsMultipleEncodingCharactersPerFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="HL7MessageReader" />.
        /// </summary>
        /// <param name="source">The message source.</param>
        public HL7MessageReader(IStreamedMessageSource source) : this(source, 84000)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HL7MessageReader" />.
        /// </summary>
        /// <param name="source">The message source.</param>
        /// <param name="bufferSize">The reader buffer size.</param>
        public HL7MessageReader(IStreamedMessageSource source, int bufferSize)
        {
            this.source = source;
            this.bufferSize = bufferSize;
            this.SupportsMultipleEncodingCharactersPerFile = true;
        }

        /// <summary>
        /// Gets or sets whether the feature for supporting files, that have several differently encoded messages, is enabled.
        /// </summary>
        /// <remarks>Default is true. If set to false, the encoding character is detected only for a first occurrence in the file.</remarks>
        public bool SupportsMultipleEncodingCharactersPerFile
        {
            get
            {
                return this.supportsMultipleEncodingCharactersPerFile;
            }

            set
            {
                this.supportsMultipleEncodingCharactersPerFile = value;
            }
        }

        /// <summary>
        /// Returns an enumerator that allows enumeration on all HL7 messages in a file.
        /// </summary>
        public IEnumerable<IMessage> GetEnumerator()
        {
            // A new ArrayStream over the source's stream is made for each enumeration.
            var stream = new ArrayStream(this.source.Stream, this.bufferSize, 10);
            var detectMultipartMessage = false;
            // Holds the accepted separator character rather than a position, and 0 means none has
            // been accepted yet.
            int encodingCharPos = 0;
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

                // looking for a message start
                switch (currentChar)
                {
                    // A line feed inside an open message marks it, then is checked like a carriage
                    // return.
                    case '\n':
                        {
                            if (m != null)
                            {
                                detectMultipartMessage = true;
                            }
                        }
                        goto case '\r';
                    // These printable characters are start candidates only when no message is
                    // open, and inside a message only the line breaks and the two control
                    // characters below are checked.
                    case '<':
                    case '>':
                    case 'M':
                    case 'B':
                        if (m != null)
                        {
                            break;
                        }

                        goto case '\r';
                    // 0x0B, 0x1C and the line breaks are control characters, so skipOffsetValue is
                    // at least 1 and the peeked name begins after them.
                    case 0x0B:
                    case 0x1C:
                    case '\r':
                        {
                            int messageStartOffset = 0;
                            int currentOffset;
                            int skipOffsetValue;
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
                            // The fourth peeked character is the separator candidate, so for
                            // MSH|^~\&| it is '|'.
                            var customDelimiter = stream[++messageStartOffset];
                            bool isSegment = true;
                            bool isMessageControlAndHeader = currentOffset == 'M' && m1 == 'S' && m2 == 'H';
                            bool isBatchHeader = currentOffset == 'B' && m1 == 'H' && m2 == 'S';
                            bool isBatchFooter = currentOffset == 'B' && m1 == 'T' && m2 == 'S';
                            bool hasStartChar = isMessageControlAndHeader || isBatchHeader || isBatchFooter;
                            if (hasStartChar && !char.IsLetterOrDigit((char)customDelimiter))
                            {
                                // When the feature is off and a separator was already accepted, a
                                // start must repeat that separator, otherwise it is not accepted.
                                int newEncodingCharPos = this.supportsMultipleEncodingCharactersPerFile || encodingCharPos == 0 ? customDelimiter : encodingCharPos;
                                int delimeterPos = 0;
                                if (customDelimiter == newEncodingCharPos)
                                {
                                    // Scans up to six characters past the separator for its second
                                    // occurrence and stops at any letter or digit. For MSH|^~\&|
                                    // the four encoding characters pass, and the second '|' is
                                    // found five places after the first.
                                    for (var j = messageStartOffset + 1; j < messageStartOffset + 7; j++)
                                    {
                                        var c = stream[j];
                                        if (c == customDelimiter)
                                        {
                                            delimeterPos = j;
                                            break;
                                        }
                                        else if (char.IsLetterOrDigit((char)c))
                                        {
                                            break;
                                        }
                                    }
                                }

                                // On an accepted start the open message closes and a new one
                                // begins at this start, except after BTS, which leaves no message
                                // open; the scanner then skips to the second separator.
                                if (delimeterPos > 0)
                                {
                                    encodingCharPos = newEncodingCharPos;
                                    if (m != null)
                                    {
                                        m.Size = (int)(stream.Position - m.Position);
                                        if (currentChar == 13)
                                        {
                                            m.Size++;
                                        }
                                        if (!detectMultipartMessage)
                                        {
                                            m.ContentState = DataContentState.Set;
                                        }
                                        // The consumer may move the shared source stream during
                                        // the yield, so its position is restored afterwards.
                                        long endPosition = stream.Stream.Position;
                                        yield return m;
                                        if (stream.Stream.Position != endPosition)
                                        {
                                            stream.Stream.Position = endPosition;
                                        }
                                    }

                                    m = isBatchFooter ? null : new StreamedMessage(this.source, stream.Position + skipOffsetValue, 0); //last footer or new msh/header

                                    stream.Move(delimeterPos);
                                    detectMultipartMessage = false;
                                    break;
                                }

                                // A start-like name whose separator does not repeat in time is
                                // treated as a non-segment line, which ends any open message.
                                isSegment = false;
                            }

                            // With no message open, lines that are not accepted starts are
                            // ignored.
                            if (m == null)
                            {
                                break;
                            }

                            if (isSegment)
                            {
                                // A Z-prefixed name followed by a fourth alphanumeric character is
                                // read as a four-character name, and the character after it
                                // becomes the separator candidate.
                                if (char.IsLetterOrDigit((char)customDelimiter) && currentOffset == 'Z')
                                {
                                    customDelimiter = (char)stream[++messageStartOffset];
                                }

                                // A continuation line needs a letter, then two letters or digits,
                                // then the remembered separator or a carriage return, which lets a
                                // segment with no fields stay in the message.
                                isSegment = char.IsLetter((char)currentOffset)
                                    && char.IsLetterOrDigit((char)m1)
                                    && char.IsLetterOrDigit((char)m2)
                                    && (customDelimiter == encodingCharPos || customDelimiter == '\r');
                            }

                            if (isSegment)
                            {
                                // Skipping the peeked characters avoids rescanning the segment
                                // name.
                                stream.Move(messageStartOffset);
                                break;
                            }

                            // Any other line ends the open message at the current break. For 0x1C
                            // followed by \r, the peeked name starts with \r, so the line is not a
                            // segment. The message then ends before the 0x1C, since only a
                            // carriage return is counted into the size.
                            m.Size = (int)(stream.Position - m.Position);
                            if (currentChar == 13)
                            {
                                m.Size++;
                            }
                            if (!detectMultipartMessage)
                            {
                                m.ContentState = DataContentState.Set;
                            }
                            long segmentEndPosition = stream.Stream.Position;
                            yield return m;
                            if (stream.Stream.Position != segmentEndPosition)
                            {
                                stream.Stream.Position = segmentEndPosition;
                            }

                            // From here text is skipped until the next accepted start.
                            m = null;
                        }

                        break;
                }
            }
        }
    }
}
