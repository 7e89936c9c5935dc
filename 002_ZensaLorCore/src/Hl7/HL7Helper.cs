/*
 * Builds HL7 acknowledgements, detects a message's character encoding from its header, creates
 * batch headers and trailers, expands {TYPE:FORMAT} placeholders and adds time zones to date
 * values. Both acknowledgement builders read the first segment of the incoming message, swap its
 * sender and receiver fields, reuse its timestamp format and echo its control ID into MSA.
 * CreateBatchHeader parses the FHS/BHS text and passes every node through GetReplacements, which
 * fills in counters and times. CreateBatchTrailer then appends BTS and FTS with the message count.
 * The class is static and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NLog;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Helper class for HL7 tasks
    /// </summary>
    public static class HL7Helper
    {
        #region ACK

        /// <summary>
        /// Build ACK message from message.
        /// </summary>
        /// <param name="message">Received message</param>
        /// <param name="msh9Code">Message code for MSH.9</param>
        /// <param name="controlId">Control id of the ack message</param>
        /// <param name="msa1Code">Acknowledge code for MSA</param>
        /// <param name="ackMessage">Acknowledge textual message</param>
        /// <param name="ackMessageDateTime">Acknowledge time as timestamp</param>
        /// <returns>Ack message as string</returns>
        public static string BuildAckFromMessage(string message, string msh9Code, string controlId, string msa1Code, string ackMessage, DateTimeOffset? ackMessageDateTime = null)
        {
            // create message
            HL7Message originalMessage = HL7Message.Create(message, 1);

            // get MSH
            var msh = originalMessage.Segments.First();

            // extract encoding parameters
            int delta = (msh.SegmentName == "MSH" ? 0 : 1);

            // create empty message
            StringBuilder sb = new StringBuilder(1024);
            // The header is written by hand. MSH comes first, then the field separator as MSH-1
            // and the four encoding characters as MSH-2, followed by another separator that opens
            // MSH-3.
            sb.Append("MSH");
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(originalMessage.EncodingCharacters.Component);
            sb.Append(originalMessage.EncodingCharacters.Repeat);
            sb.Append(originalMessage.EncodingCharacters.Escape);
            sb.Append(originalMessage.EncodingCharacters.Subcomponent);
            sb.Append(originalMessage.EncodingCharacters.Field);
            // Fields 5 and 6 of the incoming header go into positions 3 and 4, and fields 3 and 4
            // go into positions 5 and 6.
            sb.Append(msh[5]); // send/ reveiving endpoint is swapped
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(msh[6]);
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(msh[3]);
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(msh[4]);
            sb.Append(originalMessage.EncodingCharacters.Field);

            HL7DateTime mshDateTime;
            string mshDateTimeFormat = null;
            // Only the format of the incoming MSH-7 is kept. If it does not parse, the ack
            // timestamp keeps the default format of a new HL7DateTime.
            if (HL7DateTime.TryParse(msh[7], out mshDateTime))
            {
                mshDateTimeFormat = mshDateTime.Format;
            }

            // The ack time is the given value or the current time, rendered in the incoming format
            // so both messages carry timestamps of the same shape.
            mshDateTime = ackMessageDateTime == null ? HL7DateTime.Now : new HL7DateTime(ackMessageDateTime.Value);
            if (mshDateTimeFormat != null)
            {
                mshDateTime.Format = mshDateTimeFormat;
            }
            sb.Append(mshDateTime.ToDTM());
            sb.Append(originalMessage.EncodingCharacters.Field);


            // Two separators in a row leave MSH-8 empty before MSH-9 is written.
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(msh9Code);
            sb.Append(originalMessage.EncodingCharacters.Field);


            sb.Append(controlId);
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append('P');
            sb.Append(originalMessage.EncodingCharacters.Field);
            // When the first segment is MSH, its field 12 is echoed; otherwise 2.5 is written. The
            // same delta also moves the control-ID index used for MSA-2.
            sb.Append(delta == 0 ? msh[12] : "2.5");
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(originalMessage.EncodingCharacters.Field);
            // The extra separator leaves an empty MSH-13, and a carriage return ends the segment.
            sb.Append('\r');

            // msa
            sb.Append("MSA");
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(msa1Code);
            sb.Append(originalMessage.EncodingCharacters.Field);
            // MSA-2 echoes the incoming control ID from msh[10], or from msh[11] when the first
            // segment is not MSH.
            sb.Append(msh[10 + delta]);
            sb.Append(originalMessage.EncodingCharacters.Field);
            // The free text is escaped with the incoming encoding characters, so separators inside
            // it cannot split the MSA segment. MSA-4 stays empty.
            sb.Append(originalMessage.EncodingCharacters.EscapeValue(ackMessage));
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append(originalMessage.EncodingCharacters.Field);
            sb.Append('\r');

            return sb.ToString();
        }

        /// <summary>
        /// Builds ACK from message
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="msh9Code">Acknowledge MSH.9 code</param>
        /// <param name="controlId">Control ID to use in MSH.10</param>
        /// <param name="msa1Code">Acknowledge MSA.1 code</param>
        /// <param name="ackMessage">Acknowledge message</param>
        /// <param name="ackMessageDateTime">Acknowledge message time</param>
        /// <returns>HL7 Acknowledge message</returns>
        public static HL7Message BuildAckFromMessage(HL7Message message, string msh9Code, string controlId, string msa1Code, string ackMessage, DateTimeOffset? ackMessageDateTime = null)
        {
            // Same field layout as the string overload, but built through the segment model of a
            // new HL7Message that shares the incoming encoding characters. The message is returned
            // as an object, not as text.
            HL7Message sourceMessage = message;

            // create MSH
            HL7Message ack = new HL7Message { EncodingCharacters = message.EncodingCharacters };

            // get MSH
            var msh = sourceMessage.Segments.First();

            MSH ackHeader = ack.MSH;

            // extract encoding parameters
            int delta = (msh.SegmentName == "MSH" ? 0 : 1);

            // Sender and receiver are swapped: positions 3 and 4 take the original 5 and 6, and
            // positions 5 and 6 take the original 3 and 4.
            ackHeader[3] = msh[5];
            ackHeader[4] = msh[6];
            ackHeader[5] = msh[3];
            ackHeader[6] = msh[4];
            
            HL7DateTime mshDateTime;
            string mshDateTimeFormat = null;
            if (HL7DateTime.TryParse(msh[7], out mshDateTime))
            {
                mshDateTimeFormat = mshDateTime.Format;
            }

            // As in the string overload, the ack time takes the incoming timestamp's format when
            // MSH-7 parsed.
            mshDateTime = ackMessageDateTime == null ? HL7DateTime.Now : new HL7DateTime(ackMessageDateTime.Value);
            if (mshDateTimeFormat != null)
            {
                mshDateTime.Format = mshDateTimeFormat;
            }

            ackHeader[7] = mshDateTime.ToDTM();
            
            ackHeader[9] = msh9Code;
            ackHeader[10] = controlId;
            ackHeader[11] = "P";
            ackHeader[12] = delta == 0 ? msh[12] : "2.5";
            
            ackHeader[14] = "";

            // msa
            MSA ackSegment = ack.Segments.Append<MSA>(new MSA());
            ackSegment[1] = msa1Code;
            // MSA-2 echoes the incoming control ID, shifted by delta as above.
            ackSegment[2] = msh[10 + delta];
            ackSegment[3] = ackMessage;
            ackSegment[5] = "";

            return ack;
        }

        #endregion

        #region Encoding

        /// <summary>
        /// Try to determine encoding from MSH
        /// </summary>
        /// <param name="message">Message as text</param>
        /// <returns>Encoding</returns>
        public static Encoding GetEncodingFromMSH(string message)
        {
            HL7Parser parser = new HL7Parser();
            parser.SetMessageData(message, 1);

            // A text in which the parser finds no segments raises an exception. A null result is
            // kept for a header that names no known character set.
            if (parser.Segments.Count == 0) throw new Exception("Unable to determine encoding, not a HL7 message");

            string field18 = string.Empty;
            string field20 = string.Empty;
            // The scan keeps the latest value seen in field 18 and stops at the first field 20, so
            // nothing after that is read.
            foreach (var state in parser)
            {
                if (state.Field == 18)
                    field18 = state.Value;
                else if (state.Field == 20)
                {
                    field20 = state.Value;
                    break;
                }
            }

            string encoding = null;
            // A field 20 containing 8859/1 wins over field 18. Otherwise an 8859/n value maps by
            // turning the slash into a dash, e.g. 8859/15 becomes iso-8859-15, and GB maps to GBK.
            if (!string.IsNullOrEmpty(field20) && field20.Contains("8859/1"))
                encoding = "iso-8859-1";
            else if (field18.StartsWith("8859/"))
                encoding = "iso-" + field18.Replace('/', '-');
            else if (field18 == "ASCII")
                encoding = "ASCII";
            else if (field18 == "UTF-8")
                encoding = "utf-8";
            else if (field18 == "UTF-16")
                encoding = "UTF-16";
            else if (field18 == "UTF-32")
                encoding = "UTF-32";
            else if (field18 == "Unicode")
                encoding = "Unicode";
            else if (field18 == "GB")
                encoding = "GBK";

            // Unrecognised or empty values return null. A recognised name the runtime cannot
            // resolve makes Encoding.GetEncoding throw.
            if (string.IsNullOrEmpty(encoding))
                return null;

            return Encoding.GetEncoding(encoding);
        }

        #endregion

        #region FHS/ BHS/ BTS/ FTS

        /// <summary>
        /// Create a BHS header
        /// </summary>
        /// <param name="fhs">FHS</param>
        /// <param name="bhs">BHS</param>
        /// <param name="dateTime">DateTime</param>
        /// <param name="counter">Batch counter</param>
        /// <returns>Header as HL7 Message</returns>
        public static HL7Message CreateBatchHeader(string fhs, string bhs, DateTime dateTime, int counter)
        {
            List<string> messages = new List<string>();

            // Null or empty inputs are skipped, and at least one of FHS and BHS must remain.
            if (!string.IsNullOrEmpty(fhs))
                messages.Add(fhs);
            if (!string.IsNullOrEmpty(bhs))
                messages.Add(bhs);

            if (messages.Count == 0)
                throw new ArgumentException("Either FHS or BHS message must be provided", "fhs");

            HL7Message header;
            if (messages.Count > 1)
            {
                StringBuilder builder = new StringBuilder(4000);

                // When both are given they are joined into one text. A carriage return is added
                // after any part that does not already end in CR or LF, so the BHS starts its own
                // segment.
                foreach (string messageText in messages)
                {
                    builder.Append(messageText);
                    if (builder.Length > 0)
                    {
                        char last = builder[builder.Length - 1];
                        if (last != '\r' && last != '\n')
                            builder.Append('\r');
                    }
                }

                header = HL7Message.Create(builder.ToString());
            }
            else
            {
                header = HL7Message.Create(messages.First());
            }

            // Every node of every segment goes through GetReplacements, and a value is written
            // back only when it changed.
            foreach (var segment in header.Segments)
            {
                foreach (var node in segment.AllNodes)
                {
                    string currentValue = node.Value;
                    // dateTime converts implicitly to DateTimeOffset here: a DateTime of kind Utc
                    // gets a zero offset, and other kinds get the local offset.
                    string newValue = HL7Helper.GetReplacements(node, dateTime, counter);
                    if (currentValue != newValue)
                        node.Value = newValue;
                }
            }

            return header;
        }

        /// <summary>
        /// Create BTS/ FTS for the given input
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="fhs">FHS?</param>
        /// <param name="bhs">BHS?</param>
        /// <param name="count">Count</param>
        /// <returns>Trailer</returns>
        public static HL7Message CreateBatchTrailer(string message, bool fhs, bool bhs, int count)
        {
            // The new segments are appended to the parsed input text, so the result holds that
            // text plus the trailer.
            HL7Message returnValue = HL7Message.Create(message);

            // create with proper tokens
            string messageField = count.ToString();

            // create trailer
            if (bhs)
            {
                // BTS is appended before FTS, so the batch closes inside the file. The same count
                // goes into BTS-1 and the first entry of BTS-3.
                BTS trailer = returnValue.Segments.Append<BTS>(null);

                trailer.BatchMessageCount_01.Value = messageField;
                trailer.BatchTotals_03.First.Value = messageField;
            }

            // create trailer
            if (fhs)
            {
                FTS trailer = returnValue.Segments.Append<FTS>(null);

                // FTS-1 takes the count, and FTS-2 gets an empty comment.
                trailer.FileBatchCount_01.Value = messageField;
                trailer.FileTrailerComment_02.Value = "";
            }

            return returnValue;
        }

        #endregion

        #region {} - replacements

        /// <summary>
        /// Expands placeholders of the form {TYPE:FORMAT} in a subcomponent's value. Example:
        /// BATCH{C:0000} with counter 7 gives BATCH0007, and {UTC:HH:mm} splits at the first colon
        /// into type UTC and format HH:mm.
        /// </summary>
        public static string GetReplacements(HL7Subcomponent subcomponent, DateTimeOffset now, int counter)
        {
            string input = subcomponent.Value;
            // A value without an opening brace is returned as it is, without building a copy.
            if (!input.Contains("{"))
                return input;

            StringBuilder output = new StringBuilder();

            int s = 0;
            bool inBrace = false;
            for (int i = 0; i < input.Length; i++)
            {
                char ch = input[i];
                // Each character is copied first. A finished placeholder is removed later by
                // cutting the output back to its opening brace.
                output.Append(ch);

                // track brace start position
                if (ch == '{')
                {
                    // A second opening brace inside an open placeholder stays as text and does not
                    // move the start, so the extracted text runs from the first brace.
                    if (!inBrace)
                    {
                        s = output.Length - 1;
                        inBrace = true;
                    }

                    continue;
                }

                // only a closing brace of an open brace is processed
                if (ch != '}' || !inBrace)
                    continue;

                // brace is not opened anymore
                inBrace = false;

                // extract
                string ext = output.ToString(s + 1, output.Length - s - 2);

                // check if colon is present
                int colon = ext.IndexOf(":", StringComparison.OrdinalIgnoreCase);
                // A placeholder with no colon, an empty type (colon first) or an empty format
                // (colon last) stays in the output as literal text, e.g. {C} or {:yyyy}.
                if (colon <= 0 || colon == ext.Length - 1)
                    continue;

                // extact type
                string type = ext.Substring(0, colon).ToUpper();

                // extract format
                string format = ext.Substring(colon+1, ext.Length - (colon+1));

                string replace;
                try
                {
                    // The type is upper-cased first, so c and utc also match. Any other type, such
                    // as D, formats now with its own offset.
                    switch (type)
                    {
                        case "C":
                            replace = counter.ToString(format);
                            break;

                        case "UTC":
                            replace = now.ToUniversalTime().ToString(format);
                            break;

                        default:
                            replace = now.ToString(format);
                            break;
                    }
                }
                catch
                {
                    // A format the value cannot use throws. The catch turns that into null, so the
                    // placeholder text stays unchanged.
                    replace = null;
                }

                if (replace == null)
                    continue;

                // Truncating to s drops the whole placeholder, braces included, before the
                // replacement is appended. Copying then continues with the text after it.
                output.Length = s;
                output.Append(replace);
            }

            // An unclosed brace and everything after it stay as they were.
            return output.ToString();
        }

        #endregion

        #region Time

        /// <summary>
        /// Appends the time zone all DTM column/ all DTM components for the given paths
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="timezoneInfo">Timezone info</param>
        /// <param name="pathsToProcess">Where </param>
        public static void AppendTimezoneToDates(HL7Message message, TimeZoneInfo timezoneInfo, params HL7Path[] pathsToProcess)
        {
            // iterate all datetime fields
            message.PerformAction((HL7Path path) =>
            {
                // get subcomponent data from the message
                var node = message.GetSubComponentFromPath(path, false);
                // PerformAction calls this for each selected path. A subcomponent that is missing,
                // empty or whitespace is skipped without change.
                if (string.IsNullOrWhiteSpace(node?.Value))
                    return; // subcomponent does not contain data or value is empty

                // append timezone and assign back to the message
                string value = HL7DateTime.AppendTimezone(timezoneInfo, node.Value);
                // The result is written back into the node, so the message is changed in place and
                // nothing is returned.
                node.Value = value;
            }, pathsToProcess);
        }

        #endregion

        /// <summary>
        /// Reads the date and time of a message (MSH-7); null when it has none or it is not a date.
        /// </summary>
        public static DateTimeOffset? GetMessageDateTime(this IMessage message)
        {
            // Works on the raw text rather than a parsed message, and treats null data as empty.
            string data = message.Data ?? string.Empty;
            int start = data.IndexOf("MSH", StringComparison.Ordinal);
            // At least one character must follow MSH, because that character is taken as the field
            // separator.
            if (start < 0 || data.Length < start + 4)
                return null;

            // Only the header line, up to the first CR or LF, is split.
            int end = data.IndexOfAny(new[] { '\r', '\n' }, start);
            // Because MSH-1 is the separator itself, the split puts MSH in fields[0] and the
            // encoding characters in fields[1]. That makes fields[6] MSH-7; e.g.
            // MSH|^~\&|A|B|C|D|T gives T.
            string[] fields = data.Substring(start, (end < 0 ? data.Length : end) - start).Split(data[start + 3]);
            HL7DateTime dateTime;
            // Only the part before the first '^' is parsed. Fewer than seven fields or an
            // unparseable value give null.
            if (fields.Length > 6 && HL7DateTime.TryParse(fields[6].Split('^')[0], out dateTime))
                return dateTime.DateTimeOffset;
            return null;
        }
    }
}
