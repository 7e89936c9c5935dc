
/*
 * Maps the twelve fields of a FAC segment onto typed wrappers bound to the inherited Segment node.
 * The constructor passes "FAC" to BaseSegment. Each property builds its wrapper on first read,
 * keeps it in a backing field, and returns that object afterwards. Facility address, contact
 * person, contact title, contact address, contact telecommunication, signature authority and
 * signature authority address use FieldNodeList<T>, which takes node and ordinal as constructor
 * arguments. The remaining five fields set Ordinal and Node through an initializer.
 */
namespace ZensaLor.Core.Hl7
{
    public class FAC : BaseSegment
    {
        EI _facilityID_01;

        ID _facilityType_02;

        /// <summary>
        /// Three fields share the XAD type, at positions 3, 7 and 11, and each gets its own list
        /// and cache.
        /// </summary>
        FieldNodeList<XAD> _facilityAddress_03;

        XTN _facilityTelecommunication_04;

        FieldNodeList<XCN> _contactPerson_05;

        FieldNodeList<ST> _contactTitle_06;

        FieldNodeList<XAD> _contactAddress_07;

        FieldNodeList<XTN> _contactTelecommunication_08;

        FieldNodeList<XCN> _signatureAuthority_09;

        ST _signatureAuthorityTitle_10;

        FieldNodeList<XAD> _signatureAuthorityAddress_11;

        XTN _signatureAuthorityTelecommunication_12;

        public FAC() : base("FAC")
        {
        }

        /// <summary>
        /// Unlike its siblings, this property name carries an extra FAC tag, but it follows the
        /// same pattern: an EI wrapper at Ordinal 1, cached in _facilityID_01.
        /// </summary>
        public EI FacilityID_FAC_01
        {
            get
            {
                return this._facilityID_01 ?? (this._facilityID_01 = new EI
                {
                    Ordinal = 1,
                    Node = this.Segment
                });
            }
        }

        public ID FacilityType_02
        {
            get
            {
                return this._facilityType_02 ?? (this._facilityType_02 = new ID
                {
                    Ordinal = 2,
                    Node = this.Segment
                });
            }
        }

        public FieldNodeList<XAD> FacilityAddress_03
        {
            get
            {
                return this._facilityAddress_03 ?? (this._facilityAddress_03 = new FieldNodeList<XAD>(this.Segment, 3));
            }
        }

        /// <summary>
        /// Telecommunication appears at positions 4, 8 and 12 with different shapes: 4 and 12 are
        /// single XTN wrappers and 8 is a FieldNodeList&lt;XTN&gt;, so code reading telecom data
        /// needs list access only for position 8.
        /// </summary>
        public XTN FacilityTelecommunication_04
        {
            get
            {
                return this._facilityTelecommunication_04 ?? (this._facilityTelecommunication_04 = new XTN
                {
                    Ordinal = 4,
                    Node = this.Segment
                });
            }
        }

        public FieldNodeList<XCN> ContactPerson_05
        {
            get
            {
                return this._contactPerson_05 ?? (this._contactPerson_05 = new FieldNodeList<XCN>(this.Segment, 5));
            }
        }

        public FieldNodeList<ST> ContactTitle_06
        {
            get
            {
                return this._contactTitle_06 ?? (this._contactTitle_06 = new FieldNodeList<ST>(this.Segment, 6));
            }
        }

        public FieldNodeList<XAD> ContactAddress_07
        {
            get
            {
                return this._contactAddress_07 ?? (this._contactAddress_07 = new FieldNodeList<XAD>(this.Segment, 7));
            }
        }

        public FieldNodeList<XTN> ContactTelecommunication_08
        {
            get
            {
                return this._contactTelecommunication_08 ?? (this._contactTelecommunication_08 = new FieldNodeList<XTN>(this.Segment, 8));
            }
        }

        public FieldNodeList<XCN> SignatureAuthority_09
        {
            get
            {
                return this._signatureAuthority_09 ?? (this._signatureAuthority_09 = new FieldNodeList<XCN>(this.Segment, 9));
            }
        }

        /// <summary>
        /// Signature authority data spans positions 9 to 12. The title at 10 is a plain ST, while
        /// the authority at 9 and the address at 11 are lists.
        /// </summary>
        public ST SignatureAuthorityTitle_10
        {
            get
            {
                return this._signatureAuthorityTitle_10 ?? (this._signatureAuthorityTitle_10 = new ST
                {
                    Ordinal = 10,
                    Node = this.Segment
                });
            }
        }

        public FieldNodeList<XAD> SignatureAuthorityAddress_11
        {
            get
            {
                return this._signatureAuthorityAddress_11 ?? (this._signatureAuthorityAddress_11 = new FieldNodeList<XAD>(this.Segment, 11));
            }
        }

        public XTN SignatureAuthorityTelecommunication_12
        {
            get
            {
                return this._signatureAuthorityTelecommunication_12 ?? (this._signatureAuthorityTelecommunication_12 = new XTN
                {
                    Ordinal = 12,
                    Node = this.Segment
                });
            }
        }
    }
}
