
/*
 * Gives typed access to the twelve fields of the segment coded "RF1". Each field object is created
 * on the first read with its position and the inherited Segment, then cached in a private field.
 * Positions 4, 10 and 11 repeat and use FieldNodeList; the rest are single CWE, EI or DTM objects.
 */
namespace ZensaLor.Core.Hl7
{
    public class RF1 : BaseSegment
    {

        private CWE referralStatus;
        private CWE referralPriority;
        private CWE referralType;
        private FieldNodeList<CWE> referralDisposition;
        private CWE referralCategory;
        private EI originatingReferralIdentifier;
        private DTM effectiveDate;
        private DTM expirationDate;
        private DTM processDate;
        private FieldNodeList<CWE> referralReason;
        private FieldNodeList<EI> externalReferralIdentifier;
        private CWE referralDocumentationCompletionStatus;

        public RF1() : base("RF1")
        {
        }

        public CWE ReferralStatus_01 => referralStatus ?? (referralStatus = new CWE { Position = 1, Segment = Segment });
        public CWE ReferralPriority_02 => referralPriority ?? (referralPriority = new CWE { Position = 2, Segment = Segment });
        public CWE ReferralType_03 => referralType ?? (referralType = new CWE { Position = 3, Segment = Segment });
        /// <summary>
        /// A repeating field at position 4, between single CWE fields at 3 and 5. The choice of
        /// list or single object follows the position, not the type.
        /// </summary>
        public FieldNodeList<CWE> ReferralDisposition_04 => referralDisposition ?? (referralDisposition = new FieldNodeList<CWE>(Segment, 4));
        public CWE ReferralCategory_05 => referralCategory ?? (referralCategory = new CWE { Position = 5, Segment = Segment });
        public EI OriginatingReferralIdentifier_06 => originatingReferralIdentifier ?? (originatingReferralIdentifier = new EI { Position = 6, Segment = Segment });
        public DTM EffectiveDate_07 => effectiveDate ?? (effectiveDate = new DTM { Position = 7, Segment = Segment });
        public DTM ExpirationDate_08 => expirationDate ?? (expirationDate = new DTM { Position = 8, Segment = Segment });
        public DTM ProcessDate_09 => processDate ?? (processDate = new DTM { Position = 9, Segment = Segment });
        public FieldNodeList<CWE> ReferralReason_10 => referralReason ?? (referralReason = new FieldNodeList<CWE>(Segment, 10));
        /// <summary>
        /// The list type here is EI, not CWE. Like the other lists, it is built from Segment and
        /// position 11 through the constructor.
        /// </summary>
        public FieldNodeList<EI> ExternalReferralIdentifier_11 => externalReferralIdentifier ?? (externalReferralIdentifier = new FieldNodeList<EI>(Segment, 11));
        public CWE ReferralDocumentationCompletionStatus_12 => referralDocumentationCompletionStatus ?? (referralDocumentationCompletionStatus = new CWE { Position = 12, Segment = Segment });
    }
}
