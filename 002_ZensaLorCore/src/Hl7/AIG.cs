/*
 * Exposes the fourteen field positions of a segment identified to BaseSegment as "AIG" through
 * read-only properties. Each property builds its field object on first read and then returns the
 * cached instance. A scalar position's object gets Item set to the position number and Segment
 * copied from this segment at that moment; position 5 is instead a FieldNodeList<CWE> created with
 * the segment and the number 5. Several positions share a type (CWE at 3, 4 and 14, NM at 6, 9 and
 * 11, CNE at 7, 10 and 12), so the Item value alone keeps them apart.
 */
namespace ZensaLor.Core.Hl7
{
    using ZensaLor.Core.Hl7;
    
    public class AIG : BaseSegment
    {
        private SI _setIdAig01;
        
        private ID _segmentActionCode02;
        
        private CWE _resourceId03;
        
        private CWE _resourceType04;
        
        /// <summary>
        /// Unlike _resourceId03 and _resourceType04, which hold single CWE objects, this slot holds
        /// a list for position 5.
        /// </summary>
        private FieldNodeList<CWE> _resourceGroup05;
        
        private NM _resourceQuantity06;
        
        private CNE _resourceQuantityUnits07;
        
        private DTM _startDateTime08;
        
        private NM _startDateTimeOffset09;
        
        private CNE _startDateTimeOffsetUnits10;
        
        private NM _duration11;
        
        private CNE _durationUnits12;
        
        private IS _allowSubstitutionCode13;
        
        private CWE _fillerStatusCode14;
        
        /// <summary>
        /// Hands "AIG" to BaseSegment; field objects are made only inside the getters.
        /// </summary>
        public AIG() : 
                base("AIG")
        {
        }
        
        public SI SetID_AIG_01
        {
            // On the first read this builds an SI for position 1, caches it and returns it; later
            // reads go straight to the return.
            get
            {
                // A single read of the field into a local keeps the null check and the returned
                // value consistent within this call.
                var backingField = this._setIdAig01;
                if ((backingField == null))
                {
                    SI field;
                    field = new SI();
                    field.Item = 1;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._setIdAig01 = field;
                }
                return backingField;
            }
        }
        
        public ID SegmentActionCode_02
        {
            get
            {
                var backingField = this._segmentActionCode02;
                if ((backingField == null))
                {
                    ID field;
                    field = new ID();
                    // Item 2 with the current Segment; the ID is cached after this first read.
                    field.Item = 2;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._segmentActionCode02 = field;
                }
                return backingField;
            }
        }
        
        public CWE ResourceID_03
        {
            get
            {
                var backingField = this._resourceId03;
                if ((backingField == null))
                {
                    CWE field;
                    field = new CWE();
                    // Position 3; ResourceType_04 builds another CWE that differs only by Item 4,
                    // so these numbers must stay matched to the property names.
                    field.Item = 3;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._resourceId03 = field;
                }
                return backingField;
            }
        }
        
        public CWE ResourceType_04
        {
            get
            {
                var backingField = this._resourceType04;
                if ((backingField == null))
                {
                    CWE field;
                    field = new CWE();
                    field.Item = 4;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._resourceType04 = field;
                }
                return backingField;
            }
        }
        
        public FieldNodeList<CWE> ResourceGroup_05
        {
            get
            {
                var backingField = this._resourceGroup05;
                if ((backingField == null))
                {
                    FieldNodeList<CWE> field;
                    // Assigns the list to the field and the local in one expression; it is created
                    // from this.Segment and position 5, not configured afterwards.
                    this._resourceGroup05 = field = new FieldNodeList<CWE>(this.Segment, 5);
                    backingField = field;
                }
                return backingField;
            }
        }
        
        public NM ResourceQuantity_06
        {
            get
            {
                var backingField = this._resourceQuantity06;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    // Position 6 is the first of three NM positions in this class.
                    field.Item = 6;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._resourceQuantity06 = field;
                }
                return backingField;
            }
        }
        
        public CNE ResourceQuantityUnits_07
        {
            get
            {
                var backingField = this._resourceQuantityUnits07;
                if ((backingField == null))
                {
                    CNE field;
                    field = new CNE();
                    // This CNE sits at position 7; the same type is used at 10 and 12, each with
                    // its own Item and cache slot.
                    field.Item = 7;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._resourceQuantityUnits07 = field;
                }
                return backingField;
            }
        }
        
        public DTM StartDateTime_08
        {
            get
            {
                var backingField = this._startDateTime08;
                if ((backingField == null))
                {
                    DTM field;
                    field = new DTM();
                    // The DTM is tied to position 8 and to the Segment value current at first
                    // access; the getter never refreshes it.
                    field.Item = 8;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._startDateTime08 = field;
                }
                return backingField;
            }
        }
        
        public NM StartDateTimeOffset_09
        {
            get
            {
                var backingField = this._startDateTimeOffset09;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    // Position 9; this NM is distinct from the ones at 6 and 11 and is created
                    // only when this property is read.
                    field.Item = 9;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._startDateTimeOffset09 = field;
                }
                return backingField;
            }
        }
        
        public CNE StartDateTimeOffsetUnits_10
        {
            get
            {
                var backingField = this._startDateTimeOffsetUnits10;
                if ((backingField == null))
                {
                    CNE field;
                    field = new CNE();
                    field.Item = 10;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._startDateTimeOffsetUnits10 = field;
                }
                return backingField;
            }
        }
        
        public NM Duration_11
        {
            get
            {
                var backingField = this._duration11;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    // Position 11; reading Duration_11 does not create DurationUnits_12 or any
                    // other field.
                    field.Item = 11;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._duration11 = field;
                }
                return backingField;
            }
        }
        
        public CNE DurationUnits_12
        {
            get
            {
                var backingField = this._durationUnits12;
                if ((backingField == null))
                {
                    CNE field;
                    field = new CNE();
                    field.Item = 12;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._durationUnits12 = field;
                }
                return backingField;
            }
        }
        
        public IS AllowSubstitutionCode_13
        {
            get
            {
                var backingField = this._allowSubstitutionCode13;
                if ((backingField == null))
                {
                    IS field;
                    field = new IS();
                    // The IS at position 13 is the only IS in this segment.
                    field.Item = 13;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._allowSubstitutionCode13 = field;
                }
                return backingField;
            }
        }
        
        public CWE FillerStatusCode_14
        {
            get
            {
                var backingField = this._fillerStatusCode14;
                if ((backingField == null))
                {
                    CWE field;
                    field = new CWE();
                    field.Item = 14;
                    field.Segment = this.Segment;
                    backingField = field;
                    // Position 14 is the highest this class exposes; once stored here, the same
                    // CWE is returned on every later read.
                    this._fillerStatusCode14 = field;
                }
                return backingField;
            }
        }
    }
}
