/*
 * Exposes the fields of an HL7 PV2 segment as 50 typed properties, numbered 1 to 50 in the
 * property names, on top of BaseSegment. Each property builds its field node on first read, binds
 * it to the base class's Segment with its field number, and caches it in a private field, so every
 * later read returns the same object. Single-valued fields are node objects given FieldIndex and
 * ParentSegment through an object initializer. Repeating fields are FieldNodeList instances built
 * from Segment and the field number. Properties can be read in any order, and nothing is allocated
 * for fields that are never read.
 */
namespace ZensaLor.Core.Hl7
{

    /// <summary>
    /// Every property here has only a getter, so callers cannot swap a node out. Any reading or
    /// writing of a field's value happens through the members of the returned node or list, not
    /// through this class.
    /// </summary>
    public class PV2 : BaseSegment
    {
        /// <summary>
        /// Each backing field starts as null and is set only by its own property. A null here means
        /// the property has not been read yet, not that the PV2 field is empty in the message.
        /// </summary>
        private PL priorPendingLocation;
        private CWE accommodationCode;
        private CWE admitReason;
        private CWE transferReason;
        /// <summary>
        /// This field and the other FieldNodeList fields each hold the list for one repeating field
        /// number rather than a single node. There are eight of them, for fields 5, 7, 13, 23, 39,
        /// 41, 45 and 49.
        /// </summary>
        private FieldNodeList<ST> patientValuables;
        private ST patientValuablesLocation;
        private FieldNodeList<IS> visitUserCode;
        private DTM expectedAdmitDateTime;
        private DTM expectedDischargeDateTime;
        private NM estimatedLengthOfInpatientStay;
        private NM actualLengthOfInpatientStay;
        private ST visitDescription;
        private FieldNodeList<XCN> referralSourceCode;
        private DT previousServiceDate;
        private ID employmentIllnessRelatedIndicator;
        private IS purgeStatusCode;
        private DT purgeStatusDate;
        private IS specialProgramCode;
        private ID retentionIndicator;
        private NM expectedNumberOfInsurancePlans;
        private IS visitPublicityCode;
        private ID visitProtectionIndicator;
        private FieldNodeList<XON> clinicOrganizationName;
        private IS patientStatusCode;
        private IS visitPriorityCode;
        private DT previousTreatmentDate;
        private IS expectedDischargeDisposition;
        private DT signatureOnFileDate;
        private DT firstSimilarIllnessDate;
        private CWE patientChargeAdjustmentCode;
        private IS recurringServiceCode;
        private ID billingMediaCode;
        private DTM expectedSurgeryDateAndTime;
        private ID militaryPartnershipCode;
        private ID militaryNonAvailabilityCode;
        private ID newbornBabyIndicator;
        private ID babyDetainedIndicator;
        private CWE modeOfArrivalCode;
        private FieldNodeList<CWE> recreationalDrugUseCode;
        private CWE admissionLevelOfCareCode;
        private FieldNodeList<CWE> precautionCode;
        private CWE patientConditionCode;
        private IS livingWillCode;
        private IS organDonorCode;
        private FieldNodeList<CWE> advanceDirectiveCode;
        private DT patientStatusEffectiveDate;
        private DTM expectedLOAReturnDateTime;
        private DTM expectedPreAdmissionTestingDateTime;
        private FieldNodeList<IS> notifyClergyCode;
        private DT advanceDirectiveLastVerifiedDate;

        /// <summary>
        /// The constructor only hands the segment name to the base class and creates no field
        /// nodes. A new PV2 therefore costs nothing per field until a property is read.
        /// </summary>
        public PV2()
            : base("PV2")
        {
        }

        /// <summary>
        /// The numeric suffix of every property in this class equals the FieldIndex or list index
        /// it passes; here _01 goes with 1. When a field is added or renumbered, the suffix and the
        /// index must be changed together, or the property will address a different position than
        /// its name says.
        /// </summary>
        public PL PriorPendingLocation_01
        {
            get
            {
                // Worked case: the first read finds the field null, creates a PL with FieldIndex 1
                // and the value Segment has at that moment, and stores it. A second read skips
                // creation, so two reads of PriorPendingLocation_01 return the same reference.
                // Because Segment is captured at creation, a node created earlier keeps the
                // Segment it was given.
                if (priorPendingLocation == null)
                    priorPendingLocation = new PL { FieldIndex = 1, ParentSegment = Segment };

                return priorPendingLocation;
            }
        }

        /// <summary>
        /// Fields 2, 3 and 4 are each a single CWE, not a list. A repeat of these fields has no
        /// list property here to reach it.
        /// </summary>
        public CWE AccommodationCode_02
        {
            get
            {
                if (accommodationCode == null)
                    accommodationCode = new CWE { FieldIndex = 2, ParentSegment = Segment };

                return accommodationCode;
            }
        }

        public CWE AdmitReason_03
        {
            get
            {
                if (admitReason == null)
                    admitReason = new CWE { FieldIndex = 3, ParentSegment = Segment };

                return admitReason;
            }
        }

        public CWE TransferReason_04
        {
            get
            {
                if (transferReason == null)
                    transferReason = new CWE { FieldIndex = 4, ParentSegment = Segment };

                return transferReason;
            }
        }

        /// <summary>
        /// Unlike the single-valued properties, this one passes Segment and the field number 5 to
        /// the FieldNodeList constructor, as positional arguments in that order, instead of setting
        /// FieldIndex and ParentSegment.
        /// </summary>
        public FieldNodeList<ST> PatientValuables_05
        {
            get
            {
                if (patientValuables == null)
                    patientValuables = new FieldNodeList<ST>(Segment, 5);

                return patientValuables;
            }
        }

        /// <summary>
        /// Field 6 is a single ST, although field 5 next to it is a list of ST. Repetition is
        /// decided per field, not by the data type.
        /// </summary>
        public ST PatientValuablesLocation_06
        {
            get
            {
                if (patientValuablesLocation == null)
                    patientValuablesLocation = new ST { FieldIndex = 6, ParentSegment = Segment };

                return patientValuablesLocation;
            }
        }

        /// <summary>
        /// Field 7 is a list of IS. The only other list of IS in this class is field 49.
        /// </summary>
        public FieldNodeList<IS> VisitUserCode_07
        {
            get
            {
                if (visitUserCode == null)
                    visitUserCode = new FieldNodeList<IS>(Segment, 7);

                return visitUserCode;
            }
        }

        /// <summary>
        /// Fields typed DTM (8, 9, 33, 47 and 48) carry date and time. Fields typed DT (14, 17, 26,
        /// 28, 29, 46 and 50) are date-only. Swapping one type for the other changes which node
        /// class callers get back.
        /// </summary>
        public DTM ExpectedAdmitDateTime_08
        {
            get
            {
                if (expectedAdmitDateTime == null)
                    expectedAdmitDateTime = new DTM { FieldIndex = 8, ParentSegment = Segment };

                return expectedAdmitDateTime;
            }
        }

        public DTM ExpectedDischargeDateTime_09
        {
            get
            {
                if (expectedDischargeDateTime == null)
                    expectedDischargeDateTime = new DTM { FieldIndex = 9, ParentSegment = Segment };

                return expectedDischargeDateTime;
            }
        }

        /// <summary>
        /// Fields 10, 11 and 20 are the NM numeric fields of this segment. Each is a single node
        /// like the others, created on first read.
        /// </summary>
        public NM EstimatedLengthOfInpatientStay_10
        {
            get
            {
                if (estimatedLengthOfInpatientStay == null)
                    estimatedLengthOfInpatientStay = new NM { FieldIndex = 10, ParentSegment = Segment };

                return estimatedLengthOfInpatientStay;
            }
        }

        public NM ActualLengthOfInpatientStay_11
        {
            get
            {
                if (actualLengthOfInpatientStay == null)
                    actualLengthOfInpatientStay = new NM { FieldIndex = 11, ParentSegment = Segment };

                return actualLengthOfInpatientStay;
            }
        }

        public ST VisitDescription_12
        {
            get
            {
                if (visitDescription == null)
                    visitDescription = new ST { FieldIndex = 12, ParentSegment = Segment };

                return visitDescription;
            }
        }

        /// <summary>
        /// Field 13 is a list of XCN, so each repetition is a person-style composite rather than a
        /// coded value.
        /// </summary>
        public FieldNodeList<XCN> ReferralSourceCode_13
        {
            get
            {
                if (referralSourceCode == null)
                    referralSourceCode = new FieldNodeList<XCN>(Segment, 13);

                return referralSourceCode;
            }
        }

        public DT PreviousServiceDate_14
        {
            get
            {
                if (previousServiceDate == null)
                    previousServiceDate = new DT { FieldIndex = 14, ParentSegment = Segment };

                return previousServiceDate;
            }
        }

        /// <summary>
        /// Indicator-style fields here use ID (15, 19, 22, 32, 34, 35, 36 and 37), while other
        /// codes use IS (16, 18, 21, 24, 25, 27, 31, 43 and 44). Callers get a different node class
        /// depending on which type a field was declared with.
        /// </summary>
        public ID EmploymentIllnessRelatedIndicator_15
        {
            get
            {
                if (employmentIllnessRelatedIndicator == null)
                    employmentIllnessRelatedIndicator = new ID { FieldIndex = 15, ParentSegment = Segment };

                return employmentIllnessRelatedIndicator;
            }
        }

        public IS PurgeStatusCode_16
        {
            get
            {
                if (purgeStatusCode == null)
                    purgeStatusCode = new IS { FieldIndex = 16, ParentSegment = Segment };

                return purgeStatusCode;
            }
        }

        public DT PurgeStatusDate_17
        {
            get
            {
                if (purgeStatusDate == null)
                    purgeStatusDate = new DT { FieldIndex = 17, ParentSegment = Segment };

                return purgeStatusDate;
            }
        }

        public IS SpecialProgramCode_18
        {
            get
            {
                if (specialProgramCode == null)
                    specialProgramCode = new IS { FieldIndex = 18, ParentSegment = Segment };

                return specialProgramCode;
            }
        }

        public ID RetentionIndicator_19
        {
            get
            {
                if (retentionIndicator == null)
                    retentionIndicator = new ID { FieldIndex = 19, ParentSegment = Segment };

                return retentionIndicator;
            }
        }

        public NM ExpectedNumberOfInsurancePlans_20
        {
            get
            {
                if (expectedNumberOfInsurancePlans == null)
                    expectedNumberOfInsurancePlans = new NM { FieldIndex = 20, ParentSegment = Segment };

                return expectedNumberOfInsurancePlans;
            }
        }

        public IS VisitPublicityCode_21
        {
            get
            {
                if (visitPublicityCode == null)
                    visitPublicityCode = new IS { FieldIndex = 21, ParentSegment = Segment };

                return visitPublicityCode;
            }
        }

        public ID VisitProtectionIndicator_22
        {
            get
            {
                if (visitProtectionIndicator == null)
                    visitProtectionIndicator = new ID { FieldIndex = 22, ParentSegment = Segment };

                return visitProtectionIndicator;
            }
        }

        /// <summary>
        /// Field 23 is a list of XON. It is created with the same Segment-then-index constructor
        /// order as the other lists.
        /// </summary>
        public FieldNodeList<XON> ClinicOrganizationName_23
        {
            get
            {
                if (clinicOrganizationName == null)
                    clinicOrganizationName = new FieldNodeList<XON>(Segment, 23);

                return clinicOrganizationName;
            }
        }

        public IS PatientStatusCode_24
        {
            get
            {
                if (patientStatusCode == null)
                    patientStatusCode = new IS { FieldIndex = 24, ParentSegment = Segment };

                return patientStatusCode;
            }
        }

        public IS VisitPriorityCode_25
        {
            get
            {
                if (visitPriorityCode == null)
                    visitPriorityCode = new IS { FieldIndex = 25, ParentSegment = Segment };

                return visitPriorityCode;
            }
        }

        public DT PreviousTreatmentDate_26
        {
            get
            {
                if (previousTreatmentDate == null)
                    previousTreatmentDate = new DT { FieldIndex = 26, ParentSegment = Segment };

                return previousTreatmentDate;
            }
        }

        public IS ExpectedDischargeDisposition_27
        {
            get
            {
                if (expectedDischargeDisposition == null)
                    expectedDischargeDisposition = new IS { FieldIndex = 27, ParentSegment = Segment };

                return expectedDischargeDisposition;
            }
        }

        public DT SignatureOnFileDate_28
        {
            get
            {
                if (signatureOnFileDate == null)
                    signatureOnFileDate = new DT { FieldIndex = 28, ParentSegment = Segment };

                return signatureOnFileDate;
            }
        }

        public DT FirstSimilarIllnessDate_29
        {
            get
            {
                if (firstSimilarIllnessDate == null)
                    firstSimilarIllnessDate = new DT { FieldIndex = 29, ParentSegment = Segment };

                return firstSimilarIllnessDate;
            }
        }

        public CWE PatientChargeAdjustmentCode_30
        {
            get
            {
                if (patientChargeAdjustmentCode == null)
                    patientChargeAdjustmentCode = new CWE { FieldIndex = 30, ParentSegment = Segment };

                return patientChargeAdjustmentCode;
            }
        }

        public IS RecurringServiceCode_31
        {
            get
            {
                if (recurringServiceCode == null)
                    recurringServiceCode = new IS { FieldIndex = 31, ParentSegment = Segment };

                return recurringServiceCode;
            }
        }

        public ID BillingMediaCode_32
        {
            get
            {
                if (billingMediaCode == null)
                    billingMediaCode = new ID { FieldIndex = 32, ParentSegment = Segment };

                return billingMediaCode;
            }
        }

        public DTM ExpectedSurgeryDateAndTime_33
        {
            get
            {
                if (expectedSurgeryDateAndTime == null)
                    expectedSurgeryDateAndTime = new DTM { FieldIndex = 33, ParentSegment = Segment };

                return expectedSurgeryDateAndTime;
            }
        }

        public ID MilitaryPartnershipCode_34
        {
            get
            {
                if (militaryPartnershipCode == null)
                    militaryPartnershipCode = new ID { FieldIndex = 34, ParentSegment = Segment };

                return militaryPartnershipCode;
            }
        }

        /// <summary>
        /// The public name keeps the underscore in Non_Availability, while the backing field does
        /// not. Callers must use the property name exactly as spelled.
        /// </summary>
        public ID MilitaryNon_AvailabilityCode_35
        {
            get
            {
                if (militaryNonAvailabilityCode == null)
                    militaryNonAvailabilityCode = new ID { FieldIndex = 35, ParentSegment = Segment };

                return militaryNonAvailabilityCode;
            }
        }

        public ID NewbornBabyIndicator_36
        {
            get
            {
                if (newbornBabyIndicator == null)
                    newbornBabyIndicator = new ID { FieldIndex = 36, ParentSegment = Segment };

                return newbornBabyIndicator;
            }
        }

        public ID BabyDetainedIndicator_37
        {
            get
            {
                if (babyDetainedIndicator == null)
                    babyDetainedIndicator = new ID { FieldIndex = 37, ParentSegment = Segment };

                return babyDetainedIndicator;
            }
        }

        public CWE ModeOfArrivalCode_38
        {
            get
            {
                if (modeOfArrivalCode == null)
                    modeOfArrivalCode = new CWE { FieldIndex = 38, ParentSegment = Segment };

                return modeOfArrivalCode;
            }
        }

        /// <summary>
        /// Fields 39, 41 and 45 are lists of CWE. Field 42 between them is a single CWE, so coded
        /// fields in this range differ in whether they repeat.
        /// </summary>
        public FieldNodeList<CWE> RecreationalDrugUseCode_39
        {
            get
            {
                if (recreationalDrugUseCode == null)
                    recreationalDrugUseCode = new FieldNodeList<CWE>(Segment, 39);

                return recreationalDrugUseCode;
            }
        }

        public CWE AdmissionLevelOfCareCode_40
        {
            get
            {
                if (admissionLevelOfCareCode == null)
                    admissionLevelOfCareCode = new CWE { FieldIndex = 40, ParentSegment = Segment };

                return admissionLevelOfCareCode;
            }
        }

        public FieldNodeList<CWE> PrecautionCode_41
        {
            get
            {
                if (precautionCode == null)
                    precautionCode = new FieldNodeList<CWE>(Segment, 41);

                return precautionCode;
            }
        }

        public CWE PatientConditionCode_42
        {
            get
            {
                if (patientConditionCode == null)
                    patientConditionCode = new CWE { FieldIndex = 42, ParentSegment = Segment };

                return patientConditionCode;
            }
        }

        public IS LivingWillCode_43
        {
            get
            {
                if (livingWillCode == null)
                    livingWillCode = new IS { FieldIndex = 43, ParentSegment = Segment };

                return livingWillCode;
            }
        }

        public IS OrganDonorCode_44
        {
            get
            {
                if (organDonorCode == null)
                    organDonorCode = new IS { FieldIndex = 44, ParentSegment = Segment };

                return organDonorCode;
            }
        }

        public FieldNodeList<CWE> AdvanceDirectiveCode_45
        {
            get
            {
                if (advanceDirectiveCode == null)
                    advanceDirectiveCode = new FieldNodeList<CWE>(Segment, 45);

                return advanceDirectiveCode;
            }
        }

        public DT PatientStatusEffectiveDate_46
        {
            get
            {
                if (patientStatusEffectiveDate == null)
                    patientStatusEffectiveDate = new DT { FieldIndex = 46, ParentSegment = Segment };

                return patientStatusEffectiveDate;
            }
        }

        public DTM ExpectedLOAReturnDateTime_47
        {
            get
            {
                if (expectedLOAReturnDateTime == null)
                    expectedLOAReturnDateTime = new DTM { FieldIndex = 47, ParentSegment = Segment };

                return expectedLOAReturnDateTime;
            }
        }

        /// <summary>
        /// As with field 35, the underscore in Pre_Admission is part of the public name. The
        /// property binds to field 48.
        /// </summary>
        public DTM ExpectedPre_AdmissionTestingDateTime_48
        {
            get
            {
                if (expectedPreAdmissionTestingDateTime == null)
                    expectedPreAdmissionTestingDateTime = new DTM { FieldIndex = 48, ParentSegment = Segment };

                return expectedPreAdmissionTestingDateTime;
            }
        }

        /// <summary>
        /// Field 49 is the last repeating field in this class. Like the other lists, it is built
        /// once and reused on every later read.
        /// </summary>
        public FieldNodeList<IS> NotifyClergyCode_49
        {
            get
            {
                if (notifyClergyCode == null)
                    notifyClergyCode = new FieldNodeList<IS>(Segment, 49);

                return notifyClergyCode;
            }
        }

        /// <summary>
        /// Field 50 is the highest field number this class exposes. No property reaches a position
        /// above 50.
        /// </summary>
        public DT AdvanceDirectiveLastVerifiedDate_50
        {
            get
            {
                if (advanceDirectiveLastVerifiedDate == null)
                    advanceDirectiveLastVerifiedDate = new DT { FieldIndex = 50, ParentSegment = Segment };

                return advanceDirectiveLastVerifiedDate;
            }
        }
    }
}
