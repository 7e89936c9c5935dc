
/*
 * Holds three components, an ST, an IS and a DT, each created on first read with this node as
 * parent and an Order of 1, 2 or 3.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Driver's License Number
	/// </summary>
	public class DLN : HL7Node
	{
		private ST _licenseNumber_01;
		public ST LicenseNumber_01 {
			get {
				if (_licenseNumber_01 == null)
				{
					var node = new ST(){ParentNode = this, Order = 1};
					_licenseNumber_01 = node;
				}
				return _licenseNumber_01;
			}
		}
		private IS _issuingStateProvinceCountry_02;
		public IS IssuingStateProvinceCountry_02 {
			get {
				if (_issuingStateProvinceCountry_02 == null)
				{
					var node = new IS(){ParentNode = this, Order = 2};
					_issuingStateProvinceCountry_02 = node;
				}
				return _issuingStateProvinceCountry_02;
			}
		}
		/// <summary>
		/// This date is at Order 3, while CX puts its own ExpirationDate at Order 8. Position comes
		/// from each composite's Order value, not from the shared name.
		/// </summary>
		private DT _expirationDate_03;
		public DT ExpirationDate_03 {
			get {
				if (_expirationDate_03 == null)
				{
					var node = new DT(){ParentNode = this, Order = 3};
					_expirationDate_03 = node;
				}
				return _expirationDate_03;
			}
		}
	}
}
