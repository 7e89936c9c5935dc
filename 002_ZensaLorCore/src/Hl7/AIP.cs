/*
 * Exposes the twelve field positions of a segment identified to BaseSegment as "AIP" through
 * read-only properties whose field objects are created on first read and cached. For a scalar
 * position the getter builds the object, sets Item to the position number and Segment to this
 * segment's current Segment, stores it and returns it. Position 3 is instead a FieldNodeList<XCN>
 * built from the segment and the number 3. Apart from the element type of the position 3 list, the
 * types and Item numbers match those in the AIL class.
 */
namespace ZensaLor.Core.Hl7
{
    using ZensaLor.Core.Hl7;
    
    public class AIP : BaseSegment
    {
        private SI _setIdAip01;
        
        private ID _segmentActionCode02;
        
        /// <summary>
        /// List slot for position 3 with XCN elements; it is built through the FieldNodeList
        /// constructor rather than by setting Item and Segment.
        /// </summary>
        private FieldNodeList<XCN> _personnelResourceId03;
        
        private CWE _resourceType04;
        
        private CWE _resourceGroup05;
        
        private DTM _startDateTime06;
        
        private NM _startDateTimeOffset07;
        
        private CNE _startDateTimeOffsetUnits08;
        
        private NM _duration09;
        
        private CNE _durationUnits10;
        
        private IS _allowSubstitutionCode11;
        
        private CWE _fillerStatusCode12;
        
        /// <summary>
        /// Gives "AIP" to BaseSegment; no field objects exist until their properties are read.
        /// </summary>
        public AIP() : 
                base("AIP")
        {
        }
        
        public SI SetID_AIP_01
        {
            // Builds, caches and returns an SI for position 1 on the first read; afterwards only
            // the cached object is returned.
            get
            {
                // Reading the field once into a local keeps the null test and the return on the
                // same value.
                var backingField = this._setIdAip01;
                if ((backingField == null))
                {
                    SI field;
                    field = new SI();
                    field.Item = 1;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._setIdAip01 = field;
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
                    // Item 2 and the current Segment go to this ID before it is cached.
                    field.Item = 2;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._segmentActionCode02 = field;
                }
                return backingField;
            }
        }
        
        public FieldNodeList<XCN> PersonnelResourceID_03
        {
            get
            {
                var backingField = this._personnelResourceId03;
                if ((backingField == null))
                {
                    FieldNodeList<XCN> field;
                    // Stores the list in the field and the local in one statement; this.Segment
                    // and position 3 are passed to its constructor.
                    this._personnelResourceId03 = field = new FieldNodeList<XCN>(this.Segment, 3);
                    backingField = field;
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
                    // Position 4; the CWE objects at 4, 5 and 12 share a type, so only Item tells
                    // them apart.
                    field.Item = 4;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._resourceType04 = field;
                }
                return backingField;
            }
        }
        
        public CWE ResourceGroup_05
        {
            get
            {
                var backingField = this._resourceGroup05;
                if ((backingField == null))
                {
                    CWE field;
                    field = new CWE();
                    field.Item = 5;
                    // Unlike the AIG class, where position 5 is a list of CWE, here it is a single
                    // CWE object.
                    field.Segment = this.Segment;
                    backingField = field;
                    this._resourceGroup05 = field;
                }
                return backingField;
            }
        }
        
        public DTM StartDateTime_06
        {
            get
            {
                var backingField = this._startDateTime06;
                if ((backingField == null))
                {
                    DTM field;
                    field = new DTM();
                    // The DTM gets position 6 and the Segment value current now; later reads
                    // return it without reading Segment again.
                    field.Item = 6;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._startDateTime06 = field;
                }
                return backingField;
            }
        }
        
        public NM StartDateTimeOffset_07
        {
            get
            {
                var backingField = this._startDateTimeOffset07;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    // Position 7 is the first of two NM positions, each built only when read.
                    field.Item = 7;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._startDateTimeOffset07 = field;
                }
                return backingField;
            }
        }
        
        public CNE StartDateTimeOffsetUnits_08
        {
            get
            {
                var backingField = this._startDateTimeOffsetUnits08;
                if ((backingField == null))
                {
                    CNE field;
                    field = new CNE();
                    // Position 8; reading this CNE does not create the NM at 7 or 9.
                    field.Item = 8;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._startDateTimeOffsetUnits08 = field;
                }
                return backingField;
            }
        }
        
        public NM Duration_09
        {
            get
            {
                var backingField = this._duration09;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    field.Item = 9;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._duration09 = field;
                }
                return backingField;
            }
        }
        
        public CNE DurationUnits_10
        {
            get
            {
                var backingField = this._durationUnits10;
                if ((backingField == null))
                {
                    CNE field;
                    field = new CNE();
                    // Position 10 is the second CNE in this class, cached in its own slot.
                    field.Item = 10;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._durationUnits10 = field;
                }
                return backingField;
            }
        }
        
        public IS AllowSubstitutionCode_11
        {
            get
            {
                var backingField = this._allowSubstitutionCode11;
                if ((backingField == null))
                {
                    IS field;
                    field = new IS();
                    // The IS at position 11 is the only IS here.
                    field.Item = 11;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._allowSubstitutionCode11 = field;
                }
                return backingField;
            }
        }
        
        public CWE FillerStatusCode_12
        {
            get
            {
                var backingField = this._fillerStatusCode12;
                if ((backingField == null))
                {
                    CWE field;
                    field = new CWE();
                    field.Item = 12;
                    field.Segment = this.Segment;
                    backingField = field;
                    // Position 12 is the highest; the CWE stored here is the object returned on
                    // every later read.
                    this._fillerStatusCode12 = field;
                }
                return backingField;
            }
        }
    }
}
