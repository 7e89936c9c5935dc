namespace ZensaLor.Core.Hl7
{
    public class OM7 : BaseSegment
    {
        public OM7() : base("OM7")
        {

        }

        NM sequenceNumber;

        public NM SequenceNumber_TestObservationMasterFile_01
        {
            get
            {
                return (sequenceNumber == null) ? (sequenceNumber = new NM
                {
                    gdc = 1,
                    gde = Segment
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
                    gdc = 2,
                    gde = Segment
                }) : universalServiceIdentifier;
            }
        }

        FieldNodeList<CWE> categoryIdentifier;

        public FieldNodeList<CWE> CategoryIdentifier_03
        {
            get
            {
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
                    gdc = 4,
                    gde = Segment
                }) : categoryDescription;
            }
        }

        FieldNodeList<ST> categorySynonym;

        public FieldNodeList<ST> CategorySynonym_05
        {
            get
            {
                return (categorySynonym == null) ? (categorySynonym = new FieldNodeList<ST>(Segment, 5)) : categorySynonym;
            }
        }

        DTM effectiveStartDateTime;

        public DTM EffectiveTestServiceStartDateTime_06
        {
            get
            {
                return (effectiveStartDateTime == null) ? (effectiveStartDateTime = new DTM
                {
                    gdc = 6,
                    gde = Segment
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
                    gdc = 7,
                    gde = Segment
                }) : effectiveEndDateTime;
            }
        }

        NM defaultDurationQuantity;

        public NM TestServiceDefaultDurationQuantity_08
        {
            get
            {
                return (defaultDurationQuantity == null) ? (defaultDurationQuantity = new NM
                {
                    gdc = 8,
                    gde = Segment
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
                    gdc = 9,
                    gde = Segment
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
                    gdc = 10,
                    gde = Segment
                }) : defaultFrequency;
            }
        }

        ID consentIndicator;

        public ID ConsentIndicator_11
        {
            get
            {
                return (consentIndicator == null) ? (consentIndicator = new ID
                {
                    gdc = 11,
                    gde = Segment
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
                    gdc = 12,
                    gde = Segment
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
                    gdc = 13,
                    gde = Segment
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
                    gdc = 14,
                    gde = Segment
                }) : consentEffectiveEndDateTime;
            }
        }

        NM consentIntervalQuantity;

        public NM ConsentIntervalQuantity_15
        {
            get
            {
                return (consentIntervalQuantity == null) ? (consentIntervalQuantity = new NM
                {
                    gdc = 15,
                    gde = Segment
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
                    gdc = 16,
                    gde = Segment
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
                    gdc = 17,
                    gde = Segment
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
                    gdc = 18,
                    gde = Segment
                }) : consentWaitingPeriodUnits;
            }
        }

        DTM effectiveDateTimeOfChange;

        public DTM EffectiveDateTimeOfChange_19
        {
            get
            {
                return (effectiveDateTimeOfChange == null) ? (effectiveDateTimeOfChange = new DTM
                {
                    gdc = 19,
                    gde = Segment
                }) : effectiveDateTimeOfChange;
            }
        }

        XCN enteredBy;

        public XCN EnteredBy_20
        {
            get
            {
                return (enteredBy == null) ? (enteredBy = new XCN
                {
                    gdc = 20,
                    gde = Segment
                }) : enteredBy;
            }
        }

        FieldNodeList<PL> orderableAtLocation;

        public FieldNodeList<PL> Orderable_AtLocation_21
        {
            get
            {
                return (orderableAtLocation == null) ? (orderableAtLocation = new FieldNodeList<PL>(Segment, 21)) : orderableAtLocation;
            }
        }

        IS formularyStatus;

        public IS FormularyStatus_22
        {
            get
            {
                return (formularyStatus == null) ? (formularyStatus = new IS
                {
                    gdc = 22,
                    gde = Segment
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
                    gdc = 23,
                    gde = Segment
                }) : specialOrderIndicator;
            }
        }

        FieldNodeList<CWE> primaryKeyValue;

        public FieldNodeList<CWE> PrimaryKeyValue_CDM_24
        {
            get
            {
                return (primaryKeyValue == null) ? (primaryKeyValue = new FieldNodeList<CWE>(Segment, 24)) : primaryKeyValue;
            }
        }
    }
}
