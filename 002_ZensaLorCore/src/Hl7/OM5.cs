/*
 * Offers typed access to positions 1 to 3 of an "OM5" segment: a sequence number, a
 * FieldNodeList<CWE> at position 2, and a single ST at position 3, each created on first read and
 * then cached.
 */
namespace ZensaLor.Core.Hl7
{
    public class OM5 : BaseSegment
    {
        public OM5() : base("OM5")
        {

        }

        NM sequenceNumber;

        public NM SequenceNumber_TestObservationMasterFile_01
        {
            get
            {
                return (sequenceNumber == null) ? (sequenceNumber = new NM
                {
                    Index = 1,
                    Segment = Segment
                }) : sequenceNumber;
            }
        }

        FieldNodeList<CWE> includedTestObservations;

        public FieldNodeList<CWE> TestObservationsIncludedWithinAnOrderedTestBattery_02
        {
            get
            {
                // The list is bound to Segment and position 2 once, and later reads return the
                // same FieldNodeList.
                return (includedTestObservations == null) ? (includedTestObservations = new FieldNodeList<CWE>(Segment, 2)) : includedTestObservations;
            }
        }

        ST observationIDSuffixes;

        public ST ObservationIDSuffixes_03
        {
            get
            {
                return (observationIDSuffixes == null) ? (observationIDSuffixes = new ST
                {
                    Index = 3,
                    Segment = Segment
                }) : observationIDSuffixes;
            }
        }
    }
}
