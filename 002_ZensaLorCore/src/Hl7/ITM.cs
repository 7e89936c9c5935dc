/*
 * Gives typed, position-numbered access to the 29 fields of an HL7 ITM segment. The class passes
 * its segment name to BaseSegment and exposes one read-only property per field. Each property
 * builds its field wrapper on first read, from the field's position and the inherited Segment
 * member. It then caches the wrapper in a private backing field and returns that same object from
 * then on. Constructing the class does no per-field work.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Positions run from 1 to 29 with no gaps, and each property's numeric suffix equals the
    /// position it passes to its wrapper, so a new field must keep both in step.
    /// </summary>
    public class ITM : BaseSegment
    {
        #region Fields

        /// <summary>
        /// Each backing field starts null and is assigned only inside its own getter; nothing here
        /// resets one, so once built a wrapper stays for the life of the object.
        /// </summary>
        private EI _ItemIdentifier_01;

        private ST _ItemDescription_02;

        private CWE _ItemStatus_03;

        private CWE _ItemType_04;

        private CWE _ItemCategory_05;

        private CNE _SubjectToExpirationIndicator_06;

        private EI _ManufacturerIdentifier_07;

        private ST _ManufacturerName_08;

        private ST _ManufacturerCatalogNumber_09;

        private CWE _ManufacturerLabelerIdentificationCode_10;

        private CNE _PatientChargeableIndicator_11;

        private CWE _TransactionCode_12;

        private CP _TransactionAmount_Unit_13;

        private CNE _StockedItemIndicator_14;

        private CWE _SupplyRiskCodes_15;

        /// <summary>
        /// Positions 16, 18 and 28 are held as FieldNodeList collections of their element type
        /// rather than as single wrappers.
        /// </summary>
        private FieldNodeList<XON> _ApprovingRegulatoryAgency_16;

        private CNE _LatexIndicator_17;

        private FieldNodeList<CWE> _RulingAct_18;

        private IS _ItemNaturalAccountCode_19;

        private NM _ApprovedToBuyQuantity_20;

        private MO _ApprovedToBuyPrice_21;

        private CNE _TaxableItemIndicator_22;

        private CNE _FreightChargeIndicator_23;

        private CNE _ItemSetIndicator_24;

        private EI _ItemSetIdentifier_25;

        private CNE _TrackDepartmentUsageIndicator_26;

        private CNE _ProcedureCode_27;

        private FieldNodeList<CNE> _ProcedureCodeModifier_28;

        private CWE _SpecialHandlingCode_29;
        #endregion

        /// <summary>
        /// Only the segment name goes to the base constructor; no field wrapper is built here.
        /// </summary>
        public ITM() : base("ITM")
        {
        }

        /// <summary>
        /// First read finds _ItemIdentifier_01 null, builds new EI(1, Segment), stores it and
        /// returns it; a second read returns the stored object, so both reads yield the same
        /// instance and Segment is passed only once.
        /// </summary>
        public EI ItemIdentifier_01 { get { return _ItemIdentifier_01 ?? (_ItemIdentifier_01 = new EI(1, Segment)); } }
        public ST ItemDescription_02 { get { return _ItemDescription_02 ?? (_ItemDescription_02 = new ST(2, Segment)); } }
        public CWE ItemStatus_03 { get { return _ItemStatus_03 ?? (_ItemStatus_03 = new CWE(3, Segment)); } }
        public CWE ItemType_04 { get { return _ItemType_04 ?? (_ItemType_04 = new CWE(4, Segment)); } }
        public CWE ItemCategory_05 { get { return _ItemCategory_05 ?? (_ItemCategory_05 = new CWE(5, Segment)); } }
        public CNE SubjectToExpirationIndicator_06 { get { return _SubjectToExpirationIndicator_06 ?? (_SubjectToExpirationIndicator_06 = new CNE(6, Segment)); } }
        public EI ManufacturerIdentifier_07 { get { return _ManufacturerIdentifier_07 ?? (_ManufacturerIdentifier_07 = new EI(7, Segment)); } }
        public ST ManufacturerName_08 { get { return _ManufacturerName_08 ?? (_ManufacturerName_08 = new ST(8, Segment)); } }
        public ST ManufacturerCatalogNumber_09 { get { return _ManufacturerCatalogNumber_09 ?? (_ManufacturerCatalogNumber_09 = new ST(9, Segment)); } }
        public CWE ManufacturerLabelerIdentificationCode_10 { get { return _ManufacturerLabelerIdentificationCode_10 ?? (_ManufacturerLabelerIdentificationCode_10 = new CWE(10, Segment)); } }
        public CNE PatientChargeableIndicator_11 { get { return _PatientChargeableIndicator_11 ?? (_PatientChargeableIndicator_11 = new CNE(11, Segment)); } }
        public CWE TransactionCode_12 { get { return _TransactionCode_12 ?? (_TransactionCode_12 = new CWE(12, Segment)); } }
        public CP TransactionAmount_Unit_13 { get { return _TransactionAmount_Unit_13 ?? (_TransactionAmount_Unit_13 = new CP(13, Segment)); } }
        public CNE StockedItemIndicator_14 { get { return _StockedItemIndicator_14 ?? (_StockedItemIndicator_14 = new CNE(14, Segment)); } }
        public CWE SupplyRiskCodes_15 { get { return _SupplyRiskCodes_15 ?? (_SupplyRiskCodes_15 = new CWE(15, Segment)); } }
        /// <summary>
        /// FieldNodeList takes the segment first and the position second, the reverse of the
        /// single-field wrappers, so moving a field between the two kinds means swapping the
        /// arguments.
        /// </summary>
        public FieldNodeList<XON> ApprovingRegulatoryAgency_16 { get { return _ApprovingRegulatoryAgency_16 ?? (_ApprovingRegulatoryAgency_16 = new FieldNodeList<XON>(Segment, 16)); } }
        public CNE LatexIndicator_17 { get { return _LatexIndicator_17 ?? (_LatexIndicator_17 = new CNE(17, Segment)); } }
        public FieldNodeList<CWE> RulingAct_18 { get { return _RulingAct_18 ?? (_RulingAct_18 = new FieldNodeList<CWE>(Segment, 18)); } }
        public IS ItemNaturalAccountCode_19 { get { return _ItemNaturalAccountCode_19 ?? (_ItemNaturalAccountCode_19 = new IS(19, Segment)); } }
        public NM ApprovedToBuyQuantity_20 { get { return _ApprovedToBuyQuantity_20 ?? (_ApprovedToBuyQuantity_20 = new NM(20, Segment)); } }
        public MO ApprovedToBuyPrice_21 { get { return _ApprovedToBuyPrice_21 ?? (_ApprovedToBuyPrice_21 = new MO(21, Segment)); } }
        public CNE TaxableItemIndicator_22 { get { return _TaxableItemIndicator_22 ?? (_TaxableItemIndicator_22 = new CNE(22, Segment)); } }
        public CNE FreightChargeIndicator_23 { get { return _FreightChargeIndicator_23 ?? (_FreightChargeIndicator_23 = new CNE(23, Segment)); } }
        public CNE ItemSetIndicator_24 { get { return _ItemSetIndicator_24 ?? (_ItemSetIndicator_24 = new CNE(24, Segment)); } }
        public EI ItemSetIdentifier_25 { get { return _ItemSetIdentifier_25 ?? (_ItemSetIdentifier_25 = new EI(25, Segment)); } }
        public CNE TrackDepartmentUsageIndicator_26 { get { return _TrackDepartmentUsageIndicator_26 ?? (_TrackDepartmentUsageIndicator_26 = new CNE(26, Segment)); } }
        public CNE ProcedureCode_27 { get { return _ProcedureCode_27 ?? (_ProcedureCode_27 = new CNE(27, Segment)); } }
        public FieldNodeList<CNE> ProcedureCodeModifier_28 { get { return _ProcedureCodeModifier_28 ?? (_ProcedureCodeModifier_28 = new FieldNodeList<CNE>(Segment, 28)); } }
        /// <summary>
        /// Position 29 is the highest this class exposes; a further field needs its own backing
        /// field and getter in the same pattern.
        /// </summary>
        public CWE SpecialHandlingCode_29 { get { return _SpecialHandlingCode_29 ?? (_SpecialHandlingCode_29 = new CWE(29, Segment)); } }
    }
}
