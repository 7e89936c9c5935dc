
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Product/Service Line Item (PSL) - HL7 v2.5.1
    /// </summary>
    public class PSL : BaseSegment
    {
        private EI providerProductServiceLineItemNumber;
        private EI payerProductServiceLineItemNumber;
        private SI productServiceLineItemSequenceNumber;
        private EI providerTrackingID;
        private EI payerTrackingID;
        private CWE productServiceLineItemStatus;
        private CWE productServiceCode;
        private FieldNodeList<CWE> productServiceCodeModifier;
        private ST productServiceCodeDescription;
        private DTM productServiceEffectiveDate;
        private DTM productServiceExpirationDate;
        private CQ productServiceQuantity;
        private CP productServiceUnitCost;
        private NM numberOfItemsPerUnit;
        private CP productServiceGrossAmount;
        private CP productServiceBilledAmount;
        private FieldNodeList<IS> productServiceClarificationCodeType;
        private FieldNodeList<ST> productServiceClarificationCodeValue;
        private FieldNodeList<EI> healthDocumentReferenceIdentifier;
        private FieldNodeList<IS> processingConsiderationCode;
        private ID restrictedDisclosureIndicator;
        private CWE relatedProductServiceCodeIndicator;
        private CP productServiceAmountForPhysician;
        private NM productServiceCostFactor;
        private CX costCenter;
        private DR billingPeriod;
        private NM daysWithoutBilling;
        private NM session_No;
        private XCN executingPhysicianID;
        private XCN responsiblePhysicianID;
        private CWE roleExecutingPhysician;
        private CWE medicalRoleExecutingPhysician;
        private CWE sideOfBody;
        private NM numberOfTPSPP;
        private CP tP_ValuePP;
        private NM internalScalingFactorPP;
        private NM externalScalingFactorPP;
        private CP amountPP;
        private NM numberOfTPSTechnicalPart;
        private CP tP_ValueTechnicalPart;
        private NM internalScalingFactorTechnicalPart;
        private NM externalScalingFactorTechnicalPart;
        private CP amountTechnicalPart;
        private CP totalAmountProfessionalPartTechnicalPart;
        private NM vaT_Rate;
        private ID main_Service;
        private ID validation;
        private ST comment;

        public PSL() : base("PSL")
        {
        }

        #region accessors

        /// <summary>
        /// PSL-1: Provider Product/Service Line Item Number (EI) 
        /// </summary>
        public EI ProviderProductServiceLineItemNumber_01
        {
            get
            {
                return this.providerProductServiceLineItemNumber ?? (this.providerProductServiceLineItemNumber = new EI { FieldIndex = 1, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-2: Payer Product/Service Line Item Number (EI) 
        /// </summary>
        public EI PayerProductServiceLineItemNumber_02
        {
            get
            {
                return this.payerProductServiceLineItemNumber ?? (this.payerProductServiceLineItemNumber = new EI { FieldIndex = 2, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-3: Product/Service Line Item Sequence Number (SI) Table: 0470
        /// </summary>
        public SI ProductServiceLineItemSequenceNumber_03
        {
            get
            {
                return this.productServiceLineItemSequenceNumber ?? (this.productServiceLineItemSequenceNumber = new SI { FieldIndex = 3, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-4: Provider Tracking ID (EI) 
        /// </summary>
        public EI ProviderTrackingID_04
        {
            get
            {
                return this.providerTrackingID ?? (this.providerTrackingID = new EI { FieldIndex = 4, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-5: Payer Tracking ID (EI) 
        /// </summary>
        public EI PayerTrackingID_05
        {
            get
            {
                return this.payerTrackingID ?? (this.payerTrackingID = new EI { FieldIndex = 5, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-6: Product/Service Line Item Status (CWE) 
        /// </summary>
        public CWE ProductServiceLineItemStatus_06
        {
            get
            {
                return this.productServiceLineItemStatus ?? (this.productServiceLineItemStatus = new CWE { FieldIndex = 6, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-7: Product/Service Code (CWE) 
        /// </summary>
        public CWE ProductServiceCode_07
        {
            get
            {
                return this.productServiceCode ?? (this.productServiceCode = new CWE { FieldIndex = 7, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-8: Product/Service Code Modifier (CWE) (Optionality:O, Repeatability:5) 
        /// </summary>
        public FieldNodeList<CWE> ProductServiceCodeModifier_08
        {
            get
            {
                return this.productServiceCodeModifier ?? (this.productServiceCodeModifier = new FieldNodeList<CWE>(Segment, 8));
            }
        }

        /// <summary>
        /// PSL-9: Product/Service Code Description (ST) (Optionality:O, Repeatability:0) 
        /// </summary>
        public ST ProductServiceCodeDescription_09
        {
            get
            {
                return this.productServiceCodeDescription ?? (this.productServiceCodeDescription = new ST { FieldIndex = 9, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-10: Product/Service Effective Date (DTM) (Optionality:O, Repeatability:0) Reported to provider
        /// </summary>
        public DTM ProductServiceEffectiveDate_10
        {
            get
            {
                return this.productServiceEffectiveDate ?? (this.productServiceEffectiveDate = new DTM { FieldIndex = 10, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-11: Product/Service Expiration Date (DTM) (Optionality:O, Repeatability:0) Reported to provider
        /// </summary>
        public DTM ProductServiceExpirationDate_11
        {
            get
            {
                return this.productServiceExpirationDate ?? (this.productServiceExpirationDate = new DTM { FieldIndex = 11, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-12: Product/Service Quantity (CQ) 
        /// </summary>
        public CQ ProductServiceQuantity_12
        {
            get
            {
                return this.productServiceQuantity ?? (this.productServiceQuantity = new CQ { FieldIndex = 12, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-13: Product/Service Unit Cost (CP) (Optionality:O, Repeatability:0) 
        /// </summary>
        public CP ProductServiceUnitCost_13
        {
            get
            {
                return this.productServiceUnitCost ?? (this.productServiceUnitCost = new CP { FieldIndex = 13, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-14: Number of Items Per Unit (NM) (Optionality:O, Repeatability:0) 
        /// </summary>
        public NM NumberOfItemsPerUnit_14
        {
            get
            {
                return this.numberOfItemsPerUnit ?? (this.numberOfItemsPerUnit = new NM { FieldIndex = 14, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-15: Product/Service Gross Amount (CP) 
        /// </summary>
        public CP ProductServiceGrossAmount_15
        {
            get
            {
                return this.productServiceGrossAmount ?? (this.productServiceGrossAmount = new CP { FieldIndex = 15, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-16: Product/Service Billed Amount (CP) (Optionality:O, Repeatability:0) 
        /// </summary>
        public CP ProductServiceBilledAmount_16
        {
            get
            {
                return this.productServiceBilledAmount ?? (this.productServiceBilledAmount = new CP { FieldIndex = 16, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-17: Product/Service Clarification Code - Type (IS) (Optionality:O, Repeatability:4) 
        /// </summary>
        public FieldNodeList<IS> ProductServiceClarificationCodeType_17
        {
            get
            {
                return this.productServiceClarificationCodeType ?? (this.productServiceClarificationCodeType = new FieldNodeList<IS>(Segment, 17));
            }
        }

        /// <summary>
        /// PSL-18: Product/Service Clarification Code - Value (ST) (Optionality:O, Repeatability:4) 
        /// </summary>
        public FieldNodeList<ST> ProductServiceClarificationCodeValue_18
        {
            get
            {
                return this.productServiceClarificationCodeValue ?? (this.productServiceClarificationCodeValue = new FieldNodeList<ST>(Segment, 18));
            }
        }

        /// <summary>
        /// PSL-19: Health Document Reference Identifier (EI) (Optionality:O, Repeatability:4) (Reproduced from AL1-7 definition)
        /// </summary>
        public FieldNodeList<EI> HealthDocumentReferenceIdentifier_19
        {
            get
            {
                return this.healthDocumentReferenceIdentifier ?? (this.healthDocumentReferenceIdentifier = new FieldNodeList<EI>(Segment, 19));
            }
        }

        /// <summary>
        /// PSL-20: Processing Consideration Code (IS) (Optionality:R, Repeatability:4) Table: 0688
        /// </summary>
        public FieldNodeList<IS> ProcessingConsiderationCode_20
        {
            get
            {
                return this.processingConsiderationCode ?? (this.processingConsiderationCode = new FieldNodeList<IS>(Segment, 20));
            }
        }

        /// <summary>
        /// PSL-21: Restricted Disclosure Indicator (ID) (Optionality:O, Repeatability:0) 
        /// </summary>
        public ID RestrictedDisclosureIndicator_21
        {
            get
            {
                return this.restrictedDisclosureIndicator ?? (this.restrictedDisclosureIndicator = new ID { FieldIndex = 21, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-22: Related Product/Service Code Indicator (CWE) 
        /// </summary>
        public CWE RelatedProductServiceCodeIndicator_22
        {
            get
            {
                return this.relatedProductServiceCodeIndicator ?? (this.relatedProductServiceCodeIndicator = new CWE { FieldIndex = 22, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-23: Product/Service Amount for Physician (CP) (Optionality:O, Repeatability:0) 
        /// </summary>
        public CP ProductServiceAmountForPhysician_23
        {
            get
            {
                return this.productServiceAmountForPhysician ?? (this.productServiceAmountForPhysician = new CP { FieldIndex = 23, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-24: Product/Service Cost Factor (NM) 
        /// </summary>
        public NM ProductServiceCostFactor_24
        {
            get
            {
                return this.productServiceCostFactor ?? (this.productServiceCostFactor = new NM { FieldIndex = 24, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-25: Cost Center (CX) (Optionality:O, Repeatability:0) 
        /// </summary>
        public CX CostCenter_25
        {
            get
            {
                return this.costCenter ?? (this.costCenter = new CX { FieldIndex = 25, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-26: Billing Period (DR) (Optionality:O, Repeatability:0) If billing periods differ for services at the product/service line (i.e. per diem), the value should be inserted here rather than in PSM.
        /// </summary>
        public DR BillingPeriod_26
        {
            get
            {
                return this.billingPeriod ?? (this.billingPeriod = new DR { FieldIndex = 26, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-27: Days Without Billing (NM) (Optionality:O, Repeatability:0) Number of days between products or services for which no billing is rendered.
        /// </summary>
        public NM DaysWithoutBilling_27
        {
            get
            {
                return this.daysWithoutBilling ?? (this.daysWithoutBilling = new NM { FieldIndex = 27, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-28: Session_No. (NM) (Optionality:O, Repeatability:0) VAT Last BillingDay/Session Number
        /// </summary>
        public NM Session_No_28
        {
            get
            {
                return this.session_No ?? (this.session_No = new NM { FieldIndex = 28, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-29: Executing Physician ID (XCN) (Optionality:O, Repeatability:0) 
        /// </summary>
        public XCN ExecutingPhysicianID_29
        {
            get
            {
                return this.executingPhysicianID ?? (this.executingPhysicianID = new XCN { FieldIndex = 29, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-30: Responsible Physician ID (XCN) 
        /// </summary>
        public XCN ResponsiblePhysicianID_30
        {
            get
            {
                return this.responsiblePhysicianID ?? (this.responsiblePhysicianID = new XCN { FieldIndex = 30, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-31: Role Executing Physician (CWE) Insurance card or role held by physician in insurance organization
        /// </summary>
        public CWE RoleExecutingPhysician_31
        {
            get
            {
                return this.roleExecutingPhysician ?? (this.roleExecutingPhysician = new CWE { FieldIndex = 31, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-32: Medical_Role_Executing_Physician (CWE) Medical or administrative role held by executing physician
        /// </summary>
        public CWE MedicalRoleExecutingPhysician_32
        {
            get
            {
                return this.medicalRoleExecutingPhysician ?? (this.medicalRoleExecutingPhysician = new CWE { FieldIndex = 32, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-33: Side_of_Body (CWE) 
        /// </summary>
        public CWE SideOfBody_33
        {
            get
            {
                return this.sideOfBody ?? (this.sideOfBody = new CWE { FieldIndex = 33, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-34: Number_of_TPS_PP (NM) 
        /// </summary>
        public NM NumberOfTPSPP_34
        {
            get
            {
                return this.numberOfTPSPP ?? (this.numberOfTPSPP = new NM { FieldIndex = 34, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-35: TP_Value_PP (CP) 
        /// </summary>
        public CP TP_ValuePP_35
        {
            get
            {
                return this.tP_ValuePP ?? (this.tP_ValuePP = new CP { FieldIndex = 35, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-36: Internal_Scaling_Factor_PP (NM) 
        /// </summary>
        public NM InternalScalingFactorPP_36
        {
            get
            {
                return this.internalScalingFactorPP ?? (this.internalScalingFactorPP = new NM { FieldIndex = 36, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-37: External_Scaling_Factor_PP (NM) 
        /// </summary>
        public NM ExternalScalingFactorPP_37
        {
            get
            {
                return this.externalScalingFactorPP ?? (this.externalScalingFactorPP = new NM { FieldIndex = 37, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-38: Amount_PP (CP) 
        /// </summary>
        public CP AmountPP_38
        {
            get
            {
                return this.amountPP ?? (this.amountPP = new CP { FieldIndex = 38, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-39: Number_of_TPS_Technical_part (NM) 
        /// </summary>
        public NM NumberOfTPSTechnicalPart_39
        {
            get
            {
                return this.numberOfTPSTechnicalPart ?? (this.numberOfTPSTechnicalPart = new NM { FieldIndex = 39, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-40: TP_Value_Technical_Part (CP) 
        /// </summary>
        public CP TP_ValueTechnicalPart_40
        {
            get
            {
                return this.tP_ValueTechnicalPart ?? (this.tP_ValueTechnicalPart = new CP { FieldIndex = 40, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-41: Internal_Scaling_Factor_Technical_part (NM) 
        /// </summary>
        public NM InternalScalingFactorTechnicalPart_41
        {
            get
            {
                return this.internalScalingFactorTechnicalPart ?? (this.internalScalingFactorTechnicalPart = new NM { FieldIndex = 41, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-42: External_Scaling_Factor_Technical_part (NM) 
        /// </summary>
        public NM ExternalScalingFactorTechnicalPart_42
        {
            get
            {
                return this.externalScalingFactorTechnicalPart ?? (this.externalScalingFactorTechnicalPart = new NM { FieldIndex = 42, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-43: Amount_Technical_Part (CP) 
        /// </summary>
        public CP AmountTechnicalPart_43
        {
            get
            {
                return this.amountTechnicalPart ?? (this.amountTechnicalPart = new CP { FieldIndex = 43, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-44: Total_Amount_Professional_PartTechnical_Part (CP) 
        /// </summary>
        public CP TotalAmountProfessionalPartTechnicalPart_44
        {
            get
            {
                return this.totalAmountProfessionalPartTechnicalPart ?? (this.totalAmountProfessionalPartTechnicalPart = new CP { FieldIndex = 44, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-45: VAT_Rate (NM) 
        /// </summary>
        public NM VAT_Rate_45
        {
            get
            {
                return this.vaT_Rate ?? (this.vaT_Rate = new NM { FieldIndex = 45, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-46: Main_Service (ID) 
        /// </summary>
        public ID Main_Service_46
        {
            get
            {
                return this.main_Service ?? (this.main_Service = new ID { FieldIndex = 46, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-47: Validation (ID) 
        /// </summary>
        public ID Validation_47
        {
            get
            {
                return this.validation ?? (this.validation = new ID { FieldIndex = 47, Segment = Segment });
            }
        }

        /// <summary>
        /// PSL-48: Comment (ST) 
        /// </summary>
        public ST Comment_48
        {
            get
            {
                return this.comment ?? (this.comment = new ST { FieldIndex = 48, Segment = Segment });
            }
        }


        #endregion

    }
}
