
/*
 * Maps the three fields of the segment coded "QRI" to properties. Each property creates its field
 * object on first access, caches it, and sets its position (1 to 3) and Segment. Only field 2
 * repeats, through FieldNodeList.
 */
namespace ZensaLor.Core.Hl7
{
    public class QRI : BaseSegment
    {

        private NM candidateConfidence;
        private FieldNodeList<IS> matchReasonCode;
        private CWE algorithmDescriptor;

        public QRI() : base("QRI")
        {
        }

        public NM CandidateConfidence_01 => candidateConfidence ?? (candidateConfidence = new NM { Position = 1, Segment = Segment });
        public FieldNodeList<IS> MatchReasonCode_02 => matchReasonCode ?? (matchReasonCode = new FieldNodeList<IS>(Segment, 2));
        public CWE AlgorithmDescriptor_03 => algorithmDescriptor ?? (algorithmDescriptor = new CWE { Position = 3, Segment = Segment });
    }
}
