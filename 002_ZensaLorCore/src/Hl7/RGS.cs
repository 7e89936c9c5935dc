
/*
 * Exposes the RGS segment's first three fields as properties. Each one builds its typed object on
 * first read, with its position as ExpectNext and the inherited Segment as SegmentManager, and
 * then caches it in its backing field.
 */
namespace ZensaLor.Core.Hl7
{
    public class RGS : BaseSegment
    {
        public RGS() : base("RGS")
        { }

        private SI setIdRgs;
        /// <summary>
        /// set id
        /// </summary>
        public SI SetID_RGS_01 => setIdRgs ?? (setIdRgs = new SI { ExpectNext = 1, SegmentManager = Segment });
        private ID segmentActionCode;
        public ID SegmentActionCode_02 => segmentActionCode ?? (segmentActionCode = new ID { ExpectNext = 2, SegmentManager = Segment });
        private CWE resourceGroupId;
        public CWE ResourceGroupID_03 => resourceGroupId ?? (resourceGroupId = new CWE { ExpectNext = 3, SegmentManager = Segment });
    }
}
