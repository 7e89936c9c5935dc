using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class RCP : BaseSegment
    {

        private Hl7.DataType.ID queryPriority;
        private Hl7.DataType.CQ quantityLimitedRequest;
        private Hl7.DataType.CNE responseModality;
        private Hl7.DataType.DTM executionAndDeliveryTime;
        private Hl7.DataType.ID modifyIndicator;
        private FieldNodeList<Hl7.DataType.SRT> sortByField;
        private FieldNodeList<Hl7.DataType.ID> segmentGroupInclusion;

        public RCP() : base(Hl7.DataType.Hl7Strings.Rcp)
        {
        }

        public Hl7.DataType.ID QueryPriority_01 => queryPriority ?? (queryPriority = new Hl7.DataType.ID { Position = 1, Segment = Segment });
        public Hl7.DataType.CQ QuantityLimitedRequest_02 => quantityLimitedRequest ?? (quantityLimitedRequest = new Hl7.DataType.CQ { Position = 2, Segment = Segment });
        public Hl7.DataType.CNE ResponseModality_03 => responseModality ?? (responseModality = new Hl7.DataType.CNE { Position = 3, Segment = Segment });
        public Hl7.DataType.DTM ExecutionAndDeliveryTime_04 => executionAndDeliveryTime ?? (executionAndDeliveryTime = new Hl7.DataType.DTM { Position = 4, Segment = Segment });
        public Hl7.DataType.ID ModifyIndicator_05 => modifyIndicator ?? (modifyIndicator = new Hl7.DataType.ID { Position = 5, Segment = Segment });
        public FieldNodeList<Hl7.DataType.SRT> Sort_ByField_06 => sortByField ?? (sortByField = new FieldNodeList<Hl7.DataType.SRT>(Segment, 6));
        public FieldNodeList<Hl7.DataType.ID> SegmentGroupInclusion_07 => segmentGroupInclusion ?? (segmentGroupInclusion = new FieldNodeList<Hl7.DataType.ID>(Segment, 7));
    }
}
