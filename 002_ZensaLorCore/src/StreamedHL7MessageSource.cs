/*
 * Produces message text for HL7-style content from a framed region of a seekable stream. The base
 * reader supplies the raw text, and the framing's string replacements are applied to it. For
 * messages that track a content state, the line-break style is detected once and cached as flags
 * on the message. Later calls reuse those flags to turn LF and CRLF breaks into bare CR, so the
 * returned text uses CR as its segment separator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using ZensaLor.Core.IO;

namespace ZensaLor.Core
{
    /// <summary>
    /// Reads data from the streamed HL7 message source.
    /// </summary>
    public class StreamedHL7MessageSource : StreamedMessageSource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StreamedHL7MessageSource" /> class.
        /// </summary>
        /// <param name="path">The source path.</param>
        /// <param name="framing">The message framing.</param>
        public StreamedHL7MessageSource(string path, MessageFraming framing) : this(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete), framing, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamedHL7MessageSource" /> class.
        /// </summary>
        /// <param name="stream">The data stream.</param>
        /// <param name="framing">The message framing.</param>
        /// <param name="ownsStream">If true, the object will be closed along with this object.</param>
        public StreamedHL7MessageSource(Stream stream, MessageFraming framing, bool ownsStream) : base(stream, framing, ownsStream)
        {
        }

        /// <summary>
        /// Returns a <see cref="StringBuilder" /> that represents the message.
        /// </summary>
        protected override StringBuilder GetMessageStringInternal(IMessage message)
        {
            // Text read by the base class from the message's stored position and size.
            var result = base.GetMessageStringInternal(message);
            IList<StringReplacement> replacements = this.Framing.StringReplacement;
            if (replacements != null && this.Framing.StringReplacement.Count > 0)
            {
                // If any replacement is a regex, every replacement runs through its own Replace on
                // a plain string, in list order. Otherwise all of them are applied in place on the
                // builder, which avoids the string copy.
                if (this.Framing.StringReplacement.Any(z => z.IsRegex))
                {
                    var s = result.ToString();
                    this.Framing.StringReplacement.ForEach(b => s = b.Replace(s));
                    result = new StringBuilder(s);
                }
                else
                {
                    this.Framing.StringReplacement.ForEach(b => result.Replace(b.ToReplace, b.ReplaceWith));
                }
            }

            var m = message as StreamedMessage;
            if (m != null)
            {
                // Detection runs only on the first call for a message. Setting Set here means
                // later calls skip the scan even when it finds no breaks.
                if ((m.ContentState & DataContentState.Set) == 0)
                {
                    m.ContentState = DataContentState.Set;
                    bool foundLF = false, foundCR = false;
                    // The scan stops at the first letter or digit after any break, so only the
                    // first run of break characters counts. For example, "MSH\r\nPID" sets both
                    // flags, while "A\nB\r\nC" sets only LF because B ends the scan.
                    for (int i = 0; i < result.Length; i++)
                    {
                        var c = result[i];
                        if ((foundLF || foundCR) && char.IsLetterOrDigit(c))
                        {
                            break;
                        }

                        if (c == '\n')
                        {
                            foundLF = true;
                        }
                        else if (c == '\r')
                        {
                            foundCR = true;
                        }
                    }

                    if (foundLF)
                    {
                        m.ContentState |= DataContentState.Has0x0A;
                    }

                    if (foundCR)
                    {
                        m.ContentState |= DataContentState.Has0x0D;
                    }
                }

                if ((m.ContentState & DataContentState.Has0x0A) != 0)
                {
                    if ((m.ContentState & DataContentState.Has0x0D) != 0)
                    {
                        // Each CRLF pair is collapsed to one CR first, so it gives one separator
                        // rather than two. Any LF left after that becomes CR.
                        result = result.Replace("\r\n", "\r").Replace('\n', '\r');
                    }
                    else
                    {
                        // With no CR detected, each LF is replaced with CR in place.
                        result.Replace('\n', '\r');
                    }
                }
            }

            return result;
        }
    }
}
