/*
 * Tests writing through a StreamSource whose framing wraps each message in a 0x0B start byte and
 * 0x1C 0x0D end bytes with Latin-1 text, reading such a file back, and reading MSH-7 as the
 * message date. The name fields hold Ü and Ö so the single-byte encoding shows in the written
 * bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class MessageWritingTests {
		private const string Message = "MSH|^~\\&|A|B|C|D|20240102030405||ADT^A01|1|P|2.5\rPID|1||1||M\u00dcLLER^J\u00d6RG\r";

		/// <summary>
		/// Code page 28591 is ISO-8859-1, one byte per character, so Ü and Ö each become a single
		/// byte.
		/// </summary>
		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		private static StreamSource Target(MemoryStream stream) =>
			new StreamSource("out.hl7", stream) { Framing = new MessageFraming(Latin1, new byte[] { 0x0B }, null, new byte[] { 0x1C, 0x0D }) };

		[Fact]
		public void AMessageIsWrittenInItsFrameAndEncoding() {
			var stream = new MemoryStream();
			Target(stream).WriteMessage(Message);

			var expected = new byte[] { 0x0B }.Concat(Latin1.GetBytes(Message)).Concat(new byte[] { 0x1C, 0x0D });
			Assert.Equal(expected, stream.ToArray());
		}

		[Fact]
		public void ASegmentIsEndedWithTheSegmentTerminator() {
			var stream = new MemoryStream();
			var target = Target(stream);
			// The first segment has no terminator and the second has one; the output shows one \r
			// is added only where missing.
			target.WriteSegment("BTS|3");
			target.WriteSegment("FTS|1\r");

			Assert.Equal("BTS|3\rFTS|1\r", Latin1.GetString(stream.ToArray()));
		}

		[Fact]
		public void AFileIsReadAgainWithAnotherFraming() {
			var stream = new MemoryStream();
			var writer = Target(stream);
			writer.WriteMessage(Message);
			writer.WriteMessage(Message);
			// The file is loaded first with the default framing, then reloaded after switching to
			// MLLPv1, which must split it into the two framed messages.
			var source = new StreamSource("in.hl7", new MemoryStream(stream.ToArray())) { Framing = MessageFraming.Default };
			source.Load(null);

			source.Framing = Framings.MLLPv1;
			source.Load(null, true);

			Assert.Equal(2, source.Messages.Count);
			Assert.All(source.Messages, m => Assert.StartsWith("MSH", m.Data));
		}

		[Fact]
		public void TheDateOfAMessageIsItsMsh7() {
			// MSH-7 20240102030405 is read as year, month, day, hour, minute, second; an empty
			// MSH-7 or a message without MSH gives null.
			Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), new StreamedMessage(Message).GetMessageDateTime().Value.DateTime);
			Assert.Null(new StreamedMessage("MSH|^~\\&|A|B|C|D|||ADT^A01|1|P|2.5\r").GetMessageDateTime());
			Assert.Null(new StreamedMessage("PID|1\r").GetMessageDateTime());
		}
	}
}
