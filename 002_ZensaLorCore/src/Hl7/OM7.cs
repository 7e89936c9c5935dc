/*
 * Exposes all twenty-four positions of an "OM7" segment as read-only typed properties over the
 * inherited Segment. Each getter checks its private backing field and, on the first read, creates
 * the node with Index set to the position and Segment taken from the base. It then stores and
 * returns that node, and later reads return the stored node. Positions 3, 5, 21 and 24 are served
 * by FieldNodeList instances built from Segment and the position number. Several values are split
 * across neighbouring positions, such as a count at 8 with its units at 9, so related values need
 * two reads.
 */
namespace ZensaLor.Core.Hl7
{
    public class OM7 : BaseSegment
    {
        /// <summary>
        /// Only the segment code "OM7" reaches the base constructor, and unread positions create no
        /// objects here.
        /// </summary>
        public OM7() : base("OM7")
        {

        }

        NM sequenceNumber;

        public NM SequenceNumber_TestObservationMasterFile_01
        {
            get
            {
                // Index 1 holds the sequence number in the same layout as the OM2 to OM6
                // accessors, and reading it twice yields the same NM.
                return (sequenceNumber == null) ? (sequenceNumber = new NM
                {
                    Index = 1,
                    Segment = Segment
                }) : sequenceNumber;
            }
        }

        CWE universalServiceIdentifier;

        public CWE UniversalServiceIdentifier_02
        {
            get
            {
                return (universalServiceIdentifier == null) ? (universalServiceIdentifier = new CWE
                {
                    Index = 2,
                    Segment = Segment
                }) : universalServiceIdentifier;
            }
        }

        FieldNodeList<CWE> categoryIdentifier;

        public FieldNodeList<CWE> CategoryIdentifier_03
        {
            get
            {
                // Unlike position 2, position 3 is a FieldNodeList<CWE> made with Segment and 3
                // rather than a single CWE.
                return (categoryIdentifier == null) ? (categoryIdentifier = new FieldNodeList<CWE>(Segment, 3)) : categoryIdentifier;
            }
        }

        TX categoryDescription;

        public TX CategoryDescription_04
        {
            get
            {
                return (categoryDescription == null) ? (categoryDescription = new TX
                {
                    Index = 4,
                    Segment = Segment
                }) : categoryDescription;
            }
        }

        FieldNodeList<ST> categorySynonym;

        public FieldNodeList<ST> CategorySynonym_05
        {
            get
            {
                // The synonyms at position 5 are ST entries in a list, while the description at 4
                // is a single TX.
                return (categorySynonym == null) ? (categorySynonym = new FieldNodeList<ST>(Segment, 5)) : categorySynonym;
            }
        }

        DTM effectiveStartDateTime;

        public DTM EffectiveTestServiceStartDateTime_06
        {
            get
            {
                // The start at 6 and the end at 7 are separate DTM nodes, and nothing here checks
                // that the end follows the start.
                return (effectiveStartDateTime == null) ? (effectiveStartDateTime = new DTM
                {
                    Index = 6,
                    Segment = Segment
                }) : effectiveStartDateTime;
            }
        }

        DTM effectiveEndDateTime;

        public DTM EffectiveTestServiceEndDateTime_07
        {
            get
            {
                return (effectiveEndDateTime == null) ? (effectiveEndDateTime = new DTM
                {
                    Index = 7,
                    Segment = Segment
                }) : effectiveEndDateTime;
            }
        }

        NM defaultDurationQuantity;

        public NM TestServiceDefaultDurationQuantity_08
        {
            get
            {
                // The duration count at 8 is an NM and its units at 9 are a CWE. For example, a
                // reader wanting both calls TestServiceDefaultDurationQuantity_08 and
                // TestServiceDefaultDurationUnits_09, which creates two cached nodes.
                return (defaultDurationQuantity == null) ? (defaultDurationQuantity = new NM
                {
                    Index = 8,
                    Segment = Segment
                }) : defaultDurationQuantity;
            }
        }

        CWE defaultDurationUnits;

        public CWE TestServiceDefaultDurationUnits_09
        {
            get
            {
                return (defaultDurationUnits == null) ? (defaultDurationUnits = new CWE
                {
                    Index = 9,
                    Segment = Segment
                }) : defaultDurationUnits;
            }
        }

        IS defaultFrequency;

        public IS TestServiceDefaultFrequency_10
        {
            get
            {
                return (defaultFrequency == null) ? (defaultFrequency = new IS
                {
                    Index = 10,
                    Segment = Segment
                }) : defaultFrequency;
            }
        }

        ID consentIndicator;

        public ID ConsentIndicator_11
        {
            get
            {
                // Positions 11 to 18 form the consent group: an ID indicator, a CWE identifier, a
                // DTM start and end, then quantity and units pairs at 15 and 16 and at 17 and 18.
                return (consentIndicator == null) ? (consentIndicator = new ID
                {
                    Index = 11,
                    Segment = Segment
                }) : consentIndicator;
            }
        }

        CWE consentIdentifier;

        public CWE ConsentIdentifier_12
        {
            get
            {
                return (consentIdentifier == null) ? (consentIdentifier = new CWE
                {
                    Index = 12,
                    Segment = Segment
                }) : consentIdentifier;
            }
        }

        DTM consentEffectiveStartDateTime;

        public DTM ConsentEffectiveStartDateTime_13
        {
            get
            {
                return (consentEffectiveStartDateTime == null) ? (consentEffectiveStartDateTime = new DTM
                {
                    Index = 13,
                    Segment = Segment
                }) : consentEffectiveStartDateTime;
            }
        }

        DTM consentEffectiveEndDateTime;

        public DTM ConsentEffectiveEndDateTime_14
        {
            get
            {
                return (consentEffectiveEndDateTime == null) ? (consentEffectiveEndDateTime = new DTM
                {
                    Index = 14,
                    Segment = Segment
                }) : consentEffectiveEndDateTime;
            }
        }

        NM consentIntervalQuantity;

        public NM ConsentIntervalQuantity_15
        {
            get
            {
                // As with 8 and 9, this interval quantity and its units at 16 are independent
                // nodes cached in separate fields.
                return (consentIntervalQuantity == null) ? (consentIntervalQuantity = new NM
                {
                    Index = 15,
                    Segment = Segment
                }) : consentIntervalQuantity;
            }
        }

        CWE consentIntervalUnits;

        public CWE ConsentIntervalUnits_16
        {
            get
            {
                return (consentIntervalUnits == null) ? (consentIntervalUnits = new CWE
                {
                    Index = 16,
                    Segment = Segment
                }) : consentIntervalUnits;
            }
        }

        NM consentWaitingPeriodQuantity;

        public NM ConsentWaitingPeriodQuantity_17
        {
            get
            {
                return (consentWaitingPeriodQuantity == null) ? (consentWaitingPeriodQuantity = new NM
                {
                    Index = 17,
                    Segment = Segment
                }) : consentWaitingPeriodQuantity;
            }
        }

        CWE consentWaitingPeriodUnits;

        public CWE ConsentWaitingPeriodUnits_18
        {
            get
            {
                return (consentWaitingPeriodUnits == null) ? (consentWaitingPeriodUnits = new CWE
                {
                    Index = 18,
                    Segment = Segment
                }) : consentWaitingPeriodUnits;
            }
        }

        DTM effectiveDateTimeOfChange;

        public DTM EffectiveDateTimeOfChange_19
        {
            get
            {
                // Position 19 has its own DTM node, distinct from the test and consent dates at 6,
                // 7, 13 and 14.
                return (effectiveDateTimeOfChange == null) ? (effectiveDateTimeOfChange = new DTM
                {
                    Index = 19,
                    Segment = Segment
                }) : effectiveDateTimeOfChange;
            }
        }

        XCN enteredBy;

        public XCN EnteredBy_20
        {
            get
            {
                // Position 20 is a single XCN node, not a list like the PL entries at 21 that
                // follow.
                return (enteredBy == null) ? (enteredBy = new XCN
                {
                    Index = 20,
                    Segment = Segment
                }) : enteredBy;
            }
        }

        FieldNodeList<PL> orderableAtLocation;

        public FieldNodeList<PL> Orderable_AtLocation_21
        {
            get
            {
                // The location entries at 21 form a FieldNodeList<PL> created with Segment and 21
                // on first read.
                return (orderableAtLocation == null) ? (orderableAtLocation = new FieldNodeList<PL>(Segment, 21)) : orderableAtLocation;
            }
        }

        IS formularyStatus;

        public IS FormularyStatus_22
        {
            get
            {
                // Positions 10 and 22 are the only IS nodes in this class, and both follow the
                // same create-once pattern.
                return (formularyStatus == null) ? (formularyStatus = new IS
                {
                    Index = 22,
                    Segment = Segment
                }) : formularyStatus;
            }
        }

        ID specialOrderIndicator;

        public ID SpecialOrderIndicator_23
        {
            get
            {
                return (specialOrderIndicator == null) ? (specialOrderIndicator = new ID
                {
                    Index = 23,
                    Segment = Segment
                }) : specialOrderIndicator;
            }
        }

        FieldNodeList<CWE> primaryKeyValue;

        public FieldNodeList<CWE> PrimaryKeyValue_CDM_24
        {
            get
            {
                // Position 24 is the last one mapped, and its list is created once with Segment
                // and 24. Because no property sets the backing field, the same list is returned
                // for the life of this OM7 object.
                return (primaryKeyValue == null) ? (primaryKeyValue = new FieldNodeList<CWE>(Segment, 24)) : primaryKeyValue;
            }
        }
    }
}
