/*
 * Parses HL7 v2 messages with HL7Message and checks reading and writing by path, escape handling,
 * custom encoding characters, error reporting, ACK building and masking, with paths given as text
 * and parsed by HL7Path.
 */
using System.Linq;
using Xunit;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class HL7MessageTests {
		/// <summary>
		/// Decoding NTE-3 turns \F\, \T\ and \E\ back into the field, subcomponent and escape
		/// characters; PID-11.3 has three subcomponents.
		/// </summary>
		internal const string Adt =
			"MSH|^~\\&|SENDAPP|SENDFAC|RECVAPP|RECVFAC|20240102103000||ADT^A01|MSG00001|P|2.5\r" +
			"EVN|A01|20240102103000\r" +
			"PID|1||123^^^HOSP^MR~456^^^STATE^SS||DOE^JOHN^Q~ROE^RICHARD||19700101|M|||1 MAIN ST^^TOWN&&X^ST^12345\r" +
			"NTE|1||Result \\F\\ pending \\T\\ \\E\\ check\r";

		[Fact]
		public void ParsesReadsSetsAndWritesBack() {
			var message = new HL7Message(Adt);

			Assert.DoesNotContain(message.Errors, e => e.IsError);
			Assert.Equal(4, message.Segments.Count);
			Assert.Equal("ADT^A01", message.MessageType);
			Assert.Equal("ROE", message[new HL7Path("PID-5[2].1")]);
			Assert.Equal("456^^^STATE^SS", message[new HL7Path("PID-3[2]")]);
			Assert.Equal("X", message[new HL7Path("PID-11.3.3")]);
			Assert.Equal("Result | pending & \\ check", message[new HL7Path("NTE-3.1.1")]);
			// Reading does not alter the text: the message writes back exactly as parsed.
			Assert.Equal(Adt, message.ToString());

			message[new HL7Path("PID-5[2].2")] = "RICK^Y";
			message[new HL7Path("PID-8")] = "F";

			Assert.Equal("RICK^Y", message.GetSubComponentFromPath(new HL7Path("PID-5[2].2"), false).Value);
			// A written '^' inside one component is escaped as \S\ in the text, yet reads back
			// unescaped.
			Assert.Equal(Adt.Replace("ROE^RICHARD", "ROE^RICK\\S\\Y").Replace("|M|", "|F|"), message.ToString());
		}

		[Fact]
		public void ReportsAMalformedMessage() {
			// A message that does not begin with MSH is an error, and so is a segment name
			// containing '@'.
			Assert.Contains(new HL7Message("PID|1||123\rPV1|1\r").Errors, e => e.IsError);
			Assert.Contains(new HL7Message("MSH|^~\\&|A\rP@D|1\r").Errors, e => e.IsError);
		}

		[Fact]
		public void KeepsTheEncodingCharactersOfTheMessage() {
			// MSH-1 and MSH-2 set the delimiters: '#' between fields, then '$' for components, '%'
			// for repetitions, '@' for escapes and '!' for subcomponents.
			var message = new HL7Message("MSH#$%@!#A#B\rPID#1##X$Y!Z\r");

			Assert.Equal("Z", message[new HL7Path("PID-3.2.2")]);
			message[new HL7Path("PID-3.1.1")] = "a#b";
			// A field separator inside a value is escaped with this message's own escape
			// character, giving @F@.
			Assert.Equal("PID#1##a@F@b$Y!Z", message.Segments[1].ToString());
		}

		[Fact]
		public void BuildsAnAckForAMessage() {
			// The ACK swaps sender and receiver, copies the original control ID into MSA-2 and
			// stores the error text escaped.
			var ack = HL7Helper.BuildAckFromMessage(new HL7Message(Adt), "ACK^A01", "ACK00001", "AE", "Bad | value");

			Assert.Equal("RECVAPP", ack[new HL7Path("MSH-3")]);
			Assert.Equal("SENDFAC", ack[new HL7Path("MSH-6")]);
			Assert.Equal("ACK^A01", ack[new HL7Path("MSH-9")]);
			Assert.Equal("MSG00001", ack[new HL7Path("MSA-2")]);
			Assert.Equal("AE", ack.Segments.First<MSA>()[1]);
			Assert.Equal("Bad | value", ack[new HL7Path("MSA-3.1.1")]);
			// The string overload returns HL7 text with segments split by carriage returns, MSA
			// second.
			Assert.StartsWith("MSA|AE|MSG00001|", HL7Helper.BuildAckFromMessage(Adt, "ACK", "1", "AE", "x").Split('\r')[1]);
		}

		[Fact]
		public void MasksFieldsThatAreNotExcluded() {
			var masker = new HL7MessageMasker();
			masker.Configure("PID-5", "PID-3 EVN", "NTE-3");

			var masked = masker.MaskMessage(new HL7Message(Adt));

			// Masking keeps the separators and replaces each character, so three, four and one
			// letters become runs of underscores.
			Assert.Equal("___^____^_", masked[new HL7Path("PID-5")].Substring(0, 10));
			Assert.Equal("456^^^STATE^SS", masked[new HL7Path("PID-3[2]")]);
			Assert.Equal("A01", masked[new HL7Path("EVN-1")]);
			Assert.Equal("SENDAPP", masked[new HL7Path("MSH-3")]);
			// A fresh parse shows the unmasked birth date, which the masked copy replaces with
			// eight underscores even though PID-7 is not listed.
			Assert.Equal("19700101", new HL7Message(Adt)[new HL7Path("PID-7")]);
			Assert.Equal("________", masked[new HL7Path("PID-7")]);
		}
	}
}
