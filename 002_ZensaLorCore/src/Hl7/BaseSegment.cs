namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The base of the typed segments (MSH, PID, OBX…): a typed view of an <see cref="HL7Segment"/>.
	/// </summary>
	public class BaseSegment
	{
		public BaseSegment()
		{
		}

		/// <summary>Creates the typed view of a new, empty segment with the given ID.</summary>
		public BaseSegment(string segmentId)
		{
			Segment = new HL7Segment(segmentId);
		}

		/// <summary>Gets or sets the segment this typed view reads and writes.</summary>
		public HL7Segment Segment { get; set; }

		public string SegmentName => Segment?.SegmentName;

		/// <summary>Gets or sets a whole field in its encoded form.</summary>
		public string this[int field]
		{
			get { return Segment[field]; }
			set { Segment[field] = value; }
		}

		/// <summary>Gets the position of a segment in the message of this one, or -1.</summary>
		public int IndexOf(BaseSegment segment)
		{
			return Segment?.Message?.Segments.IndexOf(segment.Segment) ?? -1;
		}

		public override string ToString()
		{
			return Segment?.ToString() ?? string.Empty;
		}
	}
}
