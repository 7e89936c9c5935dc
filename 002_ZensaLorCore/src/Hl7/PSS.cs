
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Product Service Section (PSS) - HL7 v2.5.1
    /// </summary>
    public class PSS : BaseSegment
    {
        private EI providerProductServiceSectionNumber;
        private EI payerProductServiceSectionNumber;
        private SI productServiceSectionSequenceNumber;
        private CP billedAmount;
        private ST sectionDescriptionOrHeading;

        public PSS() : base("PSS")
        {
        }

        #region accessors

        /// <summary>
        /// PSS-1: Provider Product/Service Section Number (EI) 
        /// </summary>
        public EI ProviderProductServiceSectionNumber_01
        {
            get
            {
                return this.providerProductServiceSectionNumber ?? (this.providerProductServiceSectionNumber = new EI { FieldIndex = 1, Segment = Segment });
            }
        }

        /// <summary>
        /// PSS-2: Payer Product/Service Section Number (EI) 
        /// </summary>
        public EI PayerProductServiceSectionNumber_02
        {
            get
            {
                return this.payerProductServiceSectionNumber ?? (this.payerProductServiceSectionNumber = new EI { FieldIndex = 2, Segment = Segment });
            }
        }

        /// <summary>
        /// PSS-3: Product/Service Section Sequence Number (SI) Table: 0128
        /// </summary>
        public SI ProductServiceSectionSequenceNumber_03
        {
            get
            {
                return this.productServiceSectionSequenceNumber ?? (this.productServiceSectionSequenceNumber = new SI { FieldIndex = 3, Segment = Segment });
            }
        }

        /// <summary>
        /// PSS-4: Billed Amount (CP) (Optionality:O, Repeatability:0) 
        /// </summary>
        public CP BilledAmount_04
        {
            get
            {
                return this.billedAmount ?? (this.billedAmount = new CP { FieldIndex = 4, Segment = Segment });
            }
        }

        /// <summary>
        /// PSS-5: Section Description or Heading (ST) 
        /// </summary>
        public ST SectionDescriptionOrHeading_05
        {
            get
            {
                return this.sectionDescriptionOrHeading ?? (this.sectionDescriptionOrHeading = new ST { FieldIndex = 5, Segment = Segment });
            }
        }


        #endregion

    }
}
