/*
 * Exposes the seven fields of an HL7 PYE segment as lazily created, cached properties over
 * BaseSegment. Each getter builds its node or list on first read, binds it to the base Segment
 * with its field number, and returns the same object afterwards.
 */
namespace ZensaLor.Core.Hl7
{

    /// <summary>
    /// Fields 4, 5 and 6 repeat and are exposed as FieldNodeList of XON, XPN and XAD. Fields 1, 2,
    /// 3 and 7 are single nodes. A backing field left null only means its property has not been
    /// read.
    /// </summary>
    public class PYE : BaseSegment
    {
        private SI setId;
        private IS payeeType;
        private IS payeeRelationshipToInvoice;
        private FieldNodeList<XON> payeeIdentificationList;
        private FieldNodeList<XPN> payeePersonName;
        private FieldNodeList<XAD> payeeAddress;
        private IS paymentMethod;

        public PYE()
            : base("PYE")
        {
        }

        /// <summary>
        /// The property name carries the segment name, as SetID_PYE_01, but it binds to field 1
        /// like any other first field. Its type is SI, not a coded type.
        /// </summary>
        public SI SetID_PYE_01
        {
            get
            {
                if (setId == null)
                    setId = new SI { FieldIndex = 1, ParentSegment = Segment };

                return setId;
            }
        }

        public IS PayeeType_02
        {
            get
            {
                if (payeeType == null)
                    payeeType = new IS { FieldIndex = 2, ParentSegment = Segment };

                return payeeType;
            }
        }

        public IS PayeeRelationshipToInvoice_03
        {
            get
            {
                if (payeeRelationshipToInvoice == null)
                    payeeRelationshipToInvoice = new IS { FieldIndex = 3, ParentSegment = Segment };

                return payeeRelationshipToInvoice;
            }
        }

        /// <summary>
        /// Fields 4 to 6 are passed to FieldNodeList as Segment then index, rather than through an
        /// object initializer. Each list is created once and reused.
        /// </summary>
        public FieldNodeList<XON> PayeeIdentificationList_04
        {
            get
            {
                if (payeeIdentificationList == null)
                    payeeIdentificationList = new FieldNodeList<XON>(Segment, 4);

                return payeeIdentificationList;
            }
        }

        public FieldNodeList<XPN> PayeePersonName_05
        {
            get
            {
                if (payeePersonName == null)
                    payeePersonName = new FieldNodeList<XPN>(Segment, 5);

                return payeePersonName;
            }
        }

        public FieldNodeList<XAD> PayeeAddress_06
        {
            get
            {
                if (payeeAddress == null)
                    payeeAddress = new FieldNodeList<XAD>(Segment, 6);

                return payeeAddress;
            }
        }

        public IS PaymentMethod_07
        {
            get
            {
                if (paymentMethod == null)
                    paymentMethod = new IS { FieldIndex = 7, ParentSegment = Segment };

                return paymentMethod;
            }
        }
    }
}
