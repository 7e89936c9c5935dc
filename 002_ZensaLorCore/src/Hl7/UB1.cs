/*
 * Maps the twenty-three numbered fields of a UB1 segment onto typed wrapper properties built on
 * BaseSegment. Every getter follows one pattern: it returns the cached object if present, and
 * otherwise builds it with the field's position and this.Segment, stores it and returns it. Each
 * property therefore yields one instance for the lifetime of the UB1 object. Positions 7, 10 and
 * 16 may repeat and are returned as FieldNodeList<T> constructed from the segment and position.
 * All other positions are single wrappers, and the property suffixes mirror the positions from _01
 * to _23.
 */
namespace ZensaLor.Core.Hl7
{
    public class UB1 : BaseSegment
    {
        /// <summary>
        /// Passes "UB1" to BaseSegment; the Segment it exposes becomes the OwnerSegment of every
        /// wrapper built below.
        /// </summary>
        public UB1()
            : base("UB1")
        {
        }

        /// <summary>
        /// Cache for position 1. It is null until the first read, and later reads return this same
        /// SI object.
        /// </summary>
        SI setId;

        public SI SetID_UB1_01
        {
            get
            {
                if (this.setId != null)
                    return this.setId;
                this.setId = new SI { FieldIndex = 1, OwnerSegment = this.Segment };
                return this.setId;
            }
        }

        /// <summary>
        /// Positions 2 to 6 all use NM wrappers, but each has its own cache field, so no two
        /// properties ever share an instance.
        /// </summary>
        NM bloodDeductible;

        public NM BloodDeductible_02
        {
            get
            {
                if (this.bloodDeductible != null)
                    return this.bloodDeductible;
                this.bloodDeductible = new NM { FieldIndex = 2, OwnerSegment = this.Segment };
                return this.bloodDeductible;
            }
        }

        /// <summary>
        /// Each NM getter binds to this.Segment only on its own first read, so reading
        /// BloodDeductible_02 does not create the wrappers for positions 3 to 6.
        /// </summary>
        NM bloodFurnishedPints;

        public NM BloodFurnished_Pints_03
        {
            get
            {
                if (this.bloodFurnishedPints != null)
                    return this.bloodFurnishedPints;
                this.bloodFurnishedPints = new NM { FieldIndex = 3, OwnerSegment = this.Segment };
                return this.bloodFurnishedPints;
            }
        }

        NM bloodReplacedPints;

        public NM BloodReplaced_Pints_04
        {
            get
            {
                if (this.bloodReplacedPints != null)
                    return this.bloodReplacedPints;
                this.bloodReplacedPints = new NM { FieldIndex = 4, OwnerSegment = this.Segment };
                return this.bloodReplacedPints;
            }
        }

        NM bloodNotReplacedPints;

        public NM BloodNotReplaced_Pints_05
        {
            get
            {
                if (this.bloodNotReplacedPints != null)
                    return this.bloodNotReplacedPints;
                this.bloodNotReplacedPints = new NM { FieldIndex = 5, OwnerSegment = this.Segment };
                return this.bloodNotReplacedPints;
            }
        }

        NM coInsuranceDays;

        public NM Co_InsuranceDays_06
        {
            get
            {
                if (this.coInsuranceDays != null)
                    return this.coInsuranceDays;
                this.coInsuranceDays = new NM { FieldIndex = 6, OwnerSegment = this.Segment };
                return this.coInsuranceDays;
            }
        }

        /// <summary>
        /// Position 7 is the first repeating field. Its FieldNodeList&lt;IS&gt; takes the segment
        /// and index as constructor arguments instead of initializer properties.
        /// </summary>
        FieldNodeList<IS> conditionCode;

        public FieldNodeList<IS> ConditionCode_07
        {
            get
            {
                if (this.conditionCode != null)
                    return this.conditionCode;
                // Cached on construction, so every read of ConditionCode_07 returns the same list
                // object.
                return this.conditionCode = new FieldNodeList<IS>(this.Segment, 7);
            }
        }

        /// <summary>
        /// Positions 8 and 9 return to single NM wrappers after the list at position 7.
        /// </summary>
        NM coveredDays;

        public NM CoveredDays_08
        {
            get
            {
                if (this.coveredDays != null)
                    return this.coveredDays;
                this.coveredDays = new NM { FieldIndex = 8, OwnerSegment = this.Segment };
                return this.coveredDays;
            }
        }

        NM nonCoveredDays;

        public NM NonCoveredDays_09
        {
            get
            {
                if (this.nonCoveredDays != null)
                    return this.nonCoveredDays;
                this.nonCoveredDays = new NM { FieldIndex = 9, OwnerSegment = this.Segment };
                return this.nonCoveredDays;
            }
        }

        /// <summary>
        /// Position 10 repeats, so this property's type is FieldNodeList&lt;UVC&gt; rather than
        /// UVC.
        /// </summary>
        FieldNodeList<UVC> valueAmountCode;

        public FieldNodeList<UVC> ValueAmountCode_10
        {
            get
            {
                if (this.valueAmountCode != null)
                    return this.valueAmountCode;
                return this.valueAmountCode = new FieldNodeList<UVC>(this.Segment, 10);
            }
        }

        NM numberOfGraceDays;

        public NM NumberOfGraceDays_11
        {
            get
            {
                if (this.numberOfGraceDays != null)
                    return this.numberOfGraceDays;
                this.numberOfGraceDays = new NM { FieldIndex = 11, OwnerSegment = this.Segment };
                return this.numberOfGraceDays;
            }
        }

        /// <summary>
        /// Positions 12 and 13 are single CWE wrappers with separate caches.
        /// </summary>
        CWE specialProgramIndicator;

        public CWE SpecialProgramIndicator_12
        {
            get
            {
                if (this.specialProgramIndicator != null)
                    return this.specialProgramIndicator;
                this.specialProgramIndicator = new CWE { FieldIndex = 12, OwnerSegment = this.Segment };
                return this.specialProgramIndicator;
            }
        }

        CWE psroUrApprovalIndicator;

        public CWE PSROURApprovalIndicator_13
        {
            get
            {
                if (this.psroUrApprovalIndicator != null)
                    return this.psroUrApprovalIndicator;
                this.psroUrApprovalIndicator = new CWE { FieldIndex = 13, OwnerSegment = this.Segment };
                return this.psroUrApprovalIndicator;
            }
        }

        /// <summary>
        /// Positions 14 and 15 are separate DT wrappers; this class neither relates them nor checks
        /// that one date precedes the other.
        /// </summary>
        DT psroUrApprovedStayFrom;

        public DT PSROURApprovedStay_Fm_14
        {
            get
            {
                if (this.psroUrApprovedStayFrom != null)
                    return this.psroUrApprovedStayFrom;
                this.psroUrApprovedStayFrom = new DT { FieldIndex = 14, OwnerSegment = this.Segment };
                return this.psroUrApprovedStayFrom;
            }
        }

        DT psroUrApprovedStayTo;

        public DT PSROURApprovedStay_To_15
        {
            get
            {
                if (this.psroUrApprovedStayTo != null)
                    return this.psroUrApprovedStayTo;
                this.psroUrApprovedStayTo = new DT { FieldIndex = 15, OwnerSegment = this.Segment };
                return this.psroUrApprovedStayTo;
            }
        }

        /// <summary>
        /// Position 16 repeats as FieldNodeList&lt;OCD&gt;, while position 17 after it is a single
        /// CWE. Changing either shape changes a public property type.
        /// </summary>
        FieldNodeList<OCD> occurrence;

        public FieldNodeList<OCD> Occurrence_16
        {
            get
            {
                if (this.occurrence != null)
                    return this.occurrence;
                return this.occurrence = new FieldNodeList<OCD>(this.Segment, 16);
            }
        }

        CWE occurrenceSpan;

        public CWE OccurrenceSpan_17
        {
            get
            {
                if (this.occurrenceSpan != null)
                    return this.occurrenceSpan;
                this.occurrenceSpan = new CWE { FieldIndex = 17, OwnerSegment = this.Segment };
                return this.occurrenceSpan;
            }
        }

        /// <summary>
        /// Positions 18 and 19 are DT wrappers; as with 14 and 15, no ordering between the two is
        /// enforced here.
        /// </summary>
        DT occurSpanStartDate;

        public DT OccurSpanStartDate_18
        {
            get
            {
                if (this.occurSpanStartDate != null)
                    return this.occurSpanStartDate;
                this.occurSpanStartDate = new DT { FieldIndex = 18, OwnerSegment = this.Segment };
                return this.occurSpanStartDate;
            }
        }

        DT occurSpanEndDate;

        public DT OccurSpanEndDate_19
        {
            get
            {
                if (this.occurSpanEndDate != null)
                    return this.occurSpanEndDate;
                this.occurSpanEndDate = new DT { FieldIndex = 19, OwnerSegment = this.Segment };
                return this.occurSpanEndDate;
            }
        }

        /// <summary>
        /// Positions 20 to 23 are ST wrappers. The digits inside their names (2, 9, 27, 45) are
        /// part of the identifiers, not positions: UB_82Locator27_22, for example, builds its
        /// wrapper with FieldIndex 22, taken from the trailing suffix.
        /// </summary>
        ST ub82Locator2;

        public ST UB_82Locator2_20
        {
            get
            {
                if (this.ub82Locator2 != null)
                    return this.ub82Locator2;
                this.ub82Locator2 = new ST { FieldIndex = 20, OwnerSegment = this.Segment };
                return this.ub82Locator2;
            }
        }

        ST ub82Locator9;

        public ST UB_82Locator9_21
        {
            get
            {
                if (this.ub82Locator9 != null)
                    return this.ub82Locator9;
                this.ub82Locator9 = new ST { FieldIndex = 21, OwnerSegment = this.Segment };
                return this.ub82Locator9;
            }
        }

        ST ub82Locator27;

        public ST UB_82Locator27_22
        {
            get
            {
                if (this.ub82Locator27 != null)
                    return this.ub82Locator27;
                this.ub82Locator27 = new ST { FieldIndex = 22, OwnerSegment = this.Segment };
                return this.ub82Locator27;
            }
        }

        ST ub82Locator45;

        public ST UB_82Locator45_23
        {
            get
            {
                if (this.ub82Locator45 != null)
                    return this.ub82Locator45;
                // Position 23 is the highest index this class assigns; a later field would follow
                // the same cache-then-build pattern.
                this.ub82Locator45 = new ST { FieldIndex = 23, OwnerSegment = this.Segment };
                return this.ub82Locator45;
            }
        }
    }
}
