/*
 * Models a composite HL7 node of ten typed components. Each component is read through a property
 * that creates the child on first use, sets Parent to this node and Index to its one-based
 * position, and returns the cached child afterward. The constructors match those of XCN,
 * forwarding a field number and a segment to HL7Node in either argument order.
 */
namespace ZensaLor.Core.Hl7
{
    public class XON : HL7Node
    {
        public XON()
        {
        }

        public XON(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        /// <summary>
        /// The argument order differs from the constructor above, but both call base(field,
        /// segment) in the same way.
        /// </summary>
        public XON(HL7Segment segment, int field)
            : base(field, segment)
        {
        }

        private ST _organizationName_01;
        private IS _organizationNameTypeCode_02;
        /// <summary>
        /// Positions 3 and 4 are typed NM here, while XCN types its identifier and check-digit
        /// components as ST.
        /// </summary>
        private NM _iDNumber_03;
        private NM _identifierCheckDigit_04;
        private ID _checkDigitScheme_05;
        private HD _assigningAuthority_06;
        private ID _identifierTypeCode_07;
        private HD _assigningFacility_08;
        private ID _nameRepresentationCode_09;
        private ST _organizationIdentifier_10;

        public ST OrganizationName_01
        {
            get { return _organizationName_01 ?? (_organizationName_01 = new ST { Parent = this, Index = 1 }); }
        }
        public IS OrganizationNameTypeCode_02
        {
            get { return _organizationNameTypeCode_02 ?? (_organizationNameTypeCode_02 = new IS { Parent = this, Index = 2 }); }
        }
        public NM IDNumber_03
        {
            // The first read returns a new non-null child, so callers need no null check before
            // reaching this component.
            get { return _iDNumber_03 ?? (_iDNumber_03 = new NM { Parent = this, Index = 3 }); }
        }
        public NM IdentifierCheckDigit_04
        {
            get { return _identifierCheckDigit_04 ?? (_identifierCheckDigit_04 = new NM { Parent = this, Index = 4 }); }
        }
        public ID CheckDigitScheme_05
        {
            get { return _checkDigitScheme_05 ?? (_checkDigitScheme_05 = new ID { Parent = this, Index = 5 }); }
        }
        public HD AssigningAuthority_06
        {
            get { return _assigningAuthority_06 ?? (_assigningAuthority_06 = new HD { Parent = this, Index = 6 }); }
        }
        public ID IdentifierTypeCode_07
        {
            get { return _identifierTypeCode_07 ?? (_identifierTypeCode_07 = new ID { Parent = this, Index = 7 }); }
        }
        public HD AssigningFacility_08
        {
            get { return _assigningFacility_08 ?? (_assigningFacility_08 = new HD { Parent = this, Index = 8 }); }
        }
        public ID NameRepresentationCode_09
        {
            get { return _nameRepresentationCode_09 ?? (_nameRepresentationCode_09 = new ID { Parent = this, Index = 9 }); }
        }
        public ST OrganizationIdentifier_10
        {
            // Index 10 is the highest position this node creates.
            get { return _organizationIdentifier_10 ?? (_organizationIdentifier_10 = new ST { Parent = this, Index = 10 }); }
        }
    }
}
