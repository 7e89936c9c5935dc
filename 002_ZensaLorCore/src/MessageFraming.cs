using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace ZensaLor.Core
{
    /// <summary>
    /// How messages are framed in a file or on a connection: the bytes before and after each message, the text
    /// each message starts with, the character encoding and the replacements made when a message is read.
    /// </summary>
    [DataContract]
    public class MessageFraming
    {
        private byte[] _startFrameBytes = None;
        private byte[] _startMessageBytes = None;
        private byte[] _endFrameBytes = None;

        private static byte[] None => Array.Empty<byte>();

        /// <summary>No framing: messages are told apart by their header segments.</summary>
        public static readonly MessageFraming Default = new MessageFraming("None", None, None, None);

        /// <summary>Each message starts with MSH, with no frame around it.</summary>
        public static readonly MessageFraming StrictHL7Standard = new MessageFraming("HL7 (each message starts with MSH)", None, Encoding.ASCII.GetBytes("MSH"), None);

        public static IList<MessageFraming> CommonFramings => new[] { Default, Framings.MLLPv1, Framings.MLLPv2, StrictHL7Standard };

        public MessageFraming()
        {
        }

        public MessageFraming(string name, byte[] startFrameBytes, byte[] startMessageBytes, byte[] endFrameBytes)
        {
            Name = name;
            StartFrameBytes = startFrameBytes;
            StartMessageBytes = startMessageBytes;
            EndFrameBytes = endFrameBytes;
        }

        public MessageFraming(Encoding encoding, byte[] startFrameBytes, byte[] startMessageBytes, byte[] endFrameBytes)
            : this((string)null, startFrameBytes, startMessageBytes, endFrameBytes)
        {
            Encoding = encoding;
        }

        [DataMember]
        public string Name { get; set; }

        /// <summary>Gets or sets the bytes that open a frame (MLLP: 0x0B).</summary>
        [DataMember]
        public byte[] StartFrameBytes
        {
            get { return _startFrameBytes; }
            set { _startFrameBytes = value ?? None; }
        }

        /// <summary>Gets or sets the bytes each message starts with (part of the message itself, e.g. MSH).</summary>
        [DataMember]
        public byte[] StartMessageBytes
        {
            get { return _startMessageBytes; }
            set { _startMessageBytes = value ?? None; }
        }

        /// <summary>Gets or sets the bytes that close a frame (MLLP: 0x1C 0x0D).</summary>
        [DataMember]
        public byte[] EndFrameBytes
        {
            get { return _endFrameBytes; }
            set { _endFrameBytes = value ?? None; }
        }

        /// <summary>Gets what comes before the body of a message: the frame start, then the message start.</summary>
        public byte[] Preamble => _startFrameBytes.Concat(_startMessageBytes).ToArray();

        /// <summary>Gets the text each message starts with.</summary>
        public string StartMessage => Encoding.GetString(_startMessageBytes);

        /// <summary>Gets or sets the code page of <see cref="Encoding"/>; 0 is unset (ISO-8859-1).</summary>
        [DataMember]
        public int EncodingCodePage { get; set; }

        public Encoding Encoding
        {
            get { return Encoding.GetEncoding(EncodingCodePage == 0 ? 28591 : EncodingCodePage); }
            set { EncodingCodePage = value?.CodePage ?? 0; }
        }

        [DataMember]
        public List<StringReplacement> StringReplacement { get; set; } = new List<StringReplacement>();

        /// <summary>Gets or sets whether files are tried with this framing when they are opened.</summary>
        public bool IsAutoOpen { get; set; }

        /// <summary>
        /// Compares the frame and message bytes and the replacements, and the encoding unless <paramref name="ignoreEncoding"/> is set.
        /// </summary>
        public bool Equals(MessageFraming other, bool ignoreEncoding)
        {
            return other != null
                && _startFrameBytes.SequenceEqual(other._startFrameBytes)
                && _startMessageBytes.SequenceEqual(other._startMessageBytes)
                && _endFrameBytes.SequenceEqual(other._endFrameBytes)
                && (StringReplacement ?? new List<StringReplacement>()).SequenceEqual(other.StringReplacement ?? new List<StringReplacement>())
                && (ignoreEncoding || Encoding.CodePage == other.Encoding.CodePage);
        }

        public MessageFraming Clone()
        {
            var copy = (MessageFraming)MemberwiseClone();
            copy.StringReplacement = StringReplacement?.ToList();
            return copy;
        }

        public override string ToString()
        {
            return Name ?? string.Empty;
        }
    }

    /// <summary>
    /// The framings the program knows by name.
    /// </summary>
    public static class Framings
    {
        /// <summary>MLLP: 0x0B before each message, 0x1C 0x0D after it.</summary>
        public static readonly MessageFraming MLLPv1 = new MessageFraming("MLLP", new byte[] { 0x0B }, null, new byte[] { 0x1C, 0x0D }) { IsAutoOpen = true };

        /// <summary>MLLP where each framed message starts with MSH.</summary>
        public static readonly MessageFraming MLLPv2 = new MessageFraming("MLLP (MSH)", new byte[] { 0x0B }, Encoding.ASCII.GetBytes("MSH"), new byte[] { 0x1C, 0x0D });
    }
}
