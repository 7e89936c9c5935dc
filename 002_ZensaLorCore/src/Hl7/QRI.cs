using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class QRI : BaseSegment
    {

        private Hl7.DataType.NM candidateConfidence;
        private FieldNodeList<Hl7.DataType.IS> matchReasonCode;
        private Hl7.DataType.CWE algorithmDescriptor;

        public QRI() : base(Hl7.DataType.Hl7Strings.Qri)
        {
        }

        public Hl7.DataType.NM CandidateConfidence_01 => candidateConfidence ?? (candidateConfidence = new Hl7.DataType.NM { Position = 1, Segment = Segment });
        public FieldNodeList<Hl7.DataType.IS> MatchReasonCode_02 => matchReasonCode ?? (matchReasonCode = new FieldNodeList<Hl7.DataType.IS>(Segment, 2));
        public Hl7.DataType.CWE AlgorithmDescriptor_03 => algorithmDescriptor ?? (algorithmDescriptor = new Hl7.DataType.CWE { Position = 3, Segment = Segment });
    }
}
