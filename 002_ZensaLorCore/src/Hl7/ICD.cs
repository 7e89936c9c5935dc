
/*
 * Holds three components, an IS at Order 1, an ID at Order 2 and a DTM at Order 3. Each is built
 * on first read with this node as ParentNode.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Insurance Certification Definition
	/// </summary>
	public class ICD : HL7Node
	{
		private IS _certificationPatientType_01;
		public IS CertificationPatientType_01 {
			get {
				if (_certificationPatientType_01 == null)
				{
					var node = new IS(){ParentNode = this, Order = 1};
					_certificationPatientType_01 = node;
				}
				return _certificationPatientType_01;
			}
		}
		private ID _certificationRequired_02;
		public ID CertificationRequired_02 {
			get {
				if (_certificationRequired_02 == null)
				{
					var node = new ID(){ParentNode = this, Order = 2};
					_certificationRequired_02 = node;
				}
				return _certificationRequired_02;
			}
		}
		/// <summary>
		/// A DTM is used here, as in DIN, DLD and FC, while CX and DLN use DT for their dates.
		/// Position still comes only from the Order value.
		/// </summary>
		private DTM _dateTimeCertificationRequired_03;
		public DTM DateTimeCertificationRequired_03 {
			get {
				if (_dateTimeCertificationRequired_03 == null)
				{
					var node = new DTM(){ParentNode = this, Order = 3};
					_dateTimeCertificationRequired_03 = node;
				}
				return _dateTimeCertificationRequired_03;
			}
		}
	}
}
