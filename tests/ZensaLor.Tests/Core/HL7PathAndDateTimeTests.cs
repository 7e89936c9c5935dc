/*
 * Checks HL7Path parsing, printing, ordering and kind flags, and HL7DateTime parsing and
 * formatting that keeps the precision and time zone of the input.
 */
using System;
using Xunit;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Tests.Core {
	public class HL7PathAndDateTimeTests {
		/// <summary>
		/// Omitted parts get defaults: segment repeat, repetition and component 1, and subcomponent
		/// 0 below a field. A bare segment leaves everything else 0, [0] leaves the component 0,
		/// and a path without a segment is relative with segment repeat 0. Lower case and '.' after
		/// the segment are accepted, and each parsed path prints back to text that parses to an
		/// equal path.
		/// </summary>
		[Theory]
		[InlineData("PID[2]-5[3].1.2", "PID", 2, 5, 3, 1, 2)]
		[InlineData("pid.5.1", "PID", 1, 5, 1, 1, 0)]
		[InlineData("OBX", "OBX", 1, 0, 0, 0, 0)]
		[InlineData("ZX1-12[0]", "ZX1", 1, 12, 0, 0, 0)]
		[InlineData("3.1", null, 0, 3, 1, 1, 0)]
		public void ParsesPaths(string text, string segment, int segmentRepeat, int field, int repeat, int component, int subcomponent) {
			Assert.True(HL7Path.TryParse(text, out var path));

			Assert.Equal(new HL7Path(segment, segmentRepeat, field, repeat, component, subcomponent), path);
			Assert.Equal(path, new HL7Path(path.ToString()));
			Assert.Equal(segment == null, path.IsRelativePath);
		}

		/// <summary>
		/// Rejected: empty text, a two-letter segment, a dash with no field, a non-numeric part, an
		/// unclosed bracket and a fifth level.
		/// </summary>
		[Theory]
		[InlineData("")]
		[InlineData("P-5")]
		[InlineData("PID-")]
		[InlineData("PID-5.x")]
		[InlineData("PID-5[2")]
		[InlineData("PID-5.1.2.3")]
		public void RejectsWhatIsNoPath(string text) {
			Assert.False(HL7Path.TryParse(text, out _));
		}

		[Fact]
		public void OrdersPathsBySegmentThenPosition() {
			var paths = new[] { new HL7Path("PID-10"), new HL7Path("PID-5.2"), new HL7Path("MSH-9.1"), new HL7Path("PID-5.1"), new HL7Path("PID[2]-1") };

			Array.Sort(paths);

			// Fields compare as numbers, so PID-10 follows PID-5, and a second PID segment follows
			// every field of the first.
			Assert.Equal(new[] { "MSH-9.1", "PID-5.1", "PID-5.2", "PID-10", "PID[2]-1" }, Array.ConvertAll(paths, p => p.ToString()));
		}

		[Fact]
		public void WritesPathsWithOrWithoutRepeats() {
			var path = new HL7Path("OBX", 3, 5, 2, 1, 1);

			Assert.Equal("OBX[3]-5[2].1.1", path.ToString());
			// The two false flags drop the repeat indices.
			Assert.Equal("OBX-5.1.1", path.ToString(false, false));
			// A value path goes down to a subcomponent; a bare field is only a field path.
			Assert.True(path.IsValuePath);
			Assert.False(new HL7Path("OBX-5").IsValuePath);
			Assert.True(new HL7Path("OBX-5").IsFieldPath);
		}

		[Fact]
		public void ReadsAndWritesDateTimesInTheirPrecision() {
			Assert.True(HL7DateTime.TryParse("202401021030", out var minutes));
			Assert.Equal(new DateTime(2024, 1, 2, 10, 30, 0), minutes.DateTimeOffset.DateTime);
			// Minute precision is kept on output, with no seconds added.
			Assert.Equal("202401021030", minutes.ToDTM());

			Assert.True(HL7DateTime.TryParse("20240102103000.12-0500", out var zoned));
			Assert.Equal(TimeSpan.FromHours(-5), zoned.DateTimeOffset.Offset);
			// Fraction and offset survive the round trip.
			Assert.Equal("20240102103000.12-0500", zoned.ToDTM());

			// Seven digits, or month 13, fail to parse.
			Assert.False(HL7DateTime.TryParse("2024010", out _));
			Assert.False(HL7DateTime.TryParse("20241302", out _));
			// AppendTimezone adds the zone's offset when the text has none and leaves an existing
			// offset alone.
			Assert.Equal("20240102103000+0100", HL7DateTime.AppendTimezone(TimeZoneInfo.CreateCustomTimeZone("X", TimeSpan.FromHours(1), "X", "X"), "20240102103000"));
			Assert.Equal("20240102103000-0500", HL7DateTime.AppendTimezone(TimeZoneInfo.Utc, "20240102103000-0500"));
		}
	}
}
