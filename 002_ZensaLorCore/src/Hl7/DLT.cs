
/*
 * Holds four components, one NR, two NM and one ID, each built on first read with this node as
 * ParentNode and Orders 1 to 4.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Delta Check
	/// </summary>
	public class DLT : HL7Node
	{
		private NR _normalRange_01;
		public NR NormalRange_01 {
			get {
				if (_normalRange_01 == null)
				{
					var node = new NR(){ParentNode = this, Order = 1};
					_normalRange_01 = node;
				}
				return _normalRange_01;
			}
		}
		/// <summary>
		/// NumericThreshold_02 and DaysRetained_04 are both NM nodes. Only their Order values, 2
		/// and 4, tell where each one sits in the composite.
		/// </summary>
		private NM _numericThreshold_02;
		public NM NumericThreshold_02 {
			get {
				if (_numericThreshold_02 == null)
				{
					var node = new NM(){ParentNode = this, Order = 2};
					_numericThreshold_02 = node;
				}
				return _numericThreshold_02;
			}
		}
		private ID _changeComputation_03;
		public ID ChangeComputation_03 {
			get {
				if (_changeComputation_03 == null)
				{
					var node = new ID(){ParentNode = this, Order = 3};
					_changeComputation_03 = node;
				}
				return _changeComputation_03;
			}
		}
		private NM _daysRetained_04;
		public NM DaysRetained_04 {
			get {
				if (_daysRetained_04 == null)
				{
					var node = new NM(){ParentNode = this, Order = 4};
					_daysRetained_04 = node;
				}
				return _daysRetained_04;
			}
		}
	}
}
