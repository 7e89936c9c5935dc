/*
 * Exposes twelve positions of a segment whose identifier "PMT" is passed to BaseSegment, each
 * through a typed accessor tied to its 1-based position. Each getter builds its field object the
 * first time it is read. It stamps that object with its position and the inherited Segment value,
 * then caches it in a private field so later reads return that same object. No field object exists
 * until its property is read, so a field that is never touched allocates nothing.
 */
namespace ZensaLor.Core.Hl7
{
    //PMT
	public class PMT : BaseSegment
	{
        /// <summary>
        /// Backing fields start null; only the matching property getter fills each one, and the
        /// constructor never does.
        /// </summary>
        private ZensaLor.Core.Hl7.EI paymentRemittanceAdviceNumber;
        private ZensaLor.Core.Hl7.DTM paymentRemittanceEffectiveDateTime;
        private ZensaLor.Core.Hl7.DTM paymentRemittanceExpirationDateTime;
        private ZensaLor.Core.Hl7.CWE paymentMethod;
        private ZensaLor.Core.Hl7.DTM paymentRemittanceDateTime;
        private ZensaLor.Core.Hl7.CP paymentRemittanceAmount;
        private ZensaLor.Core.Hl7.EI checkNumber;
        private ZensaLor.Core.Hl7.XON payeeBankIdentification;
        private ZensaLor.Core.Hl7.ST payeeTransitNumber;
        private ZensaLor.Core.Hl7.CX payeeBankAccountID;
        private ZensaLor.Core.Hl7.XON paymentOrganization;
        private ZensaLor.Core.Hl7.ST esrCodeLine;

        /// <summary>
        /// The string passed to the base constructor is the segment identifier; the getters below
        /// use the inherited Segment value to attach their field objects.
        /// </summary>
        public PMT() : base("PMT")
        {
        }

        public ZensaLor.Core.Hl7.EI PaymentRemittanceAdviceNumber_01
        {
            get
            {
                // The ?? with an assignment creates the EI only while the field is still null. The
                // assignment expression yields the new object, so the first read returns it too.
                // FieldIndex 1 matches the _01 suffix.
                return paymentRemittanceAdviceNumber ?? (paymentRemittanceAdviceNumber = new ZensaLor.Core.Hl7.EI { FieldIndex = 1, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.DTM PaymentRemittanceEffectiveDateTime_02
        {
            get
            {
                return paymentRemittanceEffectiveDateTime ?? (paymentRemittanceEffectiveDateTime = new ZensaLor.Core.Hl7.DTM { FieldIndex = 2, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.DTM PaymentRemittanceExpirationDateTime_03
        {
            get
            {
                return paymentRemittanceExpirationDateTime ?? (paymentRemittanceExpirationDateTime = new ZensaLor.Core.Hl7.DTM { FieldIndex = 3, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.CWE PaymentMethod_04
        {
            get
            {
                return paymentMethod ?? (paymentMethod = new ZensaLor.Core.Hl7.CWE { FieldIndex = 4, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.DTM PaymentRemittanceDateTime_05
        {
            get
            {
                return paymentRemittanceDateTime ?? (paymentRemittanceDateTime = new ZensaLor.Core.Hl7.DTM { FieldIndex = 5, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.CP PaymentRemittanceAmount_06
        {
            get
            {
                // Position 6 is what ties this amount to its slot in the segment; changing
                // FieldIndex without changing the _06 suffix would make the name and the position
                // disagree.
                return paymentRemittanceAmount ?? (paymentRemittanceAmount = new ZensaLor.Core.Hl7.CP { FieldIndex = 6, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.EI CheckNumber_07
        {
            get
            {
                return checkNumber ?? (checkNumber = new ZensaLor.Core.Hl7.EI { FieldIndex = 7, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.XON PayeeBankIdentification_08
        {
            get
            {
                return payeeBankIdentification ?? (payeeBankIdentification = new ZensaLor.Core.Hl7.XON { FieldIndex = 8, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.ST PayeeTransitNumber_09
        {
            get
            {
                return payeeTransitNumber ?? (payeeTransitNumber = new ZensaLor.Core.Hl7.ST { FieldIndex = 9, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.CX PayeeBankAccountID_10
        {
            get
            {
                return payeeBankAccountID ?? (payeeBankAccountID = new ZensaLor.Core.Hl7.CX { FieldIndex = 10, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.XON PaymentOrganization_11
        {
            get
            {
                return paymentOrganization ?? (paymentOrganization = new ZensaLor.Core.Hl7.XON { FieldIndex = 11, OwnerSegment = Segment });
            }
        }

        public ZensaLor.Core.Hl7.ST ESR_Code_Line_12
        {
            get
            {
                // Segment is read only on this first access. A cached object keeps the
                // OwnerSegment it got then, because later reads skip the initializer.
                return esrCodeLine ?? (esrCodeLine = new ZensaLor.Core.Hl7.ST { FieldIndex = 12, OwnerSegment = Segment });
            }
        }

	}
}
