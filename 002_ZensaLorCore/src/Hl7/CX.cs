
/*
 * Models a composite value with ten components. Each component is a read-only property that builds
 * its child node on first read and keeps it in a private field. Each child gets this instance as
 * ParentNode and an Order equal to the number at the end of its property name, from 1 to 10. There
 * are no setters, so a caller fills a component by reading the property and working on the node it
 * returns.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Extended Composite ID with Check Digit
	/// </summary>
	public class CX : HL7Node
	{
		public CX()
		{
		}

		/// <summary>
		/// This overload takes the field number before the segment, and the next one takes them the
		/// other way round. Both pass them to the base as (field, segment), so either order builds
		/// the same node.
		/// </summary>
		public CX(int field, HL7Segment segment)
			: base(field, segment)
		{
		}

		public CX(HL7Segment segment, int field)
			: base(field, segment)
		{
		}

		private ST _iDNumber_01;
		public ST IDNumber_01 {
			get {
				// The node is created only while the field is still null. Later reads return that
				// one instance, so values set on it persist, and components that are never read
				// stay null.
				if (_iDNumber_01 == null)
				{
					var node = new ST(){ParentNode = this, Order = 1};
					_iDNumber_01 = node;
				}
				return _iDNumber_01;
			}
		}
		private ST _identifierCheckDigit_02;
		public ST IdentifierCheckDigit_02 {
			get {
				if (_identifierCheckDigit_02 == null)
				{
					var node = new ST(){ParentNode = this, Order = 2};
					_identifierCheckDigit_02 = node;
				}
				return _identifierCheckDigit_02;
			}
		}
		private ID _checkDigitScheme_03;
		public ID CheckDigitScheme_03 {
			get {
				if (_checkDigitScheme_03 == null)
				{
					var node = new ID(){ParentNode = this, Order = 3};
					_checkDigitScheme_03 = node;
				}
				return _checkDigitScheme_03;
			}
		}
		private HD _assigningAuthority_04;
		public HD AssigningAuthority_04 {
			get {
				if (_assigningAuthority_04 == null)
				{
					// An HD child is itself a composite. Reading
					// AssigningAuthority_04.NamespaceID_01 first creates this HD with Order 4,
					// then an IS with Order 1 whose ParentNode is that HD.
					var node = new HD(){ParentNode = this, Order = 4};
					_assigningAuthority_04 = node;
				}
				return _assigningAuthority_04;
			}
		}
		private ID _identifierTypeCode_05;
		public ID IdentifierTypeCode_05 {
			get {
				if (_identifierTypeCode_05 == null)
				{
					var node = new ID(){ParentNode = this, Order = 5};
					_identifierTypeCode_05 = node;
				}
				return _identifierTypeCode_05;
			}
		}
		private HD _assigningFacility_06;
		public HD AssigningFacility_06 {
			get {
				if (_assigningFacility_06 == null)
				{
					var node = new HD(){ParentNode = this, Order = 6};
					_assigningFacility_06 = node;
				}
				return _assigningFacility_06;
			}
		}
		private DT _effectiveDate_07;
		public DT EffectiveDate_07 {
			get {
				if (_effectiveDate_07 == null)
				{
					var node = new DT(){ParentNode = this, Order = 7};
					_effectiveDate_07 = node;
				}
				return _effectiveDate_07;
			}
		}
		private DT _expirationDate_08;
		public DT ExpirationDate_08 {
			get {
				if (_expirationDate_08 == null)
				{
					var node = new DT(){ParentNode = this, Order = 8};
					_expirationDate_08 = node;
				}
				return _expirationDate_08;
			}
		}
		private CWE _assigningJurisdiction_09;
		public CWE AssigningJurisdiction_09 {
			get {
				if (_assigningJurisdiction_09 == null)
				{
					var node = new CWE(){ParentNode = this, Order = 9};
					_assigningJurisdiction_09 = node;
				}
				return _assigningJurisdiction_09;
			}
		}
		private CWE _assigningAgencyOrDepartment_10;
		public CWE AssigningAgencyOrDepartment_10 {
			get {
				if (_assigningAgencyOrDepartment_10 == null)
				{
					var node = new CWE(){ParentNode = this, Order = 10};
					_assigningAgencyOrDepartment_10 = node;
				}
				return _assigningAgencyOrDepartment_10;
			}
		}
	}
}
