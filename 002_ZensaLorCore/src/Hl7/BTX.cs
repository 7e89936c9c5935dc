namespace ZensaLor.Core.Hl7
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// This is a blood bank Segment (BTX) That maintains a Blood Transfusion.
    /// </summary>
    public class BTX : BaseSegment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BTX" /> class.
        /// </summary>
        public BTX() : base("BTX")
        {
            // do nothing
        }

        private SI setId;

        /// <summary>
        /// This value must be valued starting with 1 for the first repetition of
        ///            this segment within the message. For each other BTX segment occurrence
        ///            in that same message, the sequence number fields must be incremented
        ///            by one for each other segment occurrence.
        /// </summary>
        /// <returns>
        ///  Returns a SI.
        /// </returns>
        public SI SetID_BTX_01
        {
            get
            {
                return this.setId ?? (this.setId = new SI(this.Segment, 1));
            }
         }

        private EI donationId;

        /// <summary>
        /// First component of Primary key.
        /// </summary>
        /// <returns>
        ///  Returns a EI.
        /// </returns>
        public EI BCDonationID_02
        {
            get
            {
                return this.donationId ?? (this.donationId = new EI(this.Segment, 2));
            }
         }

        private CNE component;

        /// <summary>
        /// This is the Component part of the posting
        /// </summary>
        /// <returns>
        ///  Returns a CNE.
        /// </returns>
        public CNE BCComponent_03
        {
            get
            {
                return this.component ?? (this.component = new CNE(this.Segment, 3));
            }
         }

        private CNE bloodGroup;

        /// <returns>
        ///  Returns a CNE.
        /// </returns>
        public CNE BCBloodGroup_04
        {
            get
            {
                return this.bloodGroup ?? (this.bloodGroup = new CNE(this.Segment, 4));
            }
         }

        private CWE commercialProduct;

        /// <summary>
        /// If this unit was derived from a commercially manufactured kit this component is
        ///            the description of the commercial product used, if any. If the unit is from
        ///            a blood bank the value “BLOOD” can be used. Refer to User-defined Table 0250 -
        ///            Commercial Product for suggested values.
        /// </summary>
        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE CPCommercialProduct_05
        {
            get
            {
                return this.commercialProduct ?? (this.commercialProduct = new CWE(this.Segment, 5));
            }
         }

        private XON manufacturer;

        /// <summary>
        /// Identifies the manufacturer, if any, of the components. Local codes for
        ///            manufacturers may be referenced in a site specific HL7 Table 0084.
        /// </summary>
        /// <returns>
        ///  Returns a XON.
        /// </returns>
        public XON CPManufacturer_06
        {
            get
            {
                return this.manufacturer ?? (this.manufacturer = new XON(this.Segment, 6));
            }
         }

        private EI lotNumber;

        /// <returns>
        ///  Returns a EI.
        /// </returns>
        public EI CPLotNumber_07
        {
            get
            {
                return this.lotNumber ?? (this.lotNumber = new EI(this.Segment, 7));
            }
         }

        private NM quantity;

        /// <summary>
        /// Quantity of blood product from the Blood or Blood Product Inventory applied
        ///            to this patient. Quantity must eventually imply whole units.
        /// </summary>
        /// <returns>
        ///  Returns a NM.
        /// </returns>
        public NM BPQuantity_08
        {
            get
            {
                return this.quantity ?? (this.quantity = new NM(this.Segment, 8));
            }
         }

        private NM amount;

        /// <summary>
        /// the volume to be transfused to the patient (Note: the actual volume to be
        ///            transfused could differ from the amount in Inventory and may differ
        ///            from Unit of Blood component).
        /// </summary>
        /// <returns>
        ///  Returns a NM.
        /// </returns>
        public NM BPAmount_09
        {
            get
            {
                return this.amount ?? (this.amount = new NM(this.Segment, 9));
            }
         }

        private CWE units;

        /// <summary>
        /// Recommended values are contained in HL7 Table 0253 - Blood Product Units of
        ///            Measure or in a site-specific table.
        /// </summary>
        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE BPUnits_10
        {
            get
            {
                return this.units ?? (this.units = new CWE(this.Segment, 10));
            }
         }

        private CWE transfusionDispositionStatus;

        /// <summary>
        /// This component specifies the patient disposition of the blood. For example -
        ///            Transfused to Patient, Returned to inventory, Destroyed by patient, Returned
        ///            to Blood Bank. For valid values, refer to HL7 Table 0255 - Disposition of
        ///            Blood Product.
        /// </summary>
        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE BPTransfusionDispositionStatus_11
        {
            get
            {
                return this.transfusionDispositionStatus ?? (this.transfusionDispositionStatus = new CWE(this.Segment, 11));
            }
         }

        private ID messageStatus;

        /// <summary>
        /// This field is used to determine if the transfusion process is complete or not.
        /// </summary>
        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID BPMessageStatus_12
        {
            get
            {
                return this.messageStatus ?? (this.messageStatus = new ID(this.Segment, 12));
            }
         }

        private DTM dateTimeOfStatus;

        /// <summary>
        /// This is the time the message status changed.
        /// </summary>
        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM BPDateTimeOfStatus_13
        {
            get
            {
                return this.dateTimeOfStatus ?? (this.dateTimeOfStatus = new DTM(this.Segment, 13));
            }
         }

        private XCN transfusionAdministrator;

        /// <summary>
        /// Person(s) who administered the transfusion. Administrator is an individual who
        ///            assumed responsibility for the transfusion of the component to the patient
        ///            and/or documenting the transfusion event part of the posting. This would generally
        ///            be captured as an administrator who checked off the Component/BagNumber
        ///            and/or started, interrupted, or stopped the transfusion.
        /// </summary>
        /// <returns>
        ///  Returns a XCN.
        /// </returns>
        public XCN BPTransfusionAdministrator_14
        {
            get
            {
                return this.transfusionAdministrator ?? (this.transfusionAdministrator = new XCN(this.Segment, 14));
            }
         }

        private XCN transfusionVerifier;

        /// <summary>
        /// Person(s) who witnessed and examined the transfusion. Verifier is the second
        ///            person, required by the applicable policies or regulations, who has the
        ///            responsibility for verifying that the component(s)'s identifying information
        ///            (Unit Number, blood group, etc.) or the administration is correct, and according
        ///            to the attending physician's orders.
        /// </summary>
        /// <returns>
        ///  Returns a XCN.
        /// </returns>
        public XCN BPTransfusionVerifier_15
        {
            get
            {
                return this.transfusionVerifier ?? (this.transfusionVerifier = new XCN(this.Segment, 15));
            }
         }

        private DTM transfusionStartDateTimeOfStatus;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM BPTransfusionStartDateTimeOfStatus_16
        {
            get
            {
                return this.transfusionStartDateTimeOfStatus ?? (this.transfusionStartDateTimeOfStatus = new DTM(this.Segment, 16));
            }
         }

        private DTM transfusionEndDateTimeOfStatus;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM BPTransfusionEndDateTimeOfStatus_17
        {
            get
            {
                return this.transfusionEndDateTimeOfStatus ?? (this.transfusionEndDateTimeOfStatus = new DTM(this.Segment, 17));
            }
         }

        private FieldNodeList<CWE> adverseReactionType;

        /// <summary>
        /// In the event that an adverse reaction occurred, this field shall contain the
        ///            reaction(s). For valid values, see HL7 Table 0254 - Adverse Reactions.
        /// </summary>
        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> BPAdverseReactionType_18
        {
            get
            {
                return this.adverseReactionType ?? (this.adverseReactionType = new FieldNodeList<CWE>(this.Segment, 18));
            }
         }

        private CWE transfusionInterruptedReason;

        /// <summary>
        /// This field contains the reason why the Transfusion is being stopped.  
        /// </summary>
        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE BPTransfusionInterruptedReason_19
        {
            get
            {
                return this.transfusionInterruptedReason ?? (this.transfusionInterruptedReason = new CWE(this.Segment, 19));
            }
         }
    }
}
