/*
 * Tests typed access to an ORU parsed by HL7Message: reading and writing fields through typed
 * segment properties, finding and inserting segments by type, and checking timestamps against a
 * pattern with TimestampValidator.
 */
using System.Linq;
using Xunit;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class TypedSegmentTests {
		/// <summary>
		/// The first OBR owns two OBX and an NTE, the second OBR one OBX; PID-5 has two
		/// repetitions.
		/// </summary>
		private const string Oru =
			"MSH|^~\\&|LAB|FAC|EHR|FAC|20240102103000||ORU^R01|CTRL7|P|2.5\r" +
			"PID|1||123^^^HOSP^MR||DOE^JOHN~ROE^RICHARD\r" +
			"ORC|RE|ORD1\r" +
			"OBR|1|ORD1||GLU^Glucose\r" +
			"OBX|1|NM|GLU^Glucose||5.4|mmol/L\r" +
			"OBX|2|NM|HBA^HbA1c||6.1|%\r" +
			"NTE|1||Fasting\r" +
			"OBR|2|ORD2||K^Potassium\r" +
			"OBX|1|NM|K^Potassium||4.1|mmol/L\r";

		[Fact]
		public void TypedAccessReadsAndWritesTheMessage() {
			var message = new HL7Message(Oru);
			var pid = message.Segments.First<PID>();

			Assert.Equal("R01", message.MSH.MessageType_09.TriggerEvent_02.Value);
			Assert.Equal("CTRL7", message.MSH.MessageControlID_10.Value);
			Assert.Equal(2, pid.PatientName_05.Count);
			Assert.Equal(new[] { "DOE", "ROE" }, pid.PatientName_05.Select(n => n.FamilyName_01.Surname_01.Value));
			Assert.Equal("5.4", message.Segments.First<OBX>().ObservationValue_05.First.ToString());

			// Repetition indexes start at 1, so [2] is ROE^RICHARD; Add then appends a third
			// repetition, POE.
			pid.PatientName_05[2].GivenName_02.Value = "RICK";
			pid.PatientName_05.Add().FamilyName_01.Surname_01.Value = "POE";
			// The | in the new value is written escaped as \F\ so it isn't read as a field
			// separator.
			message.Segments.Last<OBX>().Units_06.Identifier_01.Value = "mmol|L";

			Assert.Equal("PID|1||123^^^HOSP^MR||DOE^JOHN~ROE^RICK~POE", message.Segments[1].ToString());
			Assert.EndsWith("OBX|1|NM|K^Potassium||4.1|mmol\\F\\L\r", message.ToString());
		}

		[Fact]
		public void FindsAndInsertsSegmentsByType() {
			var message = new HL7Message(Oru);
			var segments = message.Segments;
			var firstObr = segments.FirstOrDefault<OBR>();
			var secondObr = segments.LastOrDefault<OBR>();

			Assert.Null(segments.FirstOrDefault<PV1>());
			// FindRelated gathers the OBX segments after the given OBR up to the next one, here
			// GLU and HBA; the NTE between them is skipped.
			Assert.Equal(new[] { "GLU", "HBA" }, segments.FindRelated<OBX>(firstObr.Segment, "OBR").Select(o => o.ObservationIdentifier_03.Identifier_01.Value));
			Assert.Equal(new[] { "GLU", "HBA" }, firstObr.OBXs.Select(o => o[3].Split('^')[0]));
			// Repeat counts occurrences of the same segment name, so the second OBX is repeat 2.
			Assert.Equal(2, segments.OfType<OBX>()[1].Segment.Repeat);

			var nte = segments.InsertBefore<NTE>(secondObr);
			nte[3] = "Repeat";
			segments.Append<NTE>()[3] = "End";

			Assert.Equal(new[] { "MSH", "PID", "ORC", "OBR", "OBX", "OBX", "NTE", "NTE", "OBR", "OBX", "NTE" }, segments.Select(s => s.SegmentName));
			// After the two inserts there are three NTE segments; the appended one is the third,
			// with Repeat 3.
			Assert.Equal(3, segments.Get("NTE", 3).Repeat);
			Assert.Contains("\rNTE|||Repeat\rOBR|2|", message.ToString());
			Assert.EndsWith("\rNTE|||End\r", message.ToString());
		}

		/// <summary>
		/// 20230229 fails because 2023 isn't a leap year, 1301 has month 13, 1260 has minute 60,
		/// and the dashes don't fit the pattern.
		/// </summary>
		[Theory]
		[InlineData("20240229", "yyyyMMdd", true)]
		[InlineData("20230229", "yyyyMMdd", false)]
		[InlineData("20241301", "yyyyMMdd", false)]
		[InlineData("202401011260", "yyyyMMddHHmm", false)]
		[InlineData("20240101.1234", "yyyyMMdd.ffff", true)]
		[InlineData("2024-01-01", "yyyyMMdd", false)]
		public void ValidatesTimestampsAgainstAPattern(string value, string pattern, bool valid) {
			Assert.Equal(valid, TimestampValidator.Validate(value, pattern));
		}
	}
}
