using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class RF1 : BaseSegment
    {

        private Hl7.DataType.CWE referralStatus;
        private Hl7.DataType.CWE referralPriority;
        private Hl7.DataType.CWE referralType;
        private FieldNodeList<Hl7.DataType.CWE> referralDisposition;
        private Hl7.DataType.CWE referralCategory;
        private Hl7.DataType.EI originatingReferralIdentifier;
        private Hl7.DataType.DTM effectiveDate;
        private Hl7.DataType.DTM expirationDate;
        private Hl7.DataType.DTM processDate;
        private FieldNodeList<Hl7.DataType.CWE> referralReason;
        private FieldNodeList<Hl7.DataType.EI> externalReferralIdentifier;
        private Hl7.DataType.CWE referralDocumentationCompletionStatus;

        public RF1() : base(Hl7.DataType.Hl7Strings.Rf1)
        {
        }

        public Hl7.DataType.CWE ReferralStatus_01 => referralStatus ?? (referralStatus = new Hl7.DataType.CWE { Position = 1, Segment = Segment });
        public Hl7.DataType.CWE ReferralPriority_02 => referralPriority ?? (referralPriority = new Hl7.DataType.CWE { Position = 2, Segment = Segment });
        public Hl7.DataType.CWE ReferralType_03 => referralType ?? (referralType = new Hl7.DataType.CWE { Position = 3, Segment = Segment });
        public FieldNodeList<Hl7.DataType.CWE> ReferralDisposition_04 => referralDisposition ?? (referralDisposition = new FieldNodeList<Hl7.DataType.CWE>(Segment, 4));
        public Hl7.DataType.CWE ReferralCategory_05 => referralCategory ?? (referralCategory = new Hl7.DataType.CWE { Position = 5, Segment = Segment });
        public Hl7.DataType.EI OriginatingReferralIdentifier_06 => originatingReferralIdentifier ?? (originatingReferralIdentifier = new Hl7.DataType.EI { Position = 6, Segment = Segment });
        public Hl7.DataType.DTM EffectiveDate_07 => effectiveDate ?? (effectiveDate = new Hl7.DataType.DTM { Position = 7, Segment = Segment });
        public Hl7.DataType.DTM ExpirationDate_08 => expirationDate ?? (expirationDate = new Hl7.DataType.DTM { Position = 8, Segment = Segment });
        public Hl7.DataType.DTM ProcessDate_09 => processDate ?? (processDate = new Hl7.DataType.DTM { Position = 9, Segment = Segment });
        public FieldNodeList<Hl7.DataType.CWE> ReferralReason_10 => referralReason ?? (referralReason = new FieldNodeList<Hl7.DataType.CWE>(Segment, 10));
        public FieldNodeList<Hl7.DataType.EI> ExternalReferralIdentifier_11 => externalReferralIdentifier ?? (externalReferralIdentifier = new FieldNodeList<Hl7.DataType.EI>(Segment, 11));
        public Hl7.DataType.CWE ReferralDocumentationCompletionStatus_12 => referralDocumentationCompletionStatus ?? (referralDocumentationCompletionStatus = new Hl7.DataType.CWE { Position = 12, Segment = Segment });
    }
}
