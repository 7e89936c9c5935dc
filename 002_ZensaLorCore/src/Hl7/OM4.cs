/*
 * Maps the fourteen positions of an "OM4" segment onto typed properties, each built on first read
 * and then cached in its backing field. Every single-node getter sets Index to its position and
 * Segment to the inherited value. The one repeating position, 13, is wrapped in a FieldNodeList
 * constructed with that position. Properties have no setters, so callers change data through the
 * returned objects rather than by replacing them, and nothing here resets a backing field to null.
 */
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
                // Position 1 follows the same sequence-number pattern as the other OM classes,
                // each of which builds an NM with Index 1.
                return (sequenceNumber == null) ? (sequenceNumber = new NM
                {
                    Index = 1,
                    Segment = Segment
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
                    Index = 2,
                    Segment = Segment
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
                    Index = 3,
                    Segment = Segment
                }) : containerDescription;
            }
        }

        NM containerVolume;

        public NM ContainerVolume_04
        {
            get
            {
                // The volume at 4 and its units at 5 are separate nodes, an NM and a CWE, so
                // getting a volume together with its units takes two property reads.
                return (containerVolume == null) ? (containerVolume = new NM
                {
                    Index = 4,
                    Segment = Segment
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
                    Index = 5,
                    Segment = Segment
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
                    Index = 6,
                    Segment = Segment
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
                    Index = 7,
                    Segment = Segment
                }) : additive;
            }
        }

        TX preparation;

        public TX Preparation_08
        {
            get
            {
                // The TX positions 3, 8, 9 and 12 each have their own cached node, so reading one
                // does not create the others.
                return (preparation == null) ? (preparation = new TX
                {
                    Index = 8,
                    Segment = Segment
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
                    Index = 9,
                    Segment = Segment
                }) : specialHandlingRequirements;
            }
        }

        CQ normalCollectionVolume;

        public CQ NormalCollectionVolume_10
        {
            get
            {
                // Positions 10, 11 and 14 use CQ, whereas the container volume at 4 uses a bare
                // NM.
                return (normalCollectionVolume == null) ? (normalCollectionVolume = new CQ
                {
                    Index = 10,
                    Segment = Segment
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
                    Index = 11,
                    Segment = Segment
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
                    Index = 12,
                    Segment = Segment
                }) : specimenRequirements;
            }
        }

        FieldNodeList<ID> specimenPriorities;

        public FieldNodeList<ID> SpecimenPriorities_13
        {
            get
            {
                // Position 13 is the only one in this segment served by a list; for example,
                // reading SpecimenPriorities_13 twice returns a single FieldNodeList built with
                // Segment and 13.
                return (specimenPriorities == null) ? (specimenPriorities = new FieldNodeList<ID>(Segment, 13)) : specimenPriorities;
            }
        }

        CQ specimenRetentionTime;

        public CQ SpecimenRetentionTime_14
        {
            get
            {
                // Index 14 is the highest position mapped here, and as in every other accessor,
                // the property suffix and Index must stay equal.
                return (specimenRetentionTime == null) ? (specimenRetentionTime = new CQ
                {
                    Index = 14,
                    Segment = Segment
                }) : specimenRetentionTime;
            }
        }
    }
}
