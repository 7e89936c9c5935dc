
/*
 * Pairs an IS at Order 1 with a DTM at Order 2. Each getter creates its node on first read and
 * returns that same node afterward.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Financial Class
	/// </summary>
	public class FC : HL7Node
	{
		private IS _financialClassCode_01;
		public IS FinancialClassCode_01 {
			get {
				if (_financialClassCode_01 == null)
				{
					var node = new IS(){ParentNode = this, Order = 1};
					_financialClassCode_01 = node;
				}
				return _financialClassCode_01;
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
