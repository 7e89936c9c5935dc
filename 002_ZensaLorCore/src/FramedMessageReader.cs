/*
 * Splits a byte stream from an IStreamedMessageSource into StreamedMessage entries according to
 * the source's MessageFraming. GetEnumerator picks one of two lazy scanners: when a non-empty
 * preamble is paired with end-frame bytes, a message runs from a preamble to the next end frame;
 * otherwise each preamble match closes the previous message and opens the next. Both scanners read
 * through a new ArrayStream over source.Stream on each enumeration. They record a start position
 * and size for each message, and an unclosed last message gets the rest of the stream.
 */
using System.Collections.Generic;


namespace ZensaLor.Core
{
    /// <summary>
    /// Used to read a framed message set. 
    /// 
    /// Framing is usually supplied by the input via a TCP listener, or by using either 
    /// an appropriate regular expression for file based input, or by relying on 
    /// auto framing which will try to detect the default framings MLLP and MIME. 
    /// </summary>
    public class FramedMessageReader : IMessageReader
    {

        private readonly IStreamedMessageSource source;
        private readonly int bufferSize;

        public FramedMessageReader(IStreamedMessageSource source)
            : this(source, 84000) { }

        /// <summary>
        /// Only stores the source and the buffer size handed to each ArrayStream; nothing is read
        /// until an enumerator is iterated.
        /// </summary>
        public FramedMessageReader(IStreamedMessageSource source, int bufferSize)
        {
            this.source = source;
            this.bufferSize = bufferSize;
        }

        /// <summary>
        /// The preamble-and-trailer scanner is chosen only when both Preamble and EndFrameBytes are
        /// non-empty; every other framing goes to the preamble-only scanner.
        /// </summary>
        public IEnumerable<IMessage> GetEnumerator()
        {
            var idx = source.Framing.Preamble.Length;

            if (idx != 0)
            {
                if (source.Framing.EndFrameBytes.Length == 0) 
                {
                    return GetEnumeratorPreambleNoTrailer();
                }

                return GetEnumeratorPreambleAndTrailer();
            }
            return GetEnumeratorPreambleNoTrailer();
        }


        /// <summary>
        /// Bytes between an end frame and the next preamble belong to no message.
        /// </summary>
        public IEnumerable<IMessage> GetEnumeratorPreambleAndTrailer()
        {
            ArrayStream faststream = new ArrayStream(source.Stream, bufferSize, 10);
            StreamedMessage current = null;
            var framing = source.Framing;
            int byte1 = framing.Preamble[0];
            int byte2 = framing.EndFrameBytes[0];

            int @byte;
            while ((@byte = faststream.ReadNext()) != -1)
            {
                // Outside a message only the preamble is searched for; its first byte is a quick
                // filter before the remaining preamble bytes are compared through the indexer at
                // offsets 1 onward.
                if (current == null)
                {
                    if (@byte != byte1)
                        continue;

                    bool flag = true;
                    for (var i = 1; i < framing.Preamble.Length; i++)
                    {
                        if (faststream[i] != framing.Preamble[i])
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        // The message starts at the current position with size 0 until its end is
                        // found, and its start is moved past StartFrameBytes when the framing has
                        // any.
                        current = new StreamedMessage(source, faststream.Position, 0);
                        if (framing.StartFrameBytes.Length != 0)
                        {
                            current.Position = current.Position + framing.StartFrameBytes.Length;
                           /* skip the framing char */
                        }

                        faststream.Move(framing.Preamble.Length);
                    }
                    continue;
                }

                // Inside a message only the end frame is matched, so preambles found there do not
                // start a new message.
                if (@byte == byte2) 
                {
                    var flag = true;
                    for (var i = 1; i < framing.EndFrameBytes.Length; i++)
                    {
                        if (faststream[i] != framing.EndFrameBytes[i])
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {
                        // Size is the distance from the start to where the end frame matched, e.g.
                        // a start of 10 and a match at 50 give 40.
                        current.Size = (int)(faststream.Position - current.Position);
                        // The stream position is saved across the yield and put back if the caller
                        // moved it while handling the message, so scanning resumes where it
                        // stopped.
                        var before = faststream.Stream.Position;
                        yield return current;
                        if (faststream.Stream.Position != before)
                            faststream.Stream.Position = before;
                        current = null;
                    }
                }
            }

            // A message whose end frame never appears is still yielded, sized up to the stream's
            // Length.
            if (current != null)
            {
                current.Size = (int)(faststream.Stream.Length - current.Position);
                yield return current;
            }
        }

        /// <summary>
        /// Each preamble match ends the previous message at the match position and starts a new
        /// one, so any bytes between messages count as part of the earlier one.
        /// </summary>
        public IEnumerable<IMessage> GetEnumeratorPreambleNoTrailer()
        {
            
            ArrayStream faststream = new ArrayStream(source.Stream, bufferSize, 10);
            StreamedMessage current = null;
            MessageFraming framing = source.Framing;
            int byte0 = framing.Preamble[0];
            int @byte;

            while ((@byte = faststream.ReadNext()) != -1)
            {
                if (@byte == byte0)
                {
                    bool flag = true;
                    for (var i = 1; i < framing.Preamble.Length; i++)
                    {
                        if (faststream[i] != framing.Preamble[i])
                        {
                            flag = false;
                            break;
                        }
                    }
                    if (flag)
                    {                
                        if (current != null)
                        {
                            // For example, a previous start of 0 and a new preamble matched at 120
                            // give a size of 120.
                            current.Size = (int)(faststream.Position - current.Position);
                            var before = faststream.Stream.Position;
                            yield return current;
                            if (faststream.Stream.Position != before)
                                faststream.Stream.Position = before;
                        }

                        current = new StreamedMessage(source, faststream.Position, 0);
                        if (framing.StartFrameBytes.Length != 0)
                        {
                            current.Position = current.Position + framing.StartFrameBytes.Length;
                           /* skip the framing char */
                        }

                        faststream.Move(framing.Preamble.Length);
                        continue;
                    }
                }
            }
            // The last message has no following preamble, so it extends to the end of the stream;
            // input with no preamble match yields nothing.
            if (current != null)
            {
                current.Size = (int)(faststream.Stream.Length - current.Position);
                yield return current;
            }
        }
    }
}
