/*
 * Gives typed access, by position number, to the seventy-two fields of an HL7 v2 IN2 segment. The
 * constructor passes the segment ID to BaseSegment, and no field objects exist until a property is
 * first read. On that first read, each property builds one node for its field, stores it in its
 * own private backing field, and returns that same node on every later read. Single-value
 * properties create a node and set its Position to the field number and its Parent to the
 * inherited Segment. List-valued properties build a FieldNodeList from the same Segment and
 * number. No accessor touches another's backing field, so fields can be read in any order and only
 * the ones read are ever created.
 */
namespace ZensaLor.Core.Hl7 {
    /// <summary>
    /// This class adds only the mapping from a named property to a field position on Segment, plus
    /// a cache of the nodes built for those positions; field content is reached through the nodes
    /// the properties return.
    /// </summary>
    public class IN2 : BaseSegment {
        /// <summary>
        /// Every backing field starts null and is assigned in exactly one place, the getter of its
        /// matching property, so a null here means that field has not been read yet on this
        /// instance.
        /// </summary>
        private FieldNodeList<CX> insuredSEmployeeID;
        private ST insuredSSocialSecurityNumber;
        private FieldNodeList<XCN> insuredSEmployerSNameAndID;
        private IS employerInformationData;
        private FieldNodeList<IS> mailClaimParty;
        private ST medicareHealthInsCardNumber;
        private FieldNodeList<XPN> medicaidCaseName;
        private ST medicaidCaseNumber;
        private FieldNodeList<XPN> militarySponsorName;
        private ST militaryIDNumber;
        private CWE dependentOfMilitaryRecipient;
        private ST militaryOrganization;
        private ST militaryStation;
        private IS militaryService;
        private IS militaryRankGrade;
        private IS militaryStatus;
        private DT militaryRetireDate;
        private ID militaryNonAvailCertOnFile;
        private ID babyCoverage;
        private ID combineBabyBill;
        private ST bloodDeductible;
        private FieldNodeList<XPN> specialCoverageApprovalName;
        private ST specialCoverageApprovalTitle;
        private FieldNodeList<IS> nonCoveredInsuranceCode;
        private FieldNodeList<CX> payorID;
        private FieldNodeList<CX> payorSubscriberID;
        private IS eligibilitySource;
        private FieldNodeList<RMC> roomCoverageTypeAmount;
        private FieldNodeList<PTA> policyTypeAmount;
        private DDI dailyDeductible;
        private IS livingDependency;
        private FieldNodeList<IS> ambulatoryStatus;
        private FieldNodeList<CWE> citizenship;
        private CWE primaryLanguage;
        private IS livingArrangement;
        private CWE publicityCode;
        private ID protectionIndicator;
        private IS studentIndicator;
        private CWE religion;
        private FieldNodeList<XPN> motherSMaidenName;
        private CWE nationality;
        private FieldNodeList<CWE> ethnicGroup;
        private FieldNodeList<CWE> maritalStatus;
        private DT insuredSEmploymentStartDate;
        private DT employmentStopDate;
        private ST jobTitle;
        private JCC jobCodeClass;
        private IS jobStatus;
        private FieldNodeList<XPN> employerContactPersonName;
        private FieldNodeList<XTN> employerContactPersonPhoneNumber;
        private IS employerContactReason;
        private FieldNodeList<XPN> insuredSContactPersonSName;
        private FieldNodeList<XTN> insuredSContactPersonPhoneNumber;
        private FieldNodeList<IS> insuredSContactPersonReason;
        private DT relationshipToThePatientStartDate;
        private FieldNodeList<DT> relationshipToThePatientStopDate;
        private IS insuranceCoContactReason;
        private FieldNodeList<XTN> insuranceCoContactPhoneNumber;
        private IS policyScope;
        private IS policySource;
        private CX patientMemberNumber;
        private CWE guarantorSRelationshipToInsured;
        private FieldNodeList<XTN> insuredSPhoneNumberHome;
        private FieldNodeList<XTN> insuredSEmployerPhoneNumber;
        private CWE militaryHandicappedProgram;
        private ID suspendFlag;
        private ID copayLimitFlag;
        private ID stoplossLimitFlag;
        private FieldNodeList<XON> insuredOrganizationNameAndID;
        private FieldNodeList<XON> insuredEmployerOrganizationNameAndID;
        private FieldNodeList<CWE> race;
        private CWE patientSRelationshipToInsured;
        /// <summary>
        /// Only the literal segment ID "IN2" reaches the base constructor; no field nodes are built
        /// here, which is why every getter below must cope with a still-null backing field.
        /// </summary>
        public IN2() : base("IN2") { }
        /// <summary>
        /// Trace of the caching: on the first read insuredSEmployeeID is null, so a
        /// FieldNodeList&lt;CX&gt; for position 1 of Segment is created, assigned and returned by
        /// the ?? expression. On the second read the field is non-null and that same list object
        /// comes back, so anything done through the first reference is visible through the second.
        /// </summary>
        public FieldNodeList<CX> InsuredSEmployeeID_01 {
            get { return insuredSEmployeeID ?? (insuredSEmployeeID = new FieldNodeList<CX>(Segment, 1)); }
        }
        /// <summary>
        /// Single-value fields use an object initializer instead of a list constructor. Position
        /// becomes 2 and Parent becomes whatever Segment returns at this first read. The node is
        /// never rebuilt afterwards, so this class never gives it a different Parent.
        /// </summary>
        public ST InsuredSSocialSecurityNumber_02 {
            get { return insuredSSocialSecurityNumber ?? (insuredSSocialSecurityNumber = new ST { Position = 2, Parent = Segment }); }
        }
        public FieldNodeList<XCN> InsuredSEmployerSNameAndID_03 {
            get { return insuredSEmployerSNameAndID ?? (insuredSEmployerSNameAndID = new FieldNodeList<XCN>(Segment, 3)); }
        }
        public IS EmployerInformationData_04 {
            get { return employerInformationData ?? (employerInformationData = new IS { Position = 4, Parent = Segment }); }
        }
        public FieldNodeList<IS> MailClaimParty_05 {
            get { return mailClaimParty ?? (mailClaimParty = new FieldNodeList<IS>(Segment, 5)); }
        }
        public ST MedicareHealthInsCardNumber_06 {
            get { return medicareHealthInsCardNumber ?? (medicareHealthInsCardNumber = new ST { Position = 6, Parent = Segment }); }
        }
        public FieldNodeList<XPN> MedicaidCaseName_07 {
            get { return medicaidCaseName ?? (medicaidCaseName = new FieldNodeList<XPN>(Segment, 7)); }
        }
        public ST MedicaidCaseNumber_08 {
            get { return medicaidCaseNumber ?? (medicaidCaseNumber = new ST { Position = 8, Parent = Segment }); }
        }
        public FieldNodeList<XPN> MilitarySponsorName_09 {
            get { return militarySponsorName ?? (militarySponsorName = new FieldNodeList<XPN>(Segment, 9)); }
        }
        public ST MilitaryIDNumber_10 {
            get { return militaryIDNumber ?? (militaryIDNumber = new ST { Position = 10, Parent = Segment }); }
        }
        /// <summary>
        /// A CWE field at 11 is stored as a single node here, yet CWE also appears as a list
        /// element at 33, 42, 43 and 71. The property type, not the element type, tells callers
        /// whether to expect one value or a list.
        /// </summary>
        public CWE DependentOfMilitaryRecipient_11 {
            get { return dependentOfMilitaryRecipient ?? (dependentOfMilitaryRecipient = new CWE { Position = 11, Parent = Segment }); }
        }
        public ST MilitaryOrganization_12 {
            get { return militaryOrganization ?? (militaryOrganization = new ST { Position = 12, Parent = Segment }); }
        }
        public ST MilitaryStation_13 {
            get { return militaryStation ?? (militaryStation = new ST { Position = 13, Parent = Segment }); }
        }
        public IS MilitaryService_14 {
            get { return militaryService ?? (militaryService = new IS { Position = 14, Parent = Segment }); }
        }
        public IS MilitaryRankGrade_15 {
            get { return militaryRankGrade ?? (militaryRankGrade = new IS { Position = 15, Parent = Segment }); }
        }
        public IS MilitaryStatus_16 {
            get { return militaryStatus ?? (militaryStatus = new IS { Position = 16, Parent = Segment }); }
        }
        public DT MilitaryRetireDate_17 {
            get { return militaryRetireDate ?? (militaryRetireDate = new DT { Position = 17, Parent = Segment }); }
        }
        /// <summary>
        /// The underscore inside this property name has no counterpart in the backing field name.
        /// The trailing _18 still equals the Position passed, as the suffix does for every property
        /// in the class.
        /// </summary>
        public ID MilitaryNon_AvailCertOnFile_18 {
            get { return militaryNonAvailCertOnFile ?? (militaryNonAvailCertOnFile = new ID { Position = 18, Parent = Segment }); }
        }
        public ID BabyCoverage_19 {
            get { return babyCoverage ?? (babyCoverage = new ID { Position = 19, Parent = Segment }); }
        }
        public ID CombineBabyBill_20 {
            get { return combineBabyBill ?? (combineBabyBill = new ID { Position = 20, Parent = Segment }); }
        }
        public ST BloodDeductible_21 {
            get { return bloodDeductible ?? (bloodDeductible = new ST { Position = 21, Parent = Segment }); }
        }
        public FieldNodeList<XPN> SpecialCoverageApprovalName_22 {
            get { return specialCoverageApprovalName ?? (specialCoverageApprovalName = new FieldNodeList<XPN>(Segment, 22)); }
        }
        public ST SpecialCoverageApprovalTitle_23 {
            get { return specialCoverageApprovalTitle ?? (specialCoverageApprovalTitle = new ST { Position = 23, Parent = Segment }); }
        }
        public FieldNodeList<IS> Non_CoveredInsuranceCode_24 {
            get { return nonCoveredInsuranceCode ?? (nonCoveredInsuranceCode = new FieldNodeList<IS>(Segment, 24)); }
        }
        public FieldNodeList<CX> PayorID_25 {
            get { return payorID ?? (payorID = new FieldNodeList<CX>(Segment, 25)); }
        }
        public FieldNodeList<CX> PayorSubscriberID_26 {
            get { return payorSubscriberID ?? (payorSubscriberID = new FieldNodeList<CX>(Segment, 26)); }
        }
        public IS EligibilitySource_27 {
            get { return eligibilitySource ?? (eligibilitySource = new IS { Position = 27, Parent = Segment }); }
        }
        public FieldNodeList<RMC> RoomCoverageTypeAmount_28 {
            get { return roomCoverageTypeAmount ?? (roomCoverageTypeAmount = new FieldNodeList<RMC>(Segment, 28)); }
        }
        public FieldNodeList<PTA> PolicyTypeAmount_29 {
            get { return policyTypeAmount ?? (policyTypeAmount = new FieldNodeList<PTA>(Segment, 29)); }
        }
        /// <summary>
        /// DailyDeductible_30 is the only DDI property. Like the other single nodes, it gets
        /// nothing beyond Position and Parent, so the rest of its state is whatever DDI's own
        /// construction provides.
        /// </summary>
        public DDI DailyDeductible_30 {
            get { return dailyDeductible ?? (dailyDeductible = new DDI { Position = 30, Parent = Segment }); }
        }
        public IS LivingDependency_31 {
            get { return livingDependency ?? (livingDependency = new IS { Position = 31, Parent = Segment }); }
        }
        public FieldNodeList<IS> AmbulatoryStatus_32 {
            get { return ambulatoryStatus ?? (ambulatoryStatus = new FieldNodeList<IS>(Segment, 32)); }
        }
        /// <summary>
        /// Citizenship at 33 is a list while PrimaryLanguage at 34 is a single CWE. Changing either
        /// one from list to single, or back, changes the public property type and breaks callers
        /// written against the current shape.
        /// </summary>
        public FieldNodeList<CWE> Citizenship_33 {
            get { return citizenship ?? (citizenship = new FieldNodeList<CWE>(Segment, 33)); }
        }
        public CWE PrimaryLanguage_34 {
            get { return primaryLanguage ?? (primaryLanguage = new CWE { Position = 34, Parent = Segment }); }
        }
        public IS LivingArrangement_35 {
            get { return livingArrangement ?? (livingArrangement = new IS { Position = 35, Parent = Segment }); }
        }
        public CWE PublicityCode_36 {
            get { return publicityCode ?? (publicityCode = new CWE { Position = 36, Parent = Segment }); }
        }
        public ID ProtectionIndicator_37 {
            get { return protectionIndicator ?? (protectionIndicator = new ID { Position = 37, Parent = Segment }); }
        }
        public IS StudentIndicator_38 {
            get { return studentIndicator ?? (studentIndicator = new IS { Position = 38, Parent = Segment }); }
        }
        public CWE Religion_39 {
            get { return religion ?? (religion = new CWE { Position = 39, Parent = Segment }); }
        }
        public FieldNodeList<XPN> MotherSMaidenName_40 {
            get { return motherSMaidenName ?? (motherSMaidenName = new FieldNodeList<XPN>(Segment, 40)); }
        }
        public CWE Nationality_41 {
            get { return nationality ?? (nationality = new CWE { Position = 41, Parent = Segment }); }
        }
        public FieldNodeList<CWE> EthnicGroup_42 {
            get { return ethnicGroup ?? (ethnicGroup = new FieldNodeList<CWE>(Segment, 42)); }
        }
        public FieldNodeList<CWE> MaritalStatus_43 {
            get { return maritalStatus ?? (maritalStatus = new FieldNodeList<CWE>(Segment, 43)); }
        }
        public DT InsuredSEmploymentStartDate_44 {
            get { return insuredSEmploymentStartDate ?? (insuredSEmploymentStartDate = new DT { Position = 44, Parent = Segment }); }
        }
        public DT EmploymentStopDate_45 {
            get { return employmentStopDate ?? (employmentStopDate = new DT { Position = 45, Parent = Segment }); }
        }
        public ST JobTitle_46 {
            get { return jobTitle ?? (jobTitle = new ST { Position = 46, Parent = Segment }); }
        }
        public JCC JobCodeClass_47 {
            get { return jobCodeClass ?? (jobCodeClass = new JCC { Position = 47, Parent = Segment }); }
        }
        public IS JobStatus_48 {
            get { return jobStatus ?? (jobStatus = new IS { Position = 48, Parent = Segment }); }
        }
        public FieldNodeList<XPN> EmployerContactPersonName_49 {
            get { return employerContactPersonName ?? (employerContactPersonName = new FieldNodeList<XPN>(Segment, 49)); }
        }
        public FieldNodeList<XTN> EmployerContactPersonPhoneNumber_50 {
            get { return employerContactPersonPhoneNumber ?? (employerContactPersonPhoneNumber = new FieldNodeList<XTN>(Segment, 50)); }
        }
        public IS EmployerContactReason_51 {
            get { return employerContactReason ?? (employerContactReason = new IS { Position = 51, Parent = Segment }); }
        }
        public FieldNodeList<XPN> InsuredSContactPersonSName_52 {
            get { return insuredSContactPersonSName ?? (insuredSContactPersonSName = new FieldNodeList<XPN>(Segment, 52)); }
        }
        public FieldNodeList<XTN> InsuredSContactPersonPhoneNumber_53 {
            get { return insuredSContactPersonPhoneNumber ?? (insuredSContactPersonPhoneNumber = new FieldNodeList<XTN>(Segment, 53)); }
        }
        public FieldNodeList<IS> InsuredSContactPersonReason_54 {
            get { return insuredSContactPersonReason ?? (insuredSContactPersonReason = new FieldNodeList<IS>(Segment, 54)); }
        }
        public DT RelationshipToThePatientStartDate_55 {
            get { return relationshipToThePatientStartDate ?? (relationshipToThePatientStartDate = new DT { Position = 55, Parent = Segment }); }
        }
        /// <summary>
        /// The start date at 55 is a single DT node, but the stop date at 56 is a
        /// FieldNodeList&lt;DT&gt;. Code handling the pair must go through the list for the stop
        /// date instead of treating the two alike.
        /// </summary>
        public FieldNodeList<DT> RelationshipToThePatientStopDate_56 {
            get { return relationshipToThePatientStopDate ?? (relationshipToThePatientStopDate = new FieldNodeList<DT>(Segment, 56)); }
        }
        public IS InsuranceCoContactReason_57 {
            get { return insuranceCoContactReason ?? (insuranceCoContactReason = new IS { Position = 57, Parent = Segment }); }
        }
        public FieldNodeList<XTN> InsuranceCoContactPhoneNumber_58 {
            get { return insuranceCoContactPhoneNumber ?? (insuranceCoContactPhoneNumber = new FieldNodeList<XTN>(Segment, 58)); }
        }
        public IS PolicyScope_59 {
            get { return policyScope ?? (policyScope = new IS { Position = 59, Parent = Segment }); }
        }
        public IS PolicySource_60 {
            get { return policySource ?? (policySource = new IS { Position = 60, Parent = Segment }); }
        }
        /// <summary>
        /// PatientMemberNumber_61 is a single CX. PayorID_25, PayorSubscriberID_26 and
        /// InsuredSEmployeeID_01 expose CX as lists, so the same element type appears in both
        /// shapes within this segment.
        /// </summary>
        public CX PatientMemberNumber_61 {
            get { return patientMemberNumber ?? (patientMemberNumber = new CX { Position = 61, Parent = Segment }); }
        }
        public CWE GuarantorSRelationshipToInsured_62 {
            get { return guarantorSRelationshipToInsured ?? (guarantorSRelationshipToInsured = new CWE { Position = 62, Parent = Segment }); }
        }
        /// <summary>
        /// The _Home part of this name maps to insuredSPhoneNumberHome without an underscore. What
        /// ties the property to its field is the number 63 passed to the list constructor, not the
        /// name.
        /// </summary>
        public FieldNodeList<XTN> InsuredSPhoneNumber_Home_63 {
            get { return insuredSPhoneNumberHome ?? (insuredSPhoneNumberHome = new FieldNodeList<XTN>(Segment, 63)); }
        }
        public FieldNodeList<XTN> InsuredSEmployerPhoneNumber_64 {
            get { return insuredSEmployerPhoneNumber ?? (insuredSEmployerPhoneNumber = new FieldNodeList<XTN>(Segment, 64)); }
        }
        public CWE MilitaryHandicappedProgram_65 {
            get { return militaryHandicappedProgram ?? (militaryHandicappedProgram = new CWE { Position = 65, Parent = Segment }); }
        }
        /// <summary>
        /// Positions 66, 67 and 68 are three consecutive single ID fields with separate backing
        /// fields. Reading SuspendFlag_66 therefore creates only its own node and leaves
        /// copayLimitFlag and stoplossLimitFlag null until they are read.
        /// </summary>
        public ID SuspendFlag_66 {
            get { return suspendFlag ?? (suspendFlag = new ID { Position = 66, Parent = Segment }); }
        }
        public ID CopayLimitFlag_67 {
            get { return copayLimitFlag ?? (copayLimitFlag = new ID { Position = 67, Parent = Segment }); }
        }
        public ID StoplossLimitFlag_68 {
            get { return stoplossLimitFlag ?? (stoplossLimitFlag = new ID { Position = 68, Parent = Segment }); }
        }
        /// <summary>
        /// Positions 69 and 70 share the element type XON. If the numbers passed in these two
        /// constructors were swapped, the code would still compile, but each property would then
        /// read and write the other's field, and no type check would catch it.
        /// </summary>
        public FieldNodeList<XON> InsuredOrganizationNameAndID_69 {
            get { return insuredOrganizationNameAndID ?? (insuredOrganizationNameAndID = new FieldNodeList<XON>(Segment, 69)); }
        }
        public FieldNodeList<XON> InsuredEmployerOrganizationNameAndID_70 {
            get { return insuredEmployerOrganizationNameAndID ?? (insuredEmployerOrganizationNameAndID = new FieldNodeList<XON>(Segment, 70)); }
        }
        public FieldNodeList<CWE> Race_71 {
            get { return race ?? (race = new FieldNodeList<CWE>(Segment, 71)); }
        }
        /// <summary>
        /// Position 72 is the highest used. Taken in order, the properties cover 1 through 72 with
        /// no gap and no repeat. A further field therefore takes 73 along with its own nullable
        /// backing field and a getter in the same ?? form.
        /// </summary>
        public CWE PatientSRelationshipToInsured_72 {
            get { return patientSRelationshipToInsured ?? (patientSRelationshipToInsured = new CWE { Position = 72, Parent = Segment }); }
        }
    }
}
