
/*
 * Holds six components, an ST at Order 1 followed by five NM numbers at Orders 2 to 6. Each is
 * created on first read with this node as ParentNode.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Error Location
	/// </summary>
	public class ERL : HL7Node
	{
		/// <summary>
		/// The backing fields stay null until their getters run, so an ERL whose properties are
		/// never read holds no child nodes.
		/// </summary>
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
		/// <summary>
		/// Five of the six components are NM nodes, so the types cannot catch a swapped property.
		/// The Order value, 2 to 6, is what fixes each one's position.
		/// </summary>
		private NM _fieldRepetition_04;
		public NM FieldRepetition_04 {
			get {
				if (_fieldRepetition_04 == null)
				{
					var node = new NM(){ParentNode = this, Order = 4};
					_fieldRepetition_04 = node;
				}
				return _fieldRepetition_04;
			}
		}
		private NM _componentNumber_05;
		public NM ComponentNumber_05 {
			get {
				if (_componentNumber_05 == null)
				{
					var node = new NM(){ParentNode = this, Order = 5};
					_componentNumber_05 = node;
				}
				return _componentNumber_05;
			}
		}
		private NM _sub_ComponentNumber_06;
		public NM Sub_ComponentNumber_06 {
			get {
				if (_sub_ComponentNumber_06 == null)
				{
					var node = new NM(){ParentNode = this, Order = 6};
					_sub_ComponentNumber_06 = node;
				}
				return _sub_ComponentNumber_06;
			}
		}
	}
}
