/*
 * Wraps a segment with identifier "AFF" and five field positions, each reached through a read-only
 * property that creates its field object on first access and caches it. A scalar position gets an
 * object whose Item is the position number and whose Segment is copied from this segment. Position
 * 4 instead gets a FieldNodeList<DR> built from the segment and the number 4.
 */
namespace ZensaLor.Core.Hl7
{
    using ZensaLor.Core.Hl7;
    
    public class AFF : BaseSegment
    {
        private SI _setIdAff01;
        
        private XON _professionalOrganization02;
        
        private XAD _professionalOrganizationAddress03;
        
        /// <summary>
        /// The one list-typed slot in this class, created through the FieldNodeList constructor
        /// rather than by setting Item and Segment.
        /// </summary>
        private FieldNodeList<DR> _professionalOrganizationAffiliationDateRange04;
        
        private ST _professionalAffiliationAdditionalInformation05;
        
        /// <summary>
        /// Passes "AFF" to BaseSegment and creates no fields, so unread positions never allocate.
        /// </summary>
        public AFF() : 
                base("AFF")
        {
        }
        
        public SI SetID_AFF_01
        {
            get
            {
                var backingField = this._setIdAff01;
                if ((backingField == null))
                {
                    SI field;
                    field = new SI();
                    // Item 1 matches the _01 suffix; Segment is copied once, on this first read,
                    // and not updated later.
                    field.Item = 1;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._setIdAff01 = field;
                }
                return backingField;
            }
        }
        
        public XON ProfessionalOrganization_02
        {
            get
            {
                var backingField = this._professionalOrganization02;
                if ((backingField == null))
                {
                    XON field;
                    field = new XON();
                    field.Item = 2;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._professionalOrganization02 = field;
                }
                return backingField;
            }
        }
        
        public XAD ProfessionalOrganizationAddress_03
        {
            get
            {
                var backingField = this._professionalOrganizationAddress03;
                if ((backingField == null))
                {
                    XAD field;
                    field = new XAD();
                    field.Item = 3;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._professionalOrganizationAddress03 = field;
                }
                return backingField;
            }
        }
        
        public FieldNodeList<DR> ProfessionalOrganizationAffiliationDateRange_04
        {
            get
            {
                var backingField = this._professionalOrganizationAffiliationDateRange04;
                if ((backingField == null))
                {
                    FieldNodeList<DR> field;
                    // Stores the new list in the field and the local in one statement; the list
                    // receives position 4 together with this.Segment.
                    this._professionalOrganizationAffiliationDateRange04 = field = new FieldNodeList<DR>(this.Segment, 4);
                    backingField = field;
                }
                return backingField;
            }
        }
        
        public ST ProfessionalAffiliationAdditionalInformation_05
        {
            get
            {
                var backingField = this._professionalAffiliationAdditionalInformation05;
                if ((backingField == null))
                {
                    ST field;
                    field = new ST();
                    // Position 5 is the highest in this class; once created, this ST is the object
                    // returned on every read.
                    field.Item = 5;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._professionalAffiliationAdditionalInformation05 = field;
                }
                return backingField;
            }
        }
    }
}
