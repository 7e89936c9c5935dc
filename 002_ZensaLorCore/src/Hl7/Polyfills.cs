/*
 * Defines HL7 helper types. HL7Time wraps a DateTimeOffset and converts it to and from HL7 time
 * text with the colons removed. ChangeEvent records one change at an HL7 path. OrderGroup gathers
 * an ORC with its OBR and OBX segments.
 */
using System;
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
	using System.Globalization;

	public struct HL7Time
	{
		private const string Zulu = "zzzz";

		private const string HL7FormatNoTimeZone = "HHmmss.ffff";

		private static readonly char[] TimeZoneOffsetTokens = new char[] { '-', '+' };

		private DateTimeOffset value;

		public HL7Time( DateTimeOffset dt ) { this.value = dt; }

		public static HL7DateTime Now { get { return new HL7DateTime( DateTimeOffset.Now ); } }

		public DateTimeOffset DateTimeOffset { get { return this.value; } }

		public override String ToString()
		{
			return this.value.ToString( HL7Time.HL7FormatNoTimeZone );
		}

		/// <summary>
		/// Formats the time in the given format, without separators.
		/// </summary>
		/// <param name="format">The time format.</param>
		/// <param name="includeTimezone">Setting this parameter to <c>true</c> appends the UTC offset,
		/// otherwise it is excluded</param>
		/// <returns>Returns a string representing the specific formatting.</returns>
		public String ToTM( HL7TimeFormat format, Boolean includeTimezone)
		{
			// The format's text has "m:" widened to "mm:", and the zone token is appended when
			// requested. Colons are then stripped from the output, so "HH:mm:ss" yields something
			// like "123045".
			string hl7Formatted = this.value.ToString( 
				format.ToString().Replace("m:", "mm:") + ( includeTimezone ? Zulu : String.Empty ) );
			return hl7Formatted.Replace(":", "");
		}

		public static Boolean TryParse( String hl7DateTime, out HL7Time dateTime)
		{
			dateTime = default(HL7Time);
			if ( String.IsNullOrEmpty( hl7DateTime ) )
				return false;

			// Colons are removed first, so the digit counts line up with the fixed "HHmmss.ffff"
			// pattern.
			string dateTimeToParse = hl7DateTime.Replace( ":", "" );

			var timeZone = HL7Time.TimeZoneOffsetTokens;
			var index = dateTimeToParse.IndexOfAny( timeZone );

			var currentFormat = index >= 0 ? index : dateTimeToParse.Length;
			// The pattern is cut to the length of the text before the sign. For example, "1230"
			// uses "HHmm", and "123045-0500" uses "HHmmss" followed by the zone token.
			var currentTimeName = HL7Time.HL7FormatNoTimeZone.Substring(0, Math.Min(currentFormat, HL7Time.HL7FormatNoTimeZone.Length));
			
			// The zone token is added only when the sign comes after at least one digit. With a
			// leading sign the index is 0, the pattern is empty, and parsing drops to the
			// fallback.
			if ( index > 0 )
				currentTimeName += HL7Time.Zulu;
			if ( !DateTimeOffset.TryParseExact( dateTimeToParse
				, currentTimeName
				, System.Globalization.DateTimeFormatInfo.InvariantInfo
				, System.Globalization.DateTimeStyles.None
				, out dateTime.value ) )
			{
				// The fallback parses the untouched input, colons included, using the current
				// culture's rules.
				return DateTimeOffset.TryParse( hl7DateTime, out dateTime.value );
			}

			return true;
		}
	}

	public class ChangeEvent
	{
		private HL7Path path;
		private ChangeType changeType;
		private bool markIgnored;
		private string currentValue;
		private string previousValue;
		private string note;

		public HL7Path Path { get { return this.path; } internal set { this.path = value; } }
		public ChangeType ChangeType { get { return this.changeType; } set { this.changeType = value; } }
		public bool MarkIgnored { get { return this.markIgnored; } internal set { this.markIgnored = value; } }
		public string CurrentValue { get { return this.currentValue; } internal set { this.currentValue = value; } }
		public string PreviousValue { get { return this.previousValue; } internal set { this.previousValue = value; } }
		public string Note { get { return this.note; } internal set { this.note = value; } }

		public override string ToString()
		{
			// Path is dereferenced directly, so formatting throws if no path has been set.
			return String.Format("Path: {0}; Type: {1}, Previous: {2}, Current: {3}, Note: {4}"
				, this.Path.ToString(false, false), this.ChangeType, this.PreviousValue, this.CurrentValue, this.Note);
		}
	}

	public class OrderGroup
	{
		private readonly List<OBR> obrs = new List<OBR>(5);
		private readonly List<OBX> obxs = new List<OBX>(20);

		/// <summary>
		/// The lists are handed out directly, so callers fill them in place. ORC can only be
		/// assigned from inside the assembly.
		/// </summary>
		public ORC ORC { get; internal set; }
		public IList<OBR> OBRs { get { return this.obrs; } }
		public IList<OBX> OBXs { get { return this.obxs; } }
	}
}
