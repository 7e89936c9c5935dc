
/*
 * Gives cached, lazily created access to the seven fields of the segment coded "RCP". Each
 * property passes its 1-based position and the inherited Segment to the field object it creates on
 * the first read. Fields 6 and 7 are repeating lists.
 */
namespace ZensaLor.Core.Hl7
{
    public class RCP : BaseSegment
    {

        private ID queryPriority;
        private CQ quantityLimitedRequest;
        private CNE responseModality;
        private DTM executionAndDeliveryTime;
        private ID modifyIndicator;
        private FieldNodeList<SRT> sortByField;
        private FieldNodeList<ID> segmentGroupInclusion;

        public RCP() : base("RCP")
        {
        }

        public ID QueryPriority_01 => queryPriority ?? (queryPriority = new ID { Position = 1, Segment = Segment });
        public CQ QuantityLimitedRequest_02 => quantityLimitedRequest ?? (quantityLimitedRequest = new CQ { Position = 2, Segment = Segment });
        public CNE ResponseModality_03 => responseModality ?? (responseModality = new CNE { Position = 3, Segment = Segment });
        public DTM ExecutionAndDeliveryTime_04 => executionAndDeliveryTime ?? (executionAndDeliveryTime = new DTM { Position = 4, Segment = Segment });
        public ID ModifyIndicator_05 => modifyIndicator ?? (modifyIndicator = new ID { Position = 5, Segment = Segment });
        /// <summary>
        /// The property name carries an extra underscore (Sort_ByField_06), but the position passed
        /// is 6, the same as its suffix.
        /// </summary>
        public FieldNodeList<SRT> Sort_ByField_06 => sortByField ?? (sortByField = new FieldNodeList<SRT>(Segment, 6));
        public FieldNodeList<ID> SegmentGroupInclusion_07 => segmentGroupInclusion ?? (segmentGroupInclusion = new FieldNodeList<ID>(Segment, 7));
    }
}
