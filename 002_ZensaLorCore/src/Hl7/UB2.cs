/*
 * Exposes the seventeen numbered fields of a UB2 segment as lazily created, cached wrappers tied
 * to this.Segment. Ten positions (3, 6, 7, 8, 9, 10, 12, 13, 14 and 16) repeat and come back as
 * FieldNodeList<T> built from the segment and position. Positions 1, 2, 4, 5, 11, 15 and 17 are
 * single wrappers set through FieldIndex and OwnerSegment. Each getter builds its object once and
 * then returns it unchanged, and no getter reads another.
 */
namespace ZensaLor.Core.Hl7
{
    public class UB2 : BaseSegment
    {
        /// <summary>
        /// Passes "UB2" to BaseSegment; each getter later reads the inherited Segment for its
        /// wrapper.
        /// </summary>
        public UB2()
            : base("UB2")
        {
        }

        /// <summary>
        /// Cache for position 1; it stays null until SetID_UB2_01 is first read.
        /// </summary>
        SI setId;

        public SI SetID_UB2_01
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
        /// Positions 2, 4 and 5 use ST wrappers, so this class applies no numeric type to them.
        /// </summary>
        ST coInsuranceDays;

        public ST Co_InsuranceDays_02
        {
            get
            {
                if (this.coInsuranceDays != null)
                    return this.coInsuranceDays;
                this.coInsuranceDays = new ST { FieldIndex = 2, OwnerSegment = this.Segment };
                return this.coInsuranceDays;
            }
        }

        /// <summary>
        /// Position 3 repeats as FieldNodeList&lt;IS&gt;, built from the segment and index 3 rather
        /// than through initializer properties.
        /// </summary>
        FieldNodeList<IS> conditionCode;

        public FieldNodeList<IS> ConditionCode_03
        {
            get
            {
                if (this.conditionCode != null)
                    return this.conditionCode;
                return this.conditionCode = new FieldNodeList<IS>(this.Segment, 3);
            }
        }

        ST coveredDays;

        public ST CoveredDays_04
        {
            get
            {
                if (this.coveredDays != null)
                    return this.coveredDays;
                this.coveredDays = new ST { FieldIndex = 4, OwnerSegment = this.Segment };
                return this.coveredDays;
            }
        }

        ST nonCoveredDays;

        public ST Non_CoveredDays_05
        {
            get
            {
                if (this.nonCoveredDays != null)
                    return this.nonCoveredDays;
                this.nonCoveredDays = new ST { FieldIndex = 5, OwnerSegment = this.Segment };
                return this.nonCoveredDays;
            }
        }

        /// <summary>
        /// Positions 6, 7 and 8 are consecutive lists of different element types (UVC, OCD, OSP),
        /// each cached separately.
        /// </summary>
        FieldNodeList<UVC> valueAmountCode;

        public FieldNodeList<UVC> ValueAmountCode_06
        {
            get
            {
                if (this.valueAmountCode != null)
                    return this.valueAmountCode;
                return this.valueAmountCode = new FieldNodeList<UVC>(this.Segment, 6);
            }
        }

        FieldNodeList<OCD> occurrenceCodeDate;

        public FieldNodeList<OCD> OccurrenceCodeDate_07
        {
            get
            {
                if (this.occurrenceCodeDate != null)
                    return this.occurrenceCodeDate;
                return this.occurrenceCodeDate = new FieldNodeList<OCD>(this.Segment, 7);
            }
        }

        FieldNodeList<OSP> occurrenceSpanCodeDates;

        public FieldNodeList<OSP> OccurrenceSpanCodeDates_08
        {
            get
            {
                if (this.occurrenceSpanCodeDates != null)
                    return this.occurrenceSpanCodeDates;
                return this.occurrenceSpanCodeDates = new FieldNodeList<OSP>(this.Segment, 8);
            }
        }

        /// <summary>
        /// Positions 9 and 10 are ST lists, while 11 is a single ST. The number after "Locator" is
        /// part of the name, not the position: UB92Locator31_11 builds its wrapper with FieldIndex
        /// 11.
        /// </summary>
        FieldNodeList<ST> ub92Locator2;

        public FieldNodeList<ST> UB92Locator2_09
        {
            get
            {
                if (this.ub92Locator2 != null)
                    return this.ub92Locator2;
                // Once assigned, the cache is returned directly, so later reads get the stored
                // list without constructing another.
                return this.ub92Locator2 = new FieldNodeList<ST>(this.Segment, 9);
            }
        }

        FieldNodeList<ST> ub92Locator11;

        public FieldNodeList<ST> UB92Locator11_10
        {
            get
            {
                if (this.ub92Locator11 != null)
                    return this.ub92Locator11;
                return this.ub92Locator11 = new FieldNodeList<ST>(this.Segment, 10);
            }
        }

        ST ub92Locator31;

        public ST UB92Locator31_11
        {
            get
            {
                if (this.ub92Locator31 != null)
                    return this.ub92Locator31;
                this.ub92Locator31 = new ST { FieldIndex = 11, OwnerSegment = this.Segment };
                return this.ub92Locator31;
            }
        }

        /// <summary>
        /// Position 12 is another ST list; only its cache field and index distinguish it from the
        /// locator lists around it.
        /// </summary>
        FieldNodeList<ST> documentControlNumber;

        public FieldNodeList<ST> DocumentControlNumber_12
        {
            get
            {
                if (this.documentControlNumber != null)
                    return this.documentControlNumber;
                return this.documentControlNumber = new FieldNodeList<ST>(this.Segment, 12);
            }
        }

        FieldNodeList<ST> ub92Locator49;

        public FieldNodeList<ST> UB92Locator49_13
        {
            get
            {
                if (this.ub92Locator49 != null)
                    return this.ub92Locator49;
                return this.ub92Locator49 = new FieldNodeList<ST>(this.Segment, 13);
            }
        }

        FieldNodeList<ST> ub92Locator56;

        public FieldNodeList<ST> UB92Locator56_14
        {
            get
            {
                if (this.ub92Locator56 != null)
                    return this.ub92Locator56;
                return this.ub92Locator56 = new FieldNodeList<ST>(this.Segment, 14);
            }
        }

        /// <summary>
        /// Position 15 is a single ST between the lists at 14 and 16, so its property type is ST,
        /// not FieldNodeList&lt;ST&gt;.
        /// </summary>
        ST ub92Locator57;

        public ST UB92Locator57_15
        {
            get
            {
                if (this.ub92Locator57 != null)
                    return this.ub92Locator57;
                this.ub92Locator57 = new ST { FieldIndex = 15, OwnerSegment = this.Segment };
                return this.ub92Locator57;
            }
        }

        FieldNodeList<ST> ub92Locator78;

        public FieldNodeList<ST> UB92Locator78_16
        {
            get
            {
                if (this.ub92Locator78 != null)
                    return this.ub92Locator78;
                return this.ub92Locator78 = new FieldNodeList<ST>(this.Segment, 16);
            }
        }

        /// <summary>
        /// Position 17 is the only NM wrapper in this class and the highest index it assigns.
        /// </summary>
        NM specialVisitCount;

        public NM SpecialVisitCount_17
        {
            get
            {
                if (this.specialVisitCount != null)
                    return this.specialVisitCount;
                this.specialVisitCount = new NM { FieldIndex = 17, OwnerSegment = this.Segment };
                return this.specialVisitCount;
            }
        }
    }
}
