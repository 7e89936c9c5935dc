
/*
 * Gives typed access to the twelve fields of the segment whose code "QRD" is handed to
 * BaseSegment. Each property builds its field object on the first read, sets its 1-based Position
 * and the inherited Segment value, and caches it in the matching private field. Fields 8 to 11 are
 * wrapped in FieldNodeList so they can hold repetitions.
 */
namespace ZensaLor.Core.Hl7
{
    public class QRD : BaseSegment
    {

        private DTM queryDateTime;
        private ID queryFormatCode;
        private ID queryPriority;
        private ST queryId;
        private ID deferredResponseType;
        private DTM deferredResponseDateTime;
        private CQ quantityLimitedRequest;
        private FieldNodeList<XCN> whoSubjectFilter;
        private FieldNodeList<CWE> whatSubjectFilter;
        private FieldNodeList<CWE> whatDepartmentDataCode;
        private FieldNodeList<VR> whatDataCodeValueQual;
        private ID queryResultsLevel;

        /// <summary>
        /// Only the segment code goes to the base class. No field object is made here, so a QRD
        /// that is never read allocates nothing beyond the base.
        /// </summary>
        public QRD() : base("QRD")
        {
        }

        /// <summary>
        /// The assignment inside ?? runs only while the backing field is null. For example, the
        /// first read of QueryDateTime_01 creates a DTM with Position 1, and every later read
        /// returns that same instance.
        /// </summary>
        public DTM QueryDateTime_01 => queryDateTime ?? (queryDateTime = new DTM { Position = 1, Segment = Segment });
        public ID QueryFormatCode_02 => queryFormatCode ?? (queryFormatCode = new ID { Position = 2, Segment = Segment });
        public ID QueryPriority_03 => queryPriority ?? (queryPriority = new ID { Position = 3, Segment = Segment });
        public ST QueryID_04 => queryId ?? (queryId = new ST { Position = 4, Segment = Segment });
        public ID DeferredResponseType_05 => deferredResponseType ?? (deferredResponseType = new ID { Position = 5, Segment = Segment });
        public DTM DeferredResponseDateTime_06 => deferredResponseDateTime ?? (deferredResponseDateTime = new DTM { Position = 6, Segment = Segment });
        public CQ QuantityLimitedRequest_07 => quantityLimitedRequest ?? (quantityLimitedRequest = new CQ { Position = 7, Segment = Segment });
        /// <summary>
        /// Repeating fields get the segment and position through the FieldNodeList constructor
        /// rather than an initializer; the 8 here matches the _08 suffix.
        /// </summary>
        public FieldNodeList<XCN> WhoSubjectFilter_08 => whoSubjectFilter ?? (whoSubjectFilter = new FieldNodeList<XCN>(Segment, 8));
        public FieldNodeList<CWE> WhatSubjectFilter_09 => whatSubjectFilter ?? (whatSubjectFilter = new FieldNodeList<CWE>(Segment, 9));
        public FieldNodeList<CWE> WhatDepartmentDataCode_10 => whatDepartmentDataCode ?? (whatDepartmentDataCode = new FieldNodeList<CWE>(Segment, 10));
        public FieldNodeList<VR> WhatDataCodeValueQual_11 => whatDataCodeValueQual ?? (whatDataCodeValueQual = new FieldNodeList<VR>(Segment, 11));
        public ID QueryResultsLevel_12 => queryResultsLevel ?? (queryResultsLevel = new ID { Position = 12, Segment = Segment });
    }
}
