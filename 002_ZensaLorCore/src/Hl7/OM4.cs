namespace ZensaLor.Core.Hl7
{
    public class OM4 : BaseSegment
    {
        public OM4() : base("OM4")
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

        ID derivedSpecimen;

        public ID DerivedSpecimen_02
        {
            get
            {
                return (derivedSpecimen == null) ? (derivedSpecimen = new ID
                {
                    gdc = 2,
                    gde = Segment
                }) : derivedSpecimen;
            }
        }

        TX containerDescription;

        public TX ContainerDescription_03
        {
            get
            {
                return (containerDescription == null) ? (containerDescription = new TX
                {
                    gdc = 3,
                    gde = Segment
                }) : containerDescription;
            }
        }

        NM containerVolume;

        public NM ContainerVolume_04
        {
            get
            {
                return (containerVolume == null) ? (containerVolume = new NM
                {
                    gdc = 4,
                    gde = Segment
                }) : containerVolume;
            }
        }

        CWE containerUnits;

        public CWE ContainerUnits_05
        {
            get
            {
                return (containerUnits == null) ? (containerUnits = new CWE
                {
                    gdc = 5,
                    gde = Segment
                }) : containerUnits;
            }
        }

        CWE specimen;

        public CWE Specimen_06
        {
            get
            {
                return (specimen == null) ? (specimen = new CWE
                {
                    gdc = 6,
                    gde = Segment
                }) : specimen;
            }
        }

        CWE additive;

        public CWE Additive_07
        {
            get
            {
                return (additive == null) ? (additive = new CWE
                {
                    gdc = 7,
                    gde = Segment
                }) : additive;
            }
        }

        TX preparation;

        public TX Preparation_08
        {
            get
            {
                return (preparation == null) ? (preparation = new TX
                {
                    gdc = 8,
                    gde = Segment
                }) : preparation;
            }
        }

        TX specialHandlingRequirements;

        public TX SpecialHandlingRequirements_09
        {
            get
            {
                return (specialHandlingRequirements == null) ? (specialHandlingRequirements = new TX
                {
                    gdc = 9,
                    gde = Segment
                }) : specialHandlingRequirements;
            }
        }

        CQ normalCollectionVolume;

        public CQ NormalCollectionVolume_10
        {
            get
            {
                return (normalCollectionVolume == null) ? (normalCollectionVolume = new CQ
                {
                    gdc = 10,
                    gde = Segment
                }) : normalCollectionVolume;
            }
        }

        CQ minimumCollectionVolume;

        public CQ MinimumCollectionVolume_11
        {
            get
            {
                return (minimumCollectionVolume == null) ? (minimumCollectionVolume = new CQ
                {
                    gdc = 11,
                    gde = Segment
                }) : minimumCollectionVolume;
            }
        }

        TX specimenRequirements;

        public TX SpecimenRequirements_12
        {
            get
            {
                return (specimenRequirements == null) ? (specimenRequirements = new TX
                {
                    gdc = 12,
                    gde = Segment
                }) : specimenRequirements;
            }
        }

        FieldNodeList<ID> specimenPriorities;

        public FieldNodeList<ID> SpecimenPriorities_13
        {
            get
            {
                return (specimenPriorities == null) ? (specimenPriorities = new FieldNodeList<ID>(Segment, 13)) : specimenPriorities;
            }
        }

        CQ specimenRetentionTime;

        public CQ SpecimenRetentionTime_14
        {
            get
            {
                return (specimenRetentionTime == null) ? (specimenRetentionTime = new CQ
                {
                    gdc = 14,
                    gde = Segment
                }) : specimenRetentionTime;
            }
        }
    }
}
