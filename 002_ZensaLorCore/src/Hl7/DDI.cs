
/*
 * Holds three components that are built on first read, with this instance as ParentNode and Orders
 * 1 to 3 matching the property suffixes.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Only the implicit parameterless constructor exists here, so the field-and-segment
	/// constructors that CX offers are not available.
	/// </summary>
	public class DDI : HL7Node
	{
		private NM _delayDays_01;
		public NM DelayDays_01 {
			get {
				if (_delayDays_01 == null)
				{
					var node = new NM(){ParentNode = this, Order = 1};
					_delayDays_01 = node;
				}
				return _delayDays_01;
			}
		}
		private MO _monetaryAmount_02;
		public MO MonetaryAmount_02 {
			get {
				if (_monetaryAmount_02 == null)
				{
					var node = new MO(){ParentNode = this, Order = 2};
					_monetaryAmount_02 = node;
				}
				return _monetaryAmount_02;
			}
		}
		private NM _numberOfDays_03;
		public NM NumberOfDays_03 {
			get {
				if (_numberOfDays_03 == null)
				{
					var node = new NM(){ParentNode = this, Order = 3};
					_numberOfDays_03 = node;
				}
				return _numberOfDays_03;
			}
		}
	}
}
