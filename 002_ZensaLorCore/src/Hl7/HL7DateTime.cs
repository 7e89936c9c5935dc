using System;
using System.Globalization;

namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// An HL7 date and time (DTM/TS): <c>YYYY[MM[DD[HH[MM[SS[.S[S[S[S]]]]]]]]][+/-ZZZZ]</c>, with the precision it was written in.
	/// </summary>
	public struct HL7DateTime
	{
		private const string FullFormat = "yyyyMMddHHmmss";

		private static readonly string[] DateFormats = { "yyyy", "yyyyMM", "yyyyMMdd", "yyyyMMddHH", "yyyyMMddHHmm", FullFormat };

		private DateTimeOffset value;
		private string format;

		public HL7DateTime(DateTimeOffset dateTime)
		{
			this.value = dateTime;
			this.format = FullFormat;
		}

		public static HL7DateTime Now => new HL7DateTime(DateTimeOffset.Now);

		public DateTimeOffset DateTimeOffset => this.value;

		/// <summary>
		/// Gets or sets the .NET format string the value is written with by <see cref="ToDTM()"/>.
		/// </summary>
		public string Format
		{
			get { return this.format ?? FullFormat; }
			set { this.format = value; }
		}

		/// <summary>
		/// Writes the value in HL7 form, with the precision of <see cref="Format"/>.
		/// </summary>
		public string ToDTM()
		{
			return this.value.ToString(this.Format, CultureInfo.InvariantCulture).Replace(":", string.Empty);
		}

		public string ToDTM(HL7DateTimeFormat dateTimeFormat)
		{
			string pattern = dateTimeFormat == HL7DateTimeFormat.FullWithTimeZone ? FullFormat + ".ffffzzz" : dateTimeFormat.ToString().Replace('_', '.');
			return this.value.ToString(pattern, CultureInfo.InvariantCulture).Replace(":", string.Empty);
		}

		public string ToDateString()
		{
			return this.value.ToString("d", CultureInfo.CurrentCulture);
		}

		public override string ToString()
		{
			return this.value.ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Reads an HL7 date and time; the format it was written in is kept in <see cref="Format"/>.
		/// </summary>
		public static bool TryParse(string text, out HL7DateTime dateTime)
		{
			dateTime = default(HL7DateTime);
			if (string.IsNullOrWhiteSpace(text))
			{
				return false;
			}

			string s = text.Trim();
			int zone = s.IndexOfAny(new[] { '+', '-' });
			string digits = zone < 0 ? s : s.Substring(0, zone);
			int dot = digits.IndexOf('.');
			int whole = dot < 0 ? digits.Length : dot;
			int index = Array.FindIndex(DateFormats, f => f.Length == whole);
			if (index < 0 || (dot >= 0 && (whole != FullFormat.Length || digits.Length - dot - 1 < 1 || digits.Length - dot - 1 > 4)))
			{
				return false;
			}

			string pattern = DateFormats[index] + (dot < 0 ? string.Empty : "." + new string('f', digits.Length - dot - 1));
			DateTimeStyles styles = DateTimeStyles.AssumeLocal;
			if (zone >= 0)
			{
				if (s.Length - zone != 5)
				{
					return false;
				}

				s = s.Substring(0, zone + 3) + ":" + s.Substring(zone + 3);
				pattern += "zzz";
			}

			DateTimeOffset parsed;
			if (!DateTimeOffset.TryParseExact(s, pattern, CultureInfo.InvariantCulture, styles, out parsed))
			{
				return false;
			}

			dateTime = new HL7DateTime(parsed) { format = pattern };
			return true;
		}

		/// <summary>
		/// Appends the offset of <paramref name="timeZone"/> at that moment to an HL7 date and time that has none.
		/// A value that has an offset already, or is not a date and time, is given back as it is.
		/// </summary>
		public static string AppendTimezone(TimeZoneInfo timeZone, string value)
		{
			HL7DateTime dateTime;
			if (!TryParse(value, out dateTime) || dateTime.Format.EndsWith("zzz", StringComparison.Ordinal))
			{
				return value;
			}

			TimeSpan offset = timeZone.GetUtcOffset(dateTime.value.DateTime);
			return value.Trim() + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hhmm", CultureInfo.InvariantCulture);
		}
	}
}
