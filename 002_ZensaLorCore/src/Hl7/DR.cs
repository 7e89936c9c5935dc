
/*
 * Represents a range as two DTM children, Order 1 for the start and Order 2 for the end, each
 * created once on first read.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Date/Time Range
	/// </summary>
	public class DR : HL7Node
	{
		public DR()
		{
		}

		/// <summary>
		/// Both field-and-segment overloads forward to base(field, segment) in the same order, so
		/// DR(2, s) and DR(s, 2) build identical nodes.
		/// </summary>
		public DR(int field, HL7Segment segment)
			: base(field, segment)
		{
		}

		public DR(HL7Segment segment, int field)
			: base(field, segment)
		{
		}

		private DTM _rangeStartDateTime_01;
		public DTM RangeStartDateTime_01 {
			get {
				if (_rangeStartDateTime_01 == null)
				{
					var node = new DTM(){ParentNode = this, Order = 1};
					_rangeStartDateTime_01 = node;
				}
				return _rangeStartDateTime_01;
			}
		}
		private DTM _rangeEndDateTime_02;
		public DTM RangeEndDateTime_02 {
			get {
				if (_rangeEndDateTime_02 == null)
				{
					var node = new DTM(){ParentNode = this, Order = 2};
					_rangeEndDateTime_02 = node;
				}
				return _rangeEndDateTime_02;
			}
		}
	}
}
