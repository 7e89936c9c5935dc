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
                    gdc = 1,
                    gde = Segment
                }) : sequenceNumber;
            }
        }

        TX derivationRule;

        public TX DerivationRule_02
        {
            get
            {
                return (derivationRule == null) ? (derivationRule = new TX
                {
                    gdc = 2,
                    gde = Segment
                }) : derivationRule;
            }
        }
    }
}
