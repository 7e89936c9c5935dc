/*
 * Gives typed, lazily created access to the fifteen field positions of a segment whose identifier
 * is passed to BaseSegment as "ADJ". Each property getter checks its backing field. On the first
 * read it builds a field object, sets its Item to the position number and its Segment to this
 * object's Segment, stores it and returns it; later reads return the same stored instance.
 * Position 7 is the exception: it is exposed as a FieldNodeList<CWE> built from the segment and
 * the position. No property has a setter, so callers work through the returned objects, and
 * nothing is allocated until a property is first read.
 */
namespace ZensaLor.Core.Hl7
{
    using ZensaLor.Core.Hl7;
    
    /// <summary>
    /// Derives from BaseSegment; the only state added here is one cache slot per field position.
    /// </summary>
    public class ADJ : BaseSegment
    {
        /// <summary>
        /// Stays null until ProviderAdjustmentNumber_01 is first read; like every backing field
        /// below, its two-digit suffix matches the Item number its property assigns.
        /// </summary>
        private EI _providerAdjustmentNumber01;
        
        private EI _payerAdjustmentNumber02;
        
        private SI _adjustmentSequenceNumber03;
        
        private IS _adjustmentCategory04;
        
        private CP _adjustmentAmount05;
        
        private CQ _adjustmentQuantity06;
        
        /// <summary>
        /// Typed as FieldNodeList&lt;CWE&gt; rather than a single CWE, so position 7 is created
        /// differently from every other position in this class.
        /// </summary>
        private FieldNodeList<CWE> _adjustmentReasonPa07;
        
        private ST _adjustmentDescription08;
        
        private NM _originalValue09;
        
        private NM _substituteValue10;
        
        private IS _adjustmentAction11;
        
        private EI _providerAdjustmentNumberCrossReference12;
        
        private EI _providerProductServiceLineItemNumberCrossReference13;
        
        private DTM _adjustmentDate14;
        
        private XON _responsibleOrganization15;
        
        /// <summary>
        /// Only hands the identifier "ADJ" to BaseSegment; no field objects are built here, so
        /// construction stays cheap however many positions go unused.
        /// </summary>
        public ADJ() : 
                base("ADJ")
        {
        }
        
        public EI ProviderAdjustmentNumber_01
        {
            // On the first read this builds an EI for position 1; every later read skips the
            // branch and returns the cached object.
            get
            {
                // Copying the field into a local first means the null test and the return act on
                // one read of it.
                var backingField = this._providerAdjustmentNumber01;
                if ((backingField == null))
                {
                    EI field;
                    field = new EI();
                    field.Item = 1;
                    // Segment is copied from this object at the moment of first access and the
                    // getter never assigns it again, so the cached EI keeps that value.
                    field.Segment = this.Segment;
                    backingField = field;
                    // Storing the instance is what makes the property stable: without it each read
                    // would return a different EI object, so reference comparisons and any state
                    // held on the object itself would not carry over.
                    this._providerAdjustmentNumber01 = field;
                }
                return backingField;
            }
        }
        
        public EI PayerAdjustmentNumber_02
        {
            get
            {
                var backingField = this._payerAdjustmentNumber02;
                if ((backingField == null))
                {
                    EI field;
                    field = new EI();
                    // Item 2 is what distinguishes this EI from the one at position 1, since the
                    // two properties share a type and differ only in this number.
                    field.Item = 2;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._payerAdjustmentNumber02 = field;
                }
                return backingField;
            }
        }
        
        public SI AdjustmentSequenceNumber_03
        {
            get
            {
                var backingField = this._adjustmentSequenceNumber03;
                if ((backingField == null))
                {
                    SI field;
                    field = new SI();
                    field.Item = 3;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentSequenceNumber03 = field;
                }
                return backingField;
            }
        }
        
        public IS AdjustmentCategory_04
        {
            get
            {
                var backingField = this._adjustmentCategory04;
                if ((backingField == null))
                {
                    IS field;
                    field = new IS();
                    field.Item = 4;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentCategory04 = field;
                }
                return backingField;
            }
        }
        
        public CP AdjustmentAmount_05
        {
            get
            {
                var backingField = this._adjustmentAmount05;
                if ((backingField == null))
                {
                    CP field;
                    field = new CP();
                    // Item 5 with the current Segment; the CP is cached, so this read and every
                    // later read share one object.
                    field.Item = 5;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentAmount05 = field;
                }
                return backingField;
            }
        }
        
        public CQ AdjustmentQuantity_06
        {
            get
            {
                var backingField = this._adjustmentQuantity06;
                if ((backingField == null))
                {
                    CQ field;
                    field = new CQ();
                    field.Item = 6;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentQuantity06 = field;
                }
                return backingField;
            }
        }
        
        public FieldNodeList<CWE> AdjustmentReasonPA_07
        {
            get
            {
                var backingField = this._adjustmentReasonPa07;
                if ((backingField == null))
                {
                    FieldNodeList<CWE> field;
                    // One statement stores the new list in the field and in the local; the list is
                    // given this.Segment and position 7 instead of having Item and Segment set
                    // afterwards.
                    this._adjustmentReasonPa07 = field = new FieldNodeList<CWE>(this.Segment, 7);
                    backingField = field;
                }
                return backingField;
            }
        }
        
        public ST AdjustmentDescription_08
        {
            get
            {
                var backingField = this._adjustmentDescription08;
                if ((backingField == null))
                {
                    ST field;
                    field = new ST();
                    field.Item = 8;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentDescription08 = field;
                }
                return backingField;
            }
        }
        
        public NM OriginalValue_09
        {
            get
            {
                var backingField = this._originalValue09;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    // OriginalValue_09 and SubstituteValue_10 are separate NM instances told apart
                    // only by Item, 9 here and 10 below.
                    field.Item = 9;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._originalValue09 = field;
                }
                return backingField;
            }
        }
        
        public NM SubstituteValue_10
        {
            get
            {
                var backingField = this._substituteValue10;
                if ((backingField == null))
                {
                    NM field;
                    field = new NM();
                    field.Item = 10;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._substituteValue10 = field;
                }
                return backingField;
            }
        }
        
        public IS AdjustmentAction_11
        {
            get
            {
                var backingField = this._adjustmentAction11;
                if ((backingField == null))
                {
                    IS field;
                    field = new IS();
                    field.Item = 11;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentAction11 = field;
                }
                return backingField;
            }
        }
        
        public EI ProviderAdjustmentNumberCrossReference_12
        {
            get
            {
                var backingField = this._providerAdjustmentNumberCrossReference12;
                if ((backingField == null))
                {
                    EI field;
                    field = new EI();
                    // Position 12 is the third EI in this segment after positions 1 and 2; each
                    // keeps its own cache slot, so reading one never creates the others.
                    field.Item = 12;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._providerAdjustmentNumberCrossReference12 = field;
                }
                return backingField;
            }
        }
        
        public EI ProviderProductServiceLineItemNumberCrossReference_13
        {
            get
            {
                var backingField = this._providerProductServiceLineItemNumberCrossReference13;
                if ((backingField == null))
                {
                    EI field;
                    field = new EI();
                    field.Item = 13;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._providerProductServiceLineItemNumberCrossReference13 = field;
                }
                return backingField;
            }
        }
        
        public DTM AdjustmentDate_14
        {
            get
            {
                var backingField = this._adjustmentDate14;
                if ((backingField == null))
                {
                    DTM field;
                    field = new DTM();
                    // Like every scalar getter here, the DTM is created with position 14 and the
                    // current Segment, then cached, so repeated date reads cost only a null check.
                    field.Item = 14;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._adjustmentDate14 = field;
                }
                return backingField;
            }
        }
        
        public XON ResponsibleOrganization_15
        {
            get
            {
                var backingField = this._responsibleOrganization15;
                if ((backingField == null))
                {
                    XON field;
                    field = new XON();
                    // Position 15 is the highest one this class exposes; as with the rest, the XON
                    // is built once and the same object is returned on every later read.
                    field.Item = 15;
                    field.Segment = this.Segment;
                    backingField = field;
                    this._responsibleOrganization15 = field;
                }
                return backingField;
            }
        }
    }
}
