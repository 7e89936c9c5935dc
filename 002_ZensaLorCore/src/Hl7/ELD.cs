
/*
 * Holds four components, an ST, two NM numbers and a CWE at Orders 1 to 4. Each is built once, on
 * first read.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Error Location and Description
	/// </summary>
	public class ELD : HL7Node
	{
		private ST _segmentID_01;
		public ST SegmentID_01 {
			get {
				if (_segmentID_01 == null)
				{
					var node = new ST(){ParentNode = this, Order = 1};
					_segmentID_01 = node;
				}
				return _segmentID_01;
			}
		}
		/// <summary>
		/// The first three components, with the same types and Orders, also open ERL. Where ELD
		/// puts a CWE at Order 4, ERL goes on with further NM components.
		/// </summary>
		private NM _segmentSequence_02;
		public NM SegmentSequence_02 {
			get {
				if (_segmentSequence_02 == null)
				{
					var node = new NM(){ParentNode = this, Order = 2};
					_segmentSequence_02 = node;
				}
				return _segmentSequence_02;
			}
		}
		private NM _fieldPosition_03;
		public NM FieldPosition_03 {
			get {
				if (_fieldPosition_03 == null)
				{
					var node = new NM(){ParentNode = this, Order = 3};
					_fieldPosition_03 = node;
				}
				return _fieldPosition_03;
			}
		}
		private CWE _codeIdentifyingError_04;
		public CWE CodeIdentifyingError_04 {
			get {
				if (_codeIdentifyingError_04 == null)
				{
					var node = new CWE(){ParentNode = this, Order = 4};
					_codeIdentifyingError_04 = node;
				}
				return _codeIdentifyingError_04;
			}
		}
	}
}
