using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class QRD : BaseSegment
    {

        private Hl7.DataType.DTM queryDateTime;
        private Hl7.DataType.ID queryFormatCode;
        private Hl7.DataType.ID queryPriority;
        private Hl7.DataType.ST queryId;
        private Hl7.DataType.ID deferredResponseType;
        private Hl7.DataType.DTM deferredResponseDateTime;
        private Hl7.DataType.CQ quantityLimitedRequest;
        private FieldNodeList<Hl7.DataType.XCN> whoSubjectFilter;
        private FieldNodeList<Hl7.DataType.CWE> whatSubjectFilter;
        private FieldNodeList<Hl7.DataType.CWE> whatDepartmentDataCode;
        private FieldNodeList<Hl7.DataType.VR> whatDataCodeValueQual;
        private Hl7.DataType.ID queryResultsLevel;

        public QRD() : base(Hl7.DataType.Hl7Strings.Qrd)
        {
        }

        public Hl7.DataType.DTM QueryDateTime_01 => queryDateTime ?? (queryDateTime = new Hl7.DataType.DTM { Position = 1, Segment = Segment });
        public Hl7.DataType.ID QueryFormatCode_02 => queryFormatCode ?? (queryFormatCode = new Hl7.DataType.ID { Position = 2, Segment = Segment });
        public Hl7.DataType.ID QueryPriority_03 => queryPriority ?? (queryPriority = new Hl7.DataType.ID { Position = 3, Segment = Segment });
        public Hl7.DataType.ST QueryID_04 => queryId ?? (queryId = new Hl7.DataType.ST { Position = 4, Segment = Segment });
        public Hl7.DataType.ID DeferredResponseType_05 => deferredResponseType ?? (deferredResponseType = new Hl7.DataType.ID { Position = 5, Segment = Segment });
        public Hl7.DataType.DTM DeferredResponseDateTime_06 => deferredResponseDateTime ?? (deferredResponseDateTime = new Hl7.DataType.DTM { Position = 6, Segment = Segment });
        public Hl7.DataType.CQ QuantityLimitedRequest_07 => quantityLimitedRequest ?? (quantityLimitedRequest = new Hl7.DataType.CQ { Position = 7, Segment = Segment });
        public FieldNodeList<Hl7.DataType.XCN> WhoSubjectFilter_08 => whoSubjectFilter ?? (whoSubjectFilter = new FieldNodeList<Hl7.DataType.XCN>(Segment, 8));
        public FieldNodeList<Hl7.DataType.CWE> WhatSubjectFilter_09 => whatSubjectFilter ?? (whatSubjectFilter = new FieldNodeList<Hl7.DataType.CWE>(Segment, 9));
        public FieldNodeList<Hl7.DataType.CWE> WhatDepartmentDataCode_10 => whatDepartmentDataCode ?? (whatDepartmentDataCode = new FieldNodeList<Hl7.DataType.CWE>(Segment, 10));
        public FieldNodeList<Hl7.DataType.VR> WhatDataCodeValueQual_11 => whatDataCodeValueQual ?? (whatDataCodeValueQual = new FieldNodeList<Hl7.DataType.VR>(Segment, 11));
        public Hl7.DataType.ID QueryResultsLevel_12 => queryResultsLevel ?? (queryResultsLevel = new Hl7.DataType.ID { Position = 12, Segment = Segment });
    }
}
