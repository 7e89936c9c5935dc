
/*
 * Pairs a CWE at Order 1 with a DTM at Order 2. Each getter creates its child only while the
 * backing field is null, then returns that cached node on every later read.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Discharge to Location and Date
	/// </summary>
	public class DLD : HL7Node
	{
		private CWE _dischargeToLocation_01;
		public CWE DischargeToLocation_01 {
			get {
				if (_dischargeToLocation_01 == null)
				{
					var node = new CWE(){ParentNode = this, Order = 1};
					_dischargeToLocation_01 = node;
				}
				return _dischargeToLocation_01;
			}
		}
		private DTM _effectiveDate_02;
		public DTM EffectiveDate_02 {
			get {
				if (_effectiveDate_02 == null)
				{
					var node = new DTM(){ParentNode = this, Order = 2};
					_effectiveDate_02 = node;
				}
				return _effectiveDate_02;
			}
		}
	}
}
