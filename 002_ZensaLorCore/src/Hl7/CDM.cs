namespace ZensaLor.Core.Hl7
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The Charge Description Master technical/product master file (CDM) contains important
    ///            information relating to services rendered, such as room usage, tests performed,
    ///            drugs and supplies. Each product known to the application must reference a
    ///            CDM master file. The contents of the CDM master file are used to generate bills
    ///            and to post charges to diagnostic and ancillary systems.
    /// </summary>
    public class CDM : BaseSegment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CDM" /> class.
        /// </summary>
        public CDM() : base("CDM")
        {
            // do nothing
        }

        private CWE primaryKeyValue;

        /// <summary>
        /// Primary key value identifying the Charge Description master record.
        /// </summary>
        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE PrimaryKeyValue_CDM_01
        {
            get
            {
                return this.primaryKeyValue ?? (this.primaryKeyValue = new CWE(this.Segment, 1));
            }
         }

        private FieldNodeList<CWE> chargeCodeAlias;

        /// <summary>
        /// Charge description code used by alternate (local) dictionaries.
        /// </summary>
        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> ChargeCodeAlias_02
        {
            get
            {
                return this.chargeCodeAlias ?? (this.chargeCodeAlias = new FieldNodeList<CWE>(this.Segment, 2));
            }
         }

        private ST chargeDescriptionShort;

        /// <summary>
        /// Charge codes will sometimes have two descriptions associated with them: an abbreviated
        ///            description normally used in reports associated with inventory and a long description
        ///            used in billing reports.
        /// </summary>
        /// <returns>
        ///  Returns a ST.
        /// </returns>
        public ST ChargeDescriptionShort_03
        {
            get
            {
                return this.chargeDescriptionShort ?? (this.chargeDescriptionShort = new ST(this.Segment, 3));
            }
         }

        private ST chargeDescriptionLong;

        /// <summary>
        /// the extended description containing specifics about how it is normally billed
        ///            and attributes that may be for internal use.
        /// </summary>
        /// <returns>
        ///  Returns a ST.
        /// </returns>
        public ST ChargeDescriptionLong_04
        {
            get
            {
                return this.chargeDescriptionLong ?? (this.chargeDescriptionLong = new ST(this.Segment, 4));
            }
         }

        private IS descriptionOverrideIndicator;

        /// <summary>
        /// A flag to indicate that this charge detail is to be used as a replacement for
        ///            the description from the service table.
        /// </summary>
        /// <returns>
        ///  Returns a IS.
        /// </returns>
        public IS DescriptionOverrideIndicator_05
        {
            get
            {
                return this.descriptionOverrideIndicator ?? (this.descriptionOverrideIndicator = new IS(this.Segment, 5));
            }
         }

        private FieldNodeList<CWE> explodingCharges;

        /// <summary>
        /// When more than one charge code is used to collect charges and a charge code on
        ///            a separate line is used to collect the summary value, the charge codes that
        ///            post into this "exploding charge" are to be listed in this field.
        /// </summary>
        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> ExplodingCharges_06
        {
            get
            {
                return this.explodingCharges ?? (this.explodingCharges = new FieldNodeList<CWE>(this.Segment, 6));
            }
         }

        private FieldNodeList<CNE> procedureCode;

        /// <summary>
        /// The procedure code(s) that are associated with the service.
        /// </summary>
        /// <returns>
        ///  Returns a FieldNodeList&lt;CNE&gt;.
        /// </returns>
        public FieldNodeList<CNE> ProcedureCode_07
        {
            get
            {
                return this.procedureCode ?? (this.procedureCode = new FieldNodeList<CNE>(this.Segment, 7));
            }
         }

        private ID activeInactiveFlag;

        /// <summary>
        /// Indicates whether the charge is active or inactive for use by the ancillary application.
        /// </summary>
        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID ActiveInactiveFlag_08
        {
            get
            {
                return this.activeInactiveFlag ?? (this.activeInactiveFlag = new ID(this.Segment, 8));
            }
         }

        private FieldNodeList<CWE> inventoryNumber;

        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> InventoryNumber_09
        {
            get
            {
                return this.inventoryNumber ?? (this.inventoryNumber = new FieldNodeList<CWE>(this.Segment, 9));
            }
         }

        private NM resourceLoad;

        /// <summary>
        /// The "cost" of utilizing the charge element.  This information is not stored
        ///            in HL7 formatted tables.
        /// </summary>
        /// <returns>
        ///  Returns a NM.
        /// </returns>
        public NM ResourceLoad_10
        {
            get
            {
                return this.resourceLoad ?? (this.resourceLoad = new NM(this.Segment, 10));
            }
         }

        private FieldNodeList<CX> contractNumber;

        /// <returns>
        ///  Returns a FieldNodeList&lt;CX&gt;.
        /// </returns>
        public FieldNodeList<CX> ContractNumber_11
        {
            get
            {
                return this.contractNumber ?? (this.contractNumber = new FieldNodeList<CX>(this.Segment, 11));
            }
         }

        private FieldNodeList<XON> contractOrganization;

        /// <returns>
        ///  Returns a FieldNodeList&lt;XON&gt;.
        /// </returns>
        public FieldNodeList<XON> ContractOrganization_12
        {
            get
            {
                return this.contractOrganization ?? (this.contractOrganization = new FieldNodeList<XON>(this.Segment, 12));
            }
         }

        private ID roomFeeIndicator;

        /// <summary>
        /// Indicates whether a room fee associated with the charge element is to be included
        ///            in the bill sent to a guarantor.
        /// </summary>
        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID RoomFeeIndicator_13
        {
            get
            {
                return this.roomFeeIndicator ?? (this.roomFeeIndicator = new ID(this.Segment, 13));
            }
         }
    }
}
