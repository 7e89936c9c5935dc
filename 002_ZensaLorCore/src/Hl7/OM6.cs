/*
 * Wraps the two positions of an "OM6" segment, an NM at 1 and a TX at 2, in lazily created, cached
 * accessors bound to the inherited Segment.
 */
namespace ZensaLor.Core.Hl7
{
    public class OM6 : BaseSegment
    {
        public OM6() : base("OM6")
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

        TX derivationRule;

        public TX DerivationRule_02
        {
            get
            {
                // The TX is created once with Index 2 and reused on every later read.
                return (derivationRule == null) ? (derivationRule = new TX
                {
                    Index = 2,
                    Segment = Segment
                }) : derivationRule;
            }
        }
    }
}
