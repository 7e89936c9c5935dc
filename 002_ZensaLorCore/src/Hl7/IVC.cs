/*
 * Gives typed, position-numbered access to the 30 fields of an HL7 IVC segment. The segment name
 * is passed to BaseSegment, and each field is reached through a read-only property. On first read,
 * a property creates the wrapper for its position against the inherited Segment member and keeps
 * it in a private backing field. Every later read returns that kept wrapper. Unread fields never
 * get a wrapper.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Positions run from 1 to 30 without gaps; the suffix in each property name matches the
    /// position passed to its wrapper, and only position 24 is a list.
    /// </summary>
    public class IVC : BaseSegment
    {
        #region Fields

        /// <summary>
        /// Every backing field is null until its getter first runs and is written nowhere else in
        /// this class, so a wrapper once created is never replaced.
        /// </summary>
        private EI _ProviderInvoiceNumber_01;

        private EI _PayerInvoiceNumber_02;

        private EI _ContractAgreementNumber_03;

        private IS _InvoiceControl_04;

        private IS _InvoiceReason_05;

        private IS _InvoiceType_06;

        private DTM _InvoiceDateTime_07;

        private CP _InvoiceAmount_08;

        private ST _PaymentTerms_09;

        private XON _ProviderOrganization_10;

        private XON _PayerOrganization_11;

        private XCN _Attention_12;

        private ID _LastInvoiceIndicator_13;

        private DTM _InvoiceBookingPeriod_14;

        private ST _Origin_15;

        private CP _InvoiceFixedAmount_16;

        private CP _SpecialCosts_17;

        private CP _AmountForDoctorsTreatment_18;

        private XCN _ResponsiblePhysician_19;

        private CX _CostCenter_20;

        private CP _InvoicePrepaidAmount_21;

        private CP _TotalInvoiceAmountWithoutPrepaidAmount_22;

        private CP _Total_AmountOfVAT_23;

        /// <summary>
        /// The only repeating field here; it holds NM elements in a FieldNodeList instead of a
        /// single wrapper.
        /// </summary>
        private FieldNodeList<NM> _VAT_RatesApplied_24;

        private IS _BenefitGroup_25;

        private ST _ProviderTaxID_26;

        private ST _PayerTaxID_27;

        private IS _ProviderTaxStatus_28;

        private IS _PayerTaxStatus_29;

        private ST _SalesTaxID_30;
        #endregion

        /// <summary>
        /// Passes just the segment name to the base; field wrappers are built lazily by the
        /// getters, not here.
        /// </summary>
        public IVC() : base("IVC")
        {
        }

        /// <summary>
        /// Reading ProviderInvoiceNumber_01 twice: the first read sees null, creates new EI(1,
        /// Segment) and stores it, and the second read returns that same EI without touching
        /// Segment again.
        /// </summary>
        public EI ProviderInvoiceNumber_01 { get { return _ProviderInvoiceNumber_01 ?? (_ProviderInvoiceNumber_01 = new EI(1, Segment)); } }
        public EI PayerInvoiceNumber_02 { get { return _PayerInvoiceNumber_02 ?? (_PayerInvoiceNumber_02 = new EI(2, Segment)); } }
        public EI ContractAgreementNumber_03 { get { return _ContractAgreementNumber_03 ?? (_ContractAgreementNumber_03 = new EI(3, Segment)); } }
        public IS InvoiceControl_04 { get { return _InvoiceControl_04 ?? (_InvoiceControl_04 = new IS(4, Segment)); } }
        public IS InvoiceReason_05 { get { return _InvoiceReason_05 ?? (_InvoiceReason_05 = new IS(5, Segment)); } }
        public IS InvoiceType_06 { get { return _InvoiceType_06 ?? (_InvoiceType_06 = new IS(6, Segment)); } }
        public DTM InvoiceDateTime_07 { get { return _InvoiceDateTime_07 ?? (_InvoiceDateTime_07 = new DTM(7, Segment)); } }
        public CP InvoiceAmount_08 { get { return _InvoiceAmount_08 ?? (_InvoiceAmount_08 = new CP(8, Segment)); } }
        public ST PaymentTerms_09 { get { return _PaymentTerms_09 ?? (_PaymentTerms_09 = new ST(9, Segment)); } }
        public XON ProviderOrganization_10 { get { return _ProviderOrganization_10 ?? (_ProviderOrganization_10 = new XON(10, Segment)); } }
        public XON PayerOrganization_11 { get { return _PayerOrganization_11 ?? (_PayerOrganization_11 = new XON(11, Segment)); } }
        public XCN Attention_12 { get { return _Attention_12 ?? (_Attention_12 = new XCN(12, Segment)); } }
        public ID LastInvoiceIndicator_13 { get { return _LastInvoiceIndicator_13 ?? (_LastInvoiceIndicator_13 = new ID(13, Segment)); } }
        public DTM InvoiceBookingPeriod_14 { get { return _InvoiceBookingPeriod_14 ?? (_InvoiceBookingPeriod_14 = new DTM(14, Segment)); } }
        public ST Origin_15 { get { return _Origin_15 ?? (_Origin_15 = new ST(15, Segment)); } }
        public CP InvoiceFixedAmount_16 { get { return _InvoiceFixedAmount_16 ?? (_InvoiceFixedAmount_16 = new CP(16, Segment)); } }
        public CP SpecialCosts_17 { get { return _SpecialCosts_17 ?? (_SpecialCosts_17 = new CP(17, Segment)); } }
        public CP AmountForDoctorsTreatment_18 { get { return _AmountForDoctorsTreatment_18 ?? (_AmountForDoctorsTreatment_18 = new CP(18, Segment)); } }
        public XCN ResponsiblePhysician_19 { get { return _ResponsiblePhysician_19 ?? (_ResponsiblePhysician_19 = new XCN(19, Segment)); } }
        public CX CostCenter_20 { get { return _CostCenter_20 ?? (_CostCenter_20 = new CX(20, Segment)); } }
        public CP InvoicePrepaidAmount_21 { get { return _InvoicePrepaidAmount_21 ?? (_InvoicePrepaidAmount_21 = new CP(21, Segment)); } }
        public CP TotalInvoiceAmountWithoutPrepaidAmount_22 { get { return _TotalInvoiceAmountWithoutPrepaidAmount_22 ?? (_TotalInvoiceAmountWithoutPrepaidAmount_22 = new CP(22, Segment)); } }
        public CP Total_AmountOfVAT_23 { get { return _Total_AmountOfVAT_23 ?? (_Total_AmountOfVAT_23 = new CP(23, Segment)); } }
        /// <summary>
        /// Unlike the other getters, FieldNodeList receives the segment before the position, so
        /// copying a line between list and single fields needs the arguments swapped.
        /// </summary>
        public FieldNodeList<NM> VAT_RatesApplied_24 { get { return _VAT_RatesApplied_24 ?? (_VAT_RatesApplied_24 = new FieldNodeList<NM>(Segment, 24)); } }
        public IS BenefitGroup_25 { get { return _BenefitGroup_25 ?? (_BenefitGroup_25 = new IS(25, Segment)); } }
        public ST ProviderTaxID_26 { get { return _ProviderTaxID_26 ?? (_ProviderTaxID_26 = new ST(26, Segment)); } }
        public ST PayerTaxID_27 { get { return _PayerTaxID_27 ?? (_PayerTaxID_27 = new ST(27, Segment)); } }
        public IS ProviderTaxStatus_28 { get { return _ProviderTaxStatus_28 ?? (_ProviderTaxStatus_28 = new IS(28, Segment)); } }
        public IS PayerTaxStatus_29 { get { return _PayerTaxStatus_29 ?? (_PayerTaxStatus_29 = new IS(29, Segment)); } }
        /// <summary>
        /// Position 30 is the last field exposed; adding a position means another backing field
        /// plus a getter following the same null-check-and-store pattern.
        /// </summary>
        public ST SalesTaxID_30 { get { return _SalesTaxID_30 ?? (_SalesTaxID_30 = new ST(30, Segment)); } }
    }
}
