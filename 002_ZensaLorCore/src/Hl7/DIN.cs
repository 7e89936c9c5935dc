
/*
 * Pairs a DTM date at Order 1 with a CWE at Order 2. Each is created on first read and cached, so
 * later reads return the same child node.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Date and Institution Name
	/// </summary>
	public class DIN : HL7Node
	{
		private DTM _date_01;
		public DTM Date_01 {
			get {
				if (_date_01 == null)
				{
					var node = new DTM(){ParentNode = this, Order = 1};
					_date_01 = node;
				}
				return _date_01;
			}
		}
		private CWE _institutionName_02;
		public CWE InstitutionName_02 {
			get {
				if (_institutionName_02 == null)
				{
					var node = new CWE(){ParentNode = this, Order = 2};
					_institutionName_02 = node;
				}
				return _institutionName_02;
			}
		}
	}
}
