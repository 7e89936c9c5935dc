using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class QRF : BaseSegment
    {

        private FieldNodeList<Hl7.DataType.ST> whereSubjectFilter;
        private Hl7.DataType.DTM whenDataStartDateTime;
        private Hl7.DataType.DTM whenDataEndDateTime;
        private FieldNodeList<Hl7.DataType.ST> whatUserQualifier;
        private FieldNodeList<Hl7.DataType.ST> otherQrySubjectFilter;
        private FieldNodeList<Hl7.DataType.ID> whichDateTimeQualifier;
        private FieldNodeList<Hl7.DataType.ID> whichDateTimeStatusQualifier;
        private FieldNodeList<Hl7.DataType.ID> dateTimeSelectionQualifier;
        private Hl7.DataType.TQ whenQuantityTimingQualifier;
        private Hl7.DataType.NM searchConfidenceThreshold;

        public QRF() : base(Hl7.DataType.Hl7Strings.Qrf)
        {
        }

        public FieldNodeList<Hl7.DataType.ST> WhereSubjectFilter_01 => whereSubjectFilter ?? (whereSubjectFilter = new FieldNodeList<Hl7.DataType.ST>(Segment, 1));
        public Hl7.DataType.DTM WhenDataStartDateTime_02 => whenDataStartDateTime ?? (whenDataStartDateTime = new Hl7.DataType.DTM { Position = 2, Segment = Segment });
        public Hl7.DataType.DTM WhenDataEndDateTime_03 => whenDataEndDateTime ?? (whenDataEndDateTime = new Hl7.DataType.DTM { Position = 3, Segment = Segment });
        public FieldNodeList<Hl7.DataType.ST> WhatUserQualifier_04 => whatUserQualifier ?? (whatUserQualifier = new FieldNodeList<Hl7.DataType.ST>(Segment, 4));
        public FieldNodeList<Hl7.DataType.ST> OtherQRYSubjectFilter_05 => otherQrySubjectFilter ?? (otherQrySubjectFilter = new FieldNodeList<Hl7.DataType.ST>(Segment, 5));
        public FieldNodeList<Hl7.DataType.ID> WhichDateTimeQualifier_06 => whichDateTimeQualifier ?? (whichDateTimeQualifier = new FieldNodeList<Hl7.DataType.ID>(Segment, 6));
        public FieldNodeList<Hl7.DataType.ID> WhichDateTimeStatusQualifier_07 => whichDateTimeStatusQualifier ?? (whichDateTimeStatusQualifier = new FieldNodeList<Hl7.DataType.ID>(Segment, 7));
        public FieldNodeList<Hl7.DataType.ID> DateTimeSelectionQualifier_08 => dateTimeSelectionQualifier ?? (dateTimeSelectionQualifier = new FieldNodeList<Hl7.DataType.ID>(Segment, 8));
        public Hl7.DataType.TQ WhenQuantityTimingQualifier_09 => whenQuantityTimingQualifier ?? (whenQuantityTimingQualifier = new Hl7.DataType.TQ { Position = 9, Segment = Segment });
        public Hl7.DataType.NM SearchConfidenceThreshold_10 => searchConfidenceThreshold ?? (searchConfidenceThreshold = new Hl7.DataType.NM { Position = 10, Segment = Segment });
    }
}
