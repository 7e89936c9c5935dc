using System;
using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
    public class FT1 : BaseSegment
    {
        private SI setId;
        private ST transactionId;
        private ST transactionBatchId;
        private DR transactionDate;
        private DTM transactionPostingDate;
        private IS transactionType;
        private CWE transactionCode;
        private ST transactionDescription;
        private ST transactionDescriptionAlt;
        private NM transactionQuantity;
        private CP transactionAmountExtended;
        private CP transactionAmountUnit;
        private CWE departmentCode;
        private CWE insurancePlanId;
        private CP insuranceAmount;
        private PL assignedPatientLocation;
        private IS feeSchedule;
        private IS patientType;
        private FieldNodeList<CWE> diagnosisCodeFt1;
        private FieldNodeList<XCN> performedByCode;
        private FieldNodeList<XCN> orderedbyCode;
        private CP unitCost;
        private EI fillerOrderNumber;
        private FieldNodeList<XCN> enteredByCode;
        private CNE procedureCode;
        private FieldNodeList<CNE> procedureCodeModifier;
        private CWE advanBeneficiaryIsCode;
        private CWE medicallyNecessaryDuplicateProcedureReason;
        private CWE ndcCode;
        private CX paymentReferenceId;
        private FieldNodeList<SI> transactionReferenceKey;

        public FT1()
            : base("FT1")
        {
        }

        /// <summary>
        /// FT1-1 Set ID-FT1(SI)
        /// </summary>
        public SI SetID_FT1_01 => setId ?? (setId = new SI(1, Segment));

        /// <summary>
        /// FT1-2 Transaction ID(ST)
        /// </summary>
        public ST TransactionID_02 => transactionId ?? (transactionId = new ST(2, Segment));

        /// <summary>
        /// FT1-3 Transaction Batch ID(ST)
        /// </summary>
        public ST TransactionBatchID_03 => transactionBatchId ?? (transactionBatchId = new ST(3, Segment));

        /// <summary>
        /// FT1-4 Transaction Date(DR)
        /// </summary>
        public DR TransactionDate_04 => transactionDate ?? (transactionDate = new DR(4, Segment));

        /// <summary>
        /// FT1-5 Transaction Posting Date(DTM)
        /// </summary>
        public DTM TransactionPostingDate_05 => transactionPostingDate ?? (transactionPostingDate = new DTM(5, Segment));

        /// <summary>
        /// FT1-6 Transaction Type(IS)
        /// </summary>
        public IS TransactionType_06 => transactionType ?? (transactionType = new IS(6, Segment));

        /// <summary>
        /// FT1-7 Transaction Code(CWE)
        /// </summary>
        public CWE TransactionCode_07 => transactionCode ?? (transactionCode = new CWE(7, Segment));

        /// <summary>
        /// FT1-8 Transaction Description(ST)
        /// </summary>
        public ST TransactionDescription_08 => transactionDescription ?? (transactionDescription = new ST(8, Segment));

        /// <summary>
        /// FT1-9 Transaction Description Alt(ST)
        /// </summary>
        public ST TransactionDescription_Alt_09 => transactionDescriptionAlt ?? (transactionDescriptionAlt = new ST(9, Segment));

        /// <summary>
        /// FT1-10 Transaction Quantity(NM)
        /// </summary>
        public NM TransactionQuantity_10 => transactionQuantity ?? (transactionQuantity = new NM(10, Segment));

        /// <summary>
        /// FT1-11 Transaction Amount Extended(CP)
        /// </summary>
        public CP TransactionAmount_Extended_11 => transactionAmountExtended ?? (transactionAmountExtended = new CP(11, Segment));

        /// <summary>
        /// FT1-12 Transaction Amount Unit(CP)
        /// </summary>
        public CP TransactionAmount_Unit_12 => transactionAmountUnit ?? (transactionAmountUnit = new CP(12, Segment));

        /// <summary>
        /// FT1-13 Department Code(CWE)
        /// </summary>
        public CWE DepartmentCode_13 => departmentCode ?? (departmentCode = new CWE(13, Segment));

        /// <summary>
        /// FT1-14 Insurance Plan ID(CWE)
        /// </summary>
        public CWE InsurancePlanID_14 => insurancePlanId ?? (insurancePlanId = new CWE(14, Segment));

        /// <summary>
        /// FT1-15 Insurance Amount(CP)
        /// </summary>
        public CP InsuranceAmount_15 => insuranceAmount ?? (insuranceAmount = new CP(15, Segment));

        /// <summary>
        /// FT1-16 Assigned Patient Location(PL)
        /// </summary>
        public PL AssignedPatientLocation_16 => assignedPatientLocation ?? (assignedPatientLocation = new PL(16, Segment));

        /// <summary>
        /// FT1-17 Fee Schedule(IS)
        /// </summary>
        public IS FeeSchedule_17 => feeSchedule ?? (feeSchedule = new IS(17, Segment));

        /// <summary>
        /// FT1-18 Patient Type(IS)
        /// </summary>
        public IS PatientType_18 => patientType ?? (patientType = new IS(18, Segment));

        /// <summary>
        /// FT1-19 Diagnosis Code - FT1(CWE)
        /// </summary>
        public FieldNodeList<CWE> DiagnosisCode_FT1_19 => diagnosisCodeFt1 ?? (diagnosisCodeFt1 = new FieldNodeList<CWE>(Segment, 19));

        /// <summary>
        /// FT1-20 Performed By Code(XCN)
        /// </summary>
        public FieldNodeList<XCN> PerformedByCode_20 => performedByCode ?? (performedByCode = new FieldNodeList<XCN>(Segment, 20));

        /// <summary>
        /// FT1-21 Ordered By Code(XCN)
        /// </summary>
        public FieldNodeList<XCN> OrderedByCode_21 => orderedbyCode ?? (orderedbyCode = new FieldNodeList<XCN>(Segment, 21));

        /// <summary>
        /// FT1-22 Unit Cost(CP)
        /// </summary>
        public CP UnitCost_22 => unitCost ?? (unitCost = new CP(22, Segment));

        /// <summary>
        /// FT1-23 Filler Order Number(EI)
        /// </summary>
        public EI FillerOrderNumber_23 => fillerOrderNumber ?? (fillerOrderNumber = new EI(23, Segment));

        /// <summary>
        /// FT1-24 Entered By Code(XCN)
        /// </summary>
        public FieldNodeList<XCN> EnteredByCode_24 => enteredByCode ?? (enteredByCode = new FieldNodeList<XCN>(Segment, 24));

        /// <summary>
        /// FT1-25 Procedure Code(CNE)
        /// </summary>
        public CNE ProcedureCode_25 => procedureCode ?? (procedureCode = new CNE(25, Segment));

        /// <summary>
        /// FT1-26 Procedure Code Modifier(CNE)
        /// </summary>
        public FieldNodeList<CNE> ProcedureCodeModifier_26 => procedureCodeModifier ?? (procedureCodeModifier = new FieldNodeList<CNE>(Segment, 26));

        /// <summary>
        /// FT1-27 Advanced Beneficiary Notice Code(CWE)
        /// </summary>
        public CWE AdvancedBeneficiaryNoticeCode_27 => advanBeneficiaryIsCode ?? (advanBeneficiaryIsCode = new CWE(27, Segment));

        /// <summary>
        /// FT1-28 Medically Necessary Duplicate Procedure Reason(CWE)
        /// </summary>
        public CWE MedicallyNecessaryDuplicateProcedureReason_28 => medicallyNecessaryDuplicateProcedureReason ?? (medicallyNecessaryDuplicateProcedureReason = new CWE(28, Segment));

        /// <summary>
        /// FT1-29 NDC Code(CWE)
        /// </summary>
        public CWE NDCCode_29 => ndcCode ?? (ndcCode = new CWE(29, Segment));

        /// <summary>
        /// FT1-30 Payment Reference ID(CX)
        /// </summary>
        public CX PaymentReferenceID_30 => paymentReferenceId ?? (paymentReferenceId = new CX(30, Segment));

        /// <summary>
        /// FT1-31 Transaction Reference Key(SI)
        /// </summary>
        public FieldNodeList<SI> TransactionReferenceKey_31 => transactionReferenceKey ?? (transactionReferenceKey = new FieldNodeList<SI>(Segment, 31));
    }

    public class FTS : BaseSegment
    {
        private NM fileBatchCount;
        private ST fileTrailerComment;
        public FTS() : base("FTS") { }

        /// <summary>
        /// FTS-1 File Batch Count(NM)
        /// </summary>
        public NM FileBatchCount_01 => fileBatchCount ?? (fileBatchCount = new NM(1, Segment));

        /// <summary>
        /// FTS-2 File Trailer Comment(ST)
        /// </summary>
        public ST FileTrailerComment_02 => fileTrailerComment ?? (fileTrailerComment = new ST(2, Segment));
    }

    public class GOL : BaseSegment
    {
        private ID actionCode;
        private DTM actionDateTime;
        private CWE goalId;
        private EI goalInstanceId;
        private EI episodeOfCareId;
        private NM goalListPriority;
        private DTM goalEstablishedDateTime;
        private DTM expectedGoalAchieveDateTime;
        private CWE goalClassification;
        private CWE goalManagementDiscipline;
        private CWE currentGoalReviewStatus;
        private DTM currentGoalReviewDateTime;
        private DTM nextGoalReviewDateTime;
        private DTM previousGoalReviewDateTime;
        private TQ goalReviewInterval;
        private CWE goalEvaluation;
        private FieldNodeList<ST> goalEvaluationComment;
        private CWE goalLifeCycleStatus;
        private DTM goalLifeCycleStatusDateTime;
        private FieldNodeList<CWE> goalTargetType;
        private FieldNodeList<XPN> goalTargetName;
        private CNE moodCode;
        public GOL() : base("GOL") { }

        /// <summary>
        /// GOL-1 Action Code(ID)
        /// </summary>
        public ID ActionCode_01 => actionCode ?? (actionCode = new ID(1, Segment));

        /// <summary>
        /// GOL-2 Action Date/Time(DTM)
        /// </summary>
        public DTM ActionDateTime_02 => actionDateTime ?? (actionDateTime = new DTM(2, Segment));

        /// <summary>
        /// GOL-3 Goal ID(CWE)
        /// </summary>
        public CWE GoalID_03 => goalId ?? (goalId = new CWE(3, Segment));

        /// <summary>
        /// GOL-4 Goal Instance ID(EI)
        /// </summary>
        public EI GoalInstanceID_04 => goalInstanceId ?? (goalInstanceId = new EI(4, Segment));

        /// <summary>
        /// GOL-5 Episode of Care ID(EI)
        /// </summary>
        public EI EpisodeOfCareID_05 => episodeOfCareId ?? (episodeOfCareId = new EI(5, Segment));

        /// <summary>
        /// GOL-6 Goal List Priority(NM)
        /// </summary>
        public NM GoalListPriority_06 => goalListPriority ?? (goalListPriority = new NM(6, Segment));

        /// <summary>
        /// GOL-7 Goal Established Date/Time(DTM)
        /// </summary>
        public DTM GoalEstablishedDateTime_07 => goalEstablishedDateTime ?? (goalEstablishedDateTime = new DTM(7, Segment));

        /// <summary>
        /// GOL-8 Expected Goal Achieve Date/Time(DTM)
        /// </summary>
        public DTM ExpectedGoalAchieveDateTime_08 => expectedGoalAchieveDateTime ?? (expectedGoalAchieveDateTime = new DTM(8, Segment));

        /// <summary>
        /// GOL-9 Goal Classification(CWE)
        /// </summary>
        public CWE GoalClassification_09 => goalClassification ?? (goalClassification = new CWE(9, Segment));

        /// <summary>
        /// GOL-10 Goal Management Discipline(CWE)
        /// </summary>
        public CWE GoalManagementDiscipline_10 => goalManagementDiscipline ?? (goalManagementDiscipline = new CWE(10, Segment));

        /// <summary>
        /// GOL-11 Current Goal Review Status(CWE)
        /// </summary>
        public CWE CurrentGoalReviewStatus_11 => currentGoalReviewStatus ?? (currentGoalReviewStatus = new CWE(11, Segment));

        /// <summary>
        /// GOL-12 Current Goal Review Date/Time(DTM)
        /// </summary>
        public DTM CurrentGoalReviewDateTime_12 => currentGoalReviewDateTime ?? (currentGoalReviewDateTime = new DTM(12, Segment));

        /// <summary>
        /// GOL-13 Next Goal Review Date/Time(DTM)
        /// </summary>
        public DTM NextGoalReviewDateTime_13 => nextGoalReviewDateTime ?? (nextGoalReviewDateTime = new DTM(13, Segment));

        /// <summary>
        /// GOL-14 Previous Goal Review Date/Time(DTM)
        /// </summary>
        public DTM PreviousGoalReviewDateTime_14 => previousGoalReviewDateTime ?? (previousGoalReviewDateTime = new DTM(14, Segment));

        /// <summary>
        /// GOL-15 Goal Review Interval(TQ)
        /// </summary>
        public TQ GoalReviewInterval_15 => goalReviewInterval ?? (goalReviewInterval = new TQ(15, Segment));

        /// <summary>
        /// GOL-16 Goal Evaluation(CWE)
        /// </summary>
        public CWE GoalEvaluation_16 => goalEvaluation ?? (goalEvaluation = new CWE(16, Segment));

        /// <summary>
        /// GOL-17 Goal Evaluation Comment(ST)
        /// </summary>
        public FieldNodeList<ST> GoalEvaluationComment_17 => goalEvaluationComment ?? (goalEvaluationComment = new FieldNodeList<ST>(Segment, 17));

        /// <summary>
        /// GOL-18 Goal Life Cycle Status(CWE)
        /// </summary>
        public CWE GoalLifeCycleStatus_18 => goalLifeCycleStatus ?? (goalLifeCycleStatus = new CWE(18, Segment));

        /// <summary>
        /// GOL-19 Goal Life Cycle Status Date/Time(DTM)
        /// </summary>
        public DTM GoalLifeCycleStatusDateTime_19 => goalLifeCycleStatusDateTime ?? (goalLifeCycleStatusDateTime = new DTM(19, Segment));

        /// <summary>
        /// GOL-20 Goal Target Type(CWE)
        /// </summary>
        public FieldNodeList<CWE> GoalTargetType_20 => goalTargetType ?? (goalTargetType = new FieldNodeList<CWE>(Segment, 20));

        /// <summary>
        /// GOL-21 Goal Target Name(XPN)
        /// </summary>
        public FieldNodeList<XPN> GoalTargetName_21 => goalTargetName ?? (goalTargetName = new FieldNodeList<XPN>(Segment, 21));

        /// <summary>
        /// GOL-22 Mood Code(CNE)
        /// </summary>
        public CNE MoodCode_22 => moodCode ?? (moodCode = new CNE(22, Segment));
    }

    public class GP1 : BaseSegment
    {
        private IS typeBillCode;
        private FieldNodeList<IS> revenueCode;
        private IS overallClaimDisposictionCode;
        private FieldNodeList<IS> oCEEditsPerVisit_code;
        private CP outlierCost;
        public GP1() : base("GP1") { }

        /// <summary>
        /// GP1-1 Type of Bill Code(IS)
        /// </summary>
        public IS TypeOfBillCode_01 => typeBillCode ?? (typeBillCode = new IS(1, Segment));

        /// <summary>
        /// GP1-2 Revenue Code(IS)
        /// </summary>
        public FieldNodeList<IS> RevenueCode_02 => revenueCode ?? (revenueCode = new FieldNodeList<IS>(Segment, 2));

        /// <summary>
        /// GP1-3 Overall Claim Disposition Code(IS)
        /// </summary>
        public IS OverallClaimDispositionCode_03 => overallClaimDisposictionCode ?? (overallClaimDisposictionCode = new IS(3, Segment));

        /// <summary>
        /// GP1-4 OCE Edits per Visit Code(IS)
        /// </summary>
        public FieldNodeList<IS> OCEEditsPerVisitCode_04 => oCEEditsPerVisit_code ?? (oCEEditsPerVisit_code = new FieldNodeList<IS>(Segment, 4));

        /// <summary>
        /// GP1-5 Outlier Cost(CP)
        /// </summary>
        public CP OutlierCost_05 => outlierCost ?? (outlierCost = new CP(5, Segment));
    }
}
