
/*
 * Exposes the ten fields of the segment coded "QRF" as lazily created, cached properties, in the
 * same way as the other segment classes. Single fields are built with Position and Segment
 * initializers. Repeating fields (1 and 4 to 8) go through FieldNodeList, each given the inherited
 * Segment and its position.
 */
namespace ZensaLor.Core.Hl7
{
    public class QRF : BaseSegment
    {

        private FieldNodeList<ST> whereSubjectFilter;
        private DTM whenDataStartDateTime;
        private DTM whenDataEndDateTime;
        private FieldNodeList<ST> whatUserQualifier;
        private FieldNodeList<ST> otherQrySubjectFilter;
        private FieldNodeList<ID> whichDateTimeQualifier;
        private FieldNodeList<ID> whichDateTimeStatusQualifier;
        private FieldNodeList<ID> dateTimeSelectionQualifier;
        private TQ whenQuantityTimingQualifier;
        private NM searchConfidenceThreshold;

        public QRF() : base("QRF")
        {
        }

        /// <summary>
        /// The list is created once and cached. Callers who keep the returned reference and callers
        /// who read the property again work on the same FieldNodeList.
        /// </summary>
        public FieldNodeList<ST> WhereSubjectFilter_01 => whereSubjectFilter ?? (whereSubjectFilter = new FieldNodeList<ST>(Segment, 1));
        public DTM WhenDataStartDateTime_02 => whenDataStartDateTime ?? (whenDataStartDateTime = new DTM { Position = 2, Segment = Segment });
        public DTM WhenDataEndDateTime_03 => whenDataEndDateTime ?? (whenDataEndDateTime = new DTM { Position = 3, Segment = Segment });
        public FieldNodeList<ST> WhatUserQualifier_04 => whatUserQualifier ?? (whatUserQualifier = new FieldNodeList<ST>(Segment, 4));
        public FieldNodeList<ST> OtherQRYSubjectFilter_05 => otherQrySubjectFilter ?? (otherQrySubjectFilter = new FieldNodeList<ST>(Segment, 5));
        public FieldNodeList<ID> WhichDateTimeQualifier_06 => whichDateTimeQualifier ?? (whichDateTimeQualifier = new FieldNodeList<ID>(Segment, 6));
        public FieldNodeList<ID> WhichDateTimeStatusQualifier_07 => whichDateTimeStatusQualifier ?? (whichDateTimeStatusQualifier = new FieldNodeList<ID>(Segment, 7));
        public FieldNodeList<ID> DateTimeSelectionQualifier_08 => dateTimeSelectionQualifier ?? (dateTimeSelectionQualifier = new FieldNodeList<ID>(Segment, 8));
        /// <summary>
        /// A TQ field at position 9. Like the others, it copies the value of Segment at the moment
        /// of first access.
        /// </summary>
        public TQ WhenQuantityTimingQualifier_09 => whenQuantityTimingQualifier ?? (whenQuantityTimingQualifier = new TQ { Position = 9, Segment = Segment });
        public NM SearchConfidenceThreshold_10 => searchConfidenceThreshold ?? (searchConfidenceThreshold = new NM { Position = 10, Segment = Segment });
    }
}
