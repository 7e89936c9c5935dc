/*
 * Gives typed, lazily created accessors for the fourteen numbered fields of a TQ1 segment built on
 * BaseSegment. On first read, each getter builds a wrapper bound to this.Segment and that field's
 * position, stores it in a private cache field, and returns that same instance on every later
 * read. Positions 3, 4, 5 and 9 may repeat and are exposed as FieldNodeList<T> built from the
 * segment and the position. Every other position is a single wrapper set through FieldIndex and
 * OwnerSegment. The numeric suffix of each property name matches the position it passes.
 */
namespace ZensaLor.Core.Hl7
{
    public class TQ1 : BaseSegment
    {
        /// <summary>
        /// Hands the identifier "TQ1" to BaseSegment; every getter below reads the inherited
        /// Segment when it first builds its wrapper.
        /// </summary>
        public TQ1()
            : base("TQ1")
        {
        }

        /// <summary>
        /// Cache for position 1. It stays null until SetID_TQ1_01 is first read, so fields that are
        /// never touched cost no allocation.
        /// </summary>
        SI setId;

        public SI SetID_TQ1_01
        {
            get
            {
                if (this.setId != null)
                    return this.setId;
                // Positions count from 1. OwnerSegment is read from this.Segment once, here, and
                // the cached wrapper keeps that value for all later reads.
                this.setId = new SI { FieldIndex = 1, OwnerSegment = this.Segment };
                return this.setId;
            }
        }

        CQ quantity;

        public CQ Quantity_02
        {
            get
            {
                if (this.quantity != null)
                    return this.quantity;
                this.quantity = new CQ { FieldIndex = 2, OwnerSegment = this.Segment };
                return this.quantity;
            }
        }

        /// <summary>
        /// Position 3 is held as a list type, so callers get FieldNodeList&lt;RPT&gt; here rather
        /// than a single RPT wrapper.
        /// </summary>
        FieldNodeList<RPT> repeatPattern;

        public FieldNodeList<RPT> RepeatPattern_03
        {
            get
            {
                if (this.repeatPattern != null)
                    return this.repeatPattern;
                // The assignment inside return caches and returns in one step, with the same
                // effect as the two-statement form the single-value getters use.
                return this.repeatPattern = new FieldNodeList<RPT>(this.Segment, 3);
            }
        }

        FieldNodeList<TM> explicitTime;

        public FieldNodeList<TM> ExplicitTime_04
        {
            get
            {
                if (this.explicitTime != null)
                    return this.explicitTime;
                return this.explicitTime = new FieldNodeList<TM>(this.Segment, 4);
            }
        }

        FieldNodeList<CQ> relativeTimeAndUnits;

        public FieldNodeList<CQ> RelativeTimeAndUnits_05
        {
            get
            {
                if (this.relativeTimeAndUnits != null)
                    return this.relativeTimeAndUnits;
                return this.relativeTimeAndUnits = new FieldNodeList<CQ>(this.Segment, 5);
            }
        }

        CQ serviceDuration;

        public CQ ServiceDuration_06
        {
            get
            {
                if (this.serviceDuration != null)
                    return this.serviceDuration;
                this.serviceDuration = new CQ { FieldIndex = 6, OwnerSegment = this.Segment };
                return this.serviceDuration;
            }
        }

        DTM startDateTime;

        public DTM StartDateTime_07
        {
            get
            {
                if (this.startDateTime != null)
                    return this.startDateTime;
                this.startDateTime = new DTM { FieldIndex = 7, OwnerSegment = this.Segment };
                return this.startDateTime;
            }
        }

        DTM endDateTime;

        public DTM EndDateTime_08
        {
            get
            {
                if (this.endDateTime != null)
                    return this.endDateTime;
                this.endDateTime = new DTM { FieldIndex = 8, OwnerSegment = this.Segment };
                return this.endDateTime;
            }
        }

        /// <summary>
        /// Position 9 is the last list-typed field in this class; positions 10 to 14 are single
        /// wrappers.
        /// </summary>
        FieldNodeList<CWE> priority;

        public FieldNodeList<CWE> Priority_09
        {
            get
            {
                if (this.priority != null)
                    return this.priority;
                return this.priority = new FieldNodeList<CWE>(this.Segment, 9);
            }
        }

        TX conditionText;

        public TX ConditionText_10
        {
            get
            {
                if (this.conditionText != null)
                    return this.conditionText;
                this.conditionText = new TX { FieldIndex = 10, OwnerSegment = this.Segment };
                return this.conditionText;
            }
        }

        TX textInstruction;

        public TX TextInstruction_11
        {
            get
            {
                if (this.textInstruction != null)
                    return this.textInstruction;
                this.textInstruction = new TX { FieldIndex = 11, OwnerSegment = this.Segment };
                return this.textInstruction;
            }
        }

        ID conjunction;

        public ID Conjunction_12
        {
            get
            {
                if (this.conjunction != null)
                    return this.conjunction;
                this.conjunction = new ID { FieldIndex = 12, OwnerSegment = this.Segment };
                return this.conjunction;
            }
        }

        CQ occurrenceDuration;

        public CQ OccurrenceDuration_13
        {
            get
            {
                if (this.occurrenceDuration != null)
                    return this.occurrenceDuration;
                this.occurrenceDuration = new CQ { FieldIndex = 13, OwnerSegment = this.Segment };
                return this.occurrenceDuration;
            }
        }

        NM totalOccurrences;

        public NM TotalOccurrences_14
        {
            get
            {
                if (this.totalOccurrences != null)
                    return this.totalOccurrences;
                // Position 14 is the highest index used. A new field needs its own cache field and
                // getter, with the name suffix kept equal to the index passed.
                this.totalOccurrences = new NM { FieldIndex = 14, OwnerSegment = this.Segment };
                return this.totalOccurrences;
            }
        }
    }
}
