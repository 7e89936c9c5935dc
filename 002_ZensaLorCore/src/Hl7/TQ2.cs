/*
 * Exposes the ten numbered fields of a TQ2 segment through getters that create each wrapper on
 * first read and cache it in a private field. Repeated reads therefore return the same object tied
 * to this.Segment. Positions 3, 4 and 5 repeat and come back as separate FieldNodeList<EI>
 * instances, each bound to its own position. The remaining positions are single wrappers given
 * FieldIndex and OwnerSegment. No getter reads another, so they can be called in any order.
 */
namespace ZensaLor.Core.Hl7
{
    public class TQ2 : BaseSegment
    {
        /// <summary>
        /// Passes the identifier "TQ2" to BaseSegment, whose Segment every getter binds to.
        /// </summary>
        public TQ2()
            : base("TQ2")
        {
        }

        SI setId;

        public SI SetID_TQ2_01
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
        /// Cache for position 2; it is built on the first read of SequenceResultsFlag_02 and reused
        /// afterward.
        /// </summary>
        ID sequenceResultsFlag;

        public ID SequenceResultsFlag_02
        {
            get
            {
                if (this.sequenceResultsFlag != null)
                    return this.sequenceResultsFlag;
                this.sequenceResultsFlag = new ID { FieldIndex = 2, OwnerSegment = this.Segment };
                return this.sequenceResultsFlag;
            }
        }

        /// <summary>
        /// Positions 3, 4 and 5 share the FieldNodeList&lt;EI&gt; type, but each has its own cache
        /// field and index. Copying a getter without changing both would make two properties return
        /// the same list or the wrong position.
        /// </summary>
        FieldNodeList<EI> relatedPlacerNumber;

        public FieldNodeList<EI> RelatedPlacerNumber_03
        {
            get
            {
                if (this.relatedPlacerNumber != null)
                    return this.relatedPlacerNumber;
                return this.relatedPlacerNumber = new FieldNodeList<EI>(this.Segment, 3);
            }
        }

        FieldNodeList<EI> relatedFillerNumber;

        public FieldNodeList<EI> RelatedFillerNumber_04
        {
            get
            {
                if (this.relatedFillerNumber != null)
                    return this.relatedFillerNumber;
                return this.relatedFillerNumber = new FieldNodeList<EI>(this.Segment, 4);
            }
        }

        FieldNodeList<EI> relatedPlacerGroupNumber;

        public FieldNodeList<EI> RelatedPlacerGroupNumber_05
        {
            get
            {
                if (this.relatedPlacerGroupNumber != null)
                    return this.relatedPlacerGroupNumber;
                return this.relatedPlacerGroupNumber = new FieldNodeList<EI>(this.Segment, 5);
            }
        }

        ID sequenceConditionCode;

        public ID SequenceConditionCode_06
        {
            get
            {
                if (this.sequenceConditionCode != null)
                    return this.sequenceConditionCode;
                this.sequenceConditionCode = new ID { FieldIndex = 6, OwnerSegment = this.Segment };
                return this.sequenceConditionCode;
            }
        }

        ID cyclicEntryExitIndicator;

        public ID CyclicEntryExitIndicator_07
        {
            get
            {
                if (this.cyclicEntryExitIndicator != null)
                    return this.cyclicEntryExitIndicator;
                this.cyclicEntryExitIndicator = new ID { FieldIndex = 7, OwnerSegment = this.Segment };
                return this.cyclicEntryExitIndicator;
            }
        }

        CQ sequenceConditionTimeInterval;

        public CQ SequenceConditionTimeInterval_08
        {
            get
            {
                if (this.sequenceConditionTimeInterval != null)
                    return this.sequenceConditionTimeInterval;
                this.sequenceConditionTimeInterval = new CQ { FieldIndex = 8, OwnerSegment = this.Segment };
                return this.sequenceConditionTimeInterval;
            }
        }

        /// <summary>
        /// Position 9 uses an NM wrapper. It is cached like the others and has no link to the
        /// repeating lists at positions 3 to 5.
        /// </summary>
        NM cyclicGroupMaximumNumberOfRepeats;

        public NM CyclicGroupMaximumNumberOfRepeats_09
        {
            get
            {
                if (this.cyclicGroupMaximumNumberOfRepeats != null)
                    return this.cyclicGroupMaximumNumberOfRepeats;
                this.cyclicGroupMaximumNumberOfRepeats = new NM { FieldIndex = 9, OwnerSegment = this.Segment };
                return this.cyclicGroupMaximumNumberOfRepeats;
            }
        }

        ID specialServiceRequestRelationship;

        public ID SpecialServiceRequestRelationship_10
        {
            get
            {
                if (this.specialServiceRequestRelationship != null)
                    return this.specialServiceRequestRelationship;
                // Position 10 is the highest index this class assigns.
                this.specialServiceRequestRelationship = new ID { FieldIndex = 10, OwnerSegment = this.Segment };
                return this.specialServiceRequestRelationship;
            }
        }
    }
}
