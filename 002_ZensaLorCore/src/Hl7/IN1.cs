/*
 * Exposes the 53 fields of an HL7 IN1 insurance segment as typed accessors that are created only
 * when first read. Each property checks its backing field; on the first read it builds a wrapper
 * bound to the inherited Segment and to that field's position, caches it, and returns the same
 * instance on every later read. Single-valued fields get their wrapper through FieldIndex and
 * Segment object initializers. Fields that hold lists use FieldNodeList<T>, which takes the same
 * two values through its constructor. No accessor here reads or writes field content itself; that
 * work belongs to the wrapper types.
 */
namespace ZensaLor.Core.Hl7 {
    public class IN1 : BaseSegment {
        /// <summary>
        /// Backing caches for the properties below: each stays null until its property is first
        /// read, then holds the one wrapper that property will keep returning. The numeric suffix
        /// of each name is the field position passed to its wrapper.
        /// </summary>
        private SI _setID_IN1_01;
        private CWE _insurancePlanID_02;
        /// <summary>
        /// List-typed caches are FieldNodeList&lt;T&gt; instances, which take Segment and the
        /// position through the constructor rather than through initializers. All positions have
        /// this same numbering, so, for example, _insuranceCompanyID_03 maps to position 3.
        /// </summary>
        private FieldNodeList<CX> _insuranceCompanyID_03;
        private FieldNodeList<XON> _insuranceCompanyName_04;
        private FieldNodeList<XAD> _insuranceCompanyAddress_05;
        private FieldNodeList<XPN> _insuranceCoContactPerson_06;
        private FieldNodeList<XTN> _insuranceCoPhoneNumber_07;
        private ST _groupNumber_08;
        private FieldNodeList<XON> _groupName_09;
        private FieldNodeList<CX> _insuredSGroupEmpID_10;
        private FieldNodeList<XON> _insuredSGroupEmpName_11;
        private DT _planEffectiveDate_12;
        private DT _planExpirationDate_13;
        private AUI _authorizationInformation_14;
        private IS _planType_15;
        private FieldNodeList<XPN> _nameOfInsured_16;
        private CWE _insuredSRelationshipToPatient_17;
        private DTM _insuredSDateOfBirth_18;
        private FieldNodeList<XAD> _insuredSAddress_19;
        private IS _assignmentOfBenefits_20;
        private IS _coordinationOfBenefits_21;
        private ST _coordOfBenPriority_22;
        private ID _noticeOfAdmissionFlag_23;
        private DT _noticeOfAdmissionDate_24;
        private ID _reportOfEligibilityFlag_25;
        private DT _reportOfEligibilityDate_26;
        private IS _releaseInformationCode_27;
        private ST _pre_AdmitCert_28;
        private DTM _verificationDateTime_29;
        private FieldNodeList<XCN> _verificationBy_30;
        private IS _typeOfAgreementCode_31;
        private IS _billingStatus_32;
        private NM _lifetimeReserveDays_33;
        private NM _delayBeforeLRDay_34;
        private IS _companyPlanCode_35;
        private ST _policyNumber_36;
        private CP _policyDeductible_37;
        private CP _policyLimit_Amount_38;
        private NM _policyLimit_Days_39;
        private CP _roomRate_Semi_Private_40;
        private CP _roomRate_Private_41;
        private CWE _insuredSEmploymentStatus_42;
        private IS _insuredSAdministrativeSex_43;
        private FieldNodeList<XAD> _insuredSEmployerSAddress_44;
        private ST _verificationStatus_45;
        private IS _priorInsurancePlanID_46;
        private IS _coverageType_47;
        private IS _handicap_48;
        private FieldNodeList<CX> _insuredSIDNumber_49;
        private IS _signatureCode_50;
        private DT _signatureCodeDate_51;
        private ST _insuredSBirthPlace_52;
        private IS _vIPIndicator_53;

        /// <summary>
        /// Passes the segment identifier "IN1" to BaseSegment; no field wrappers are created here,
        /// so a new IN1 allocates nothing beyond the base until a property is read.
        /// </summary>
        public IN1() : base("IN1") {
        }

        /// <summary>
        /// The ?? operator returns the cached wrapper when present; otherwise the assignment inside
        /// the parentheses creates it, stores it and yields it. The wrapper reads Segment only at
        /// creation, so it keeps whatever Segment held at that moment, even if Segment changes
        /// later.
        /// </summary>
        public SI SetID_IN1_01 {
            get { return _setID_IN1_01 ?? (_setID_IN1_01 = new SI { FieldIndex = 1, Segment = Segment }); }
        }

        /// <summary>
        /// Same lazy pattern with FieldIndex 2; the index in the initializer must match the field's
        /// real position, because nothing else ties the property to its place in the segment.
        /// </summary>
        public CWE InsurancePlanID_02 {
            get { return _insurancePlanID_02 ?? (_insurancePlanID_02 = new CWE { FieldIndex = 2, Segment = Segment }); }
        }

        /// <summary>
        /// For lists, the position is the second constructor argument, so (Segment, 3) binds this
        /// list to position 3 in the same way that FieldIndex = 3 would for a single value.
        /// </summary>
        public FieldNodeList<CX> InsuranceCompanyID_03 {
            get { return _insuranceCompanyID_03 ?? (_insuranceCompanyID_03 = new FieldNodeList<CX>(Segment, 3)); }
        }

        public FieldNodeList<XON> InsuranceCompanyName_04 {
            get { return _insuranceCompanyName_04 ?? (_insuranceCompanyName_04 = new FieldNodeList<XON>(Segment, 4)); }
        }

        public FieldNodeList<XAD> InsuranceCompanyAddress_05 {
            get { return _insuranceCompanyAddress_05 ?? (_insuranceCompanyAddress_05 = new FieldNodeList<XAD>(Segment, 5)); }
        }

        public FieldNodeList<XPN> InsuranceCoContactPerson_06 {
            get { return _insuranceCoContactPerson_06 ?? (_insuranceCoContactPerson_06 = new FieldNodeList<XPN>(Segment, 6)); }
        }

        public FieldNodeList<XTN> InsuranceCoPhoneNumber_07 {
            get { return _insuranceCoPhoneNumber_07 ?? (_insuranceCoPhoneNumber_07 = new FieldNodeList<XTN>(Segment, 7)); }
        }

        /// <summary>
        /// FieldIndex 8 here; renumbering a property means changing both the name suffix and this
        /// value, since only the value is used.
        /// </summary>
        public ST GroupNumber_08 {
            get { return _groupNumber_08 ?? (_groupNumber_08 = new ST { FieldIndex = 8, Segment = Segment }); }
        }

        public FieldNodeList<XON> GroupName_09 {
            get { return _groupName_09 ?? (_groupName_09 = new FieldNodeList<XON>(Segment, 9)); }
        }

        public FieldNodeList<CX> InsuredSGroupEmpID_10 {
            get { return _insuredSGroupEmpID_10 ?? (_insuredSGroupEmpID_10 = new FieldNodeList<CX>(Segment, 10)); }
        }

        public FieldNodeList<XON> InsuredSGroupEmpName_11 {
            get { return _insuredSGroupEmpName_11 ?? (_insuredSGroupEmpName_11 = new FieldNodeList<XON>(Segment, 11)); }
        }

        /// <summary>
        /// Positions 12 and 13 use the same date type, so only FieldIndex separates the effective
        /// date from the expiration date; swapping the two numbers would silently swap the values
        /// read.
        /// </summary>
        public DT PlanEffectiveDate_12 {
            get { return _planEffectiveDate_12 ?? (_planEffectiveDate_12 = new DT { FieldIndex = 12, Segment = Segment }); }
        }

        public DT PlanExpirationDate_13 {
            get { return _planExpirationDate_13 ?? (_planExpirationDate_13 = new DT { FieldIndex = 13, Segment = Segment }); }
        }

        /// <summary>
        /// Position 14 uses its own wrapper type; the same Segment is shared by every wrapper in
        /// this class, so all of them address one segment.
        /// </summary>
        public AUI AuthorizationInformation_14 {
            get { return _authorizationInformation_14 ?? (_authorizationInformation_14 = new AUI { FieldIndex = 14, Segment = Segment }); }
        }

        public IS PlanType_15 {
            get { return _planType_15 ?? (_planType_15 = new IS { FieldIndex = 15, Segment = Segment }); }
        }

        /// <summary>
        /// The insured person's name at position 16 is a list; each read returns the same
        /// FieldNodeList instance, so changes made through it stay visible on the next read.
        /// </summary>
        public FieldNodeList<XPN> NameOfInsured_16 {
            get { return _nameOfInsured_16 ?? (_nameOfInsured_16 = new FieldNodeList<XPN>(Segment, 16)); }
        }

        public CWE InsuredSRelationshipToPatient_17 {
            get { return _insuredSRelationshipToPatient_17 ?? (_insuredSRelationshipToPatient_17 = new CWE { FieldIndex = 17, Segment = Segment }); }
        }

        /// <summary>
        /// Position 18 uses the same type as position 29, so again only FieldIndex tells the two
        /// values apart.
        /// </summary>
        public DTM InsuredSDateOfBirth_18 {
            get { return _insuredSDateOfBirth_18 ?? (_insuredSDateOfBirth_18 = new DTM { FieldIndex = 18, Segment = Segment }); }
        }

        public FieldNodeList<XAD> InsuredSAddress_19 {
            get { return _insuredSAddress_19 ?? (_insuredSAddress_19 = new FieldNodeList<XAD>(Segment, 19)); }
        }

        public IS AssignmentOfBenefits_20 {
            get { return _assignmentOfBenefits_20 ?? (_assignmentOfBenefits_20 = new IS { FieldIndex = 20, Segment = Segment }); }
        }

        public IS CoordinationOfBenefits_21 {
            get { return _coordinationOfBenefits_21 ?? (_coordinationOfBenefits_21 = new IS { FieldIndex = 21, Segment = Segment }); }
        }

        public ST CoordOfBenPriority_22 {
            get { return _coordOfBenPriority_22 ?? (_coordOfBenPriority_22 = new ST { FieldIndex = 22, Segment = Segment }); }
        }

        /// <summary>
        /// Positions 23 and 25 each pair a flag with a date at the next position, 24 and 26; each
        /// member of a pair is a separate wrapper with its own index.
        /// </summary>
        public ID NoticeOfAdmissionFlag_23 {
            get { return _noticeOfAdmissionFlag_23 ?? (_noticeOfAdmissionFlag_23 = new ID { FieldIndex = 23, Segment = Segment }); }
        }

        public DT NoticeOfAdmissionDate_24 {
            get { return _noticeOfAdmissionDate_24 ?? (_noticeOfAdmissionDate_24 = new DT { FieldIndex = 24, Segment = Segment }); }
        }

        public ID ReportOfEligibilityFlag_25 {
            get { return _reportOfEligibilityFlag_25 ?? (_reportOfEligibilityFlag_25 = new ID { FieldIndex = 25, Segment = Segment }); }
        }

        public DT ReportOfEligibilityDate_26 {
            get { return _reportOfEligibilityDate_26 ?? (_reportOfEligibilityDate_26 = new DT { FieldIndex = 26, Segment = Segment }); }
        }

        public IS ReleaseInformationCode_27 {
            get { return _releaseInformationCode_27 ?? (_releaseInformationCode_27 = new IS { FieldIndex = 27, Segment = Segment }); }
        }

        public ST Pre_AdmitCert_28 {
            get { return _pre_AdmitCert_28 ?? (_pre_AdmitCert_28 = new ST { FieldIndex = 28, Segment = Segment }); }
        }

        public DTM VerificationDateTime_29 {
            get { return _verificationDateTime_29 ?? (_verificationDateTime_29 = new DTM { FieldIndex = 29, Segment = Segment }); }
        }

        /// <summary>
        /// Position 30 is the one list of this element type in the segment; its cache starts null
        /// like every other cache.
        /// </summary>
        public FieldNodeList<XCN> VerificationBy_30 {
            get { return _verificationBy_30 ?? (_verificationBy_30 = new FieldNodeList<XCN>(Segment, 30)); }
        }

        public IS TypeOfAgreementCode_31 {
            get { return _typeOfAgreementCode_31 ?? (_typeOfAgreementCode_31 = new IS { FieldIndex = 31, Segment = Segment }); }
        }

        public IS BillingStatus_32 {
            get { return _billingStatus_32 ?? (_billingStatus_32 = new IS { FieldIndex = 32, Segment = Segment }); }
        }

        /// <summary>
        /// Positions 33, 34 and 39 share the same wrapper type and differ only by index.
        /// </summary>
        public NM LifetimeReserveDays_33 {
            get { return _lifetimeReserveDays_33 ?? (_lifetimeReserveDays_33 = new NM { FieldIndex = 33, Segment = Segment }); }
        }

        public NM DelayBeforeLRDay_34 {
            get { return _delayBeforeLRDay_34 ?? (_delayBeforeLRDay_34 = new NM { FieldIndex = 34, Segment = Segment }); }
        }

        public IS CompanyPlanCode_35 {
            get { return _companyPlanCode_35 ?? (_companyPlanCode_35 = new IS { FieldIndex = 35, Segment = Segment }); }
        }

        public ST PolicyNumber_36 {
            get { return _policyNumber_36 ?? (_policyNumber_36 = new ST { FieldIndex = 36, Segment = Segment }); }
        }

        /// <summary>
        /// Positions 37, 38, 40 and 41 share one wrapper type, with each amount separated by its
        /// FieldIndex value. For example, PolicyLimit_Amount_38 passes 38.
        /// </summary>
        public CP PolicyDeductible_37 {
            get { return _policyDeductible_37 ?? (_policyDeductible_37 = new CP { FieldIndex = 37, Segment = Segment }); }
        }

        public CP PolicyLimit_Amount_38 {
            get { return _policyLimit_Amount_38 ?? (_policyLimit_Amount_38 = new CP { FieldIndex = 38, Segment = Segment }); }
        }

        /// <summary>
        /// Position 39 sits between cost fields but uses the same type as positions 33 and 34,
        /// following the field's declared type rather than its neighbors.
        /// </summary>
        public NM PolicyLimit_Days_39 {
            get { return _policyLimit_Days_39 ?? (_policyLimit_Days_39 = new NM { FieldIndex = 39, Segment = Segment }); }
        }

        public CP RoomRate_Semi_Private_40 {
            get { return _roomRate_Semi_Private_40 ?? (_roomRate_Semi_Private_40 = new CP { FieldIndex = 40, Segment = Segment }); }
        }

        public CP RoomRate_Private_41 {
            get { return _roomRate_Private_41 ?? (_roomRate_Private_41 = new CP { FieldIndex = 41, Segment = Segment }); }
        }

        /// <summary>
        /// Position 42 uses the same type as positions 2 and 17; each of those properties caches
        /// its own separate instance.
        /// </summary>
        public CWE InsuredSEmploymentStatus_42 {
            get { return _insuredSEmploymentStatus_42 ?? (_insuredSEmploymentStatus_42 = new CWE { FieldIndex = 42, Segment = Segment }); }
        }

        public IS InsuredSAdministrativeSex_43 {
            get { return _insuredSAdministrativeSex_43 ?? (_insuredSAdministrativeSex_43 = new IS { FieldIndex = 43, Segment = Segment }); }
        }

        /// <summary>
        /// Position 44 is the third address list after positions 5 and 19, and each has its own
        /// FieldNodeList bound to its own index.
        /// </summary>
        public FieldNodeList<XAD> InsuredSEmployerSAddress_44 {
            get { return _insuredSEmployerSAddress_44 ?? (_insuredSEmployerSAddress_44 = new FieldNodeList<XAD>(Segment, 44)); }
        }

        public ST VerificationStatus_45 {
            get { return _verificationStatus_45 ?? (_verificationStatus_45 = new ST { FieldIndex = 45, Segment = Segment }); }
        }

        public IS PriorInsurancePlanID_46 {
            get { return _priorInsurancePlanID_46 ?? (_priorInsurancePlanID_46 = new IS { FieldIndex = 46, Segment = Segment }); }
        }

        public IS CoverageType_47 {
            get { return _coverageType_47 ?? (_coverageType_47 = new IS { FieldIndex = 47, Segment = Segment }); }
        }

        public IS Handicap_48 {
            get { return _handicap_48 ?? (_handicap_48 = new IS { FieldIndex = 48, Segment = Segment }); }
        }

        /// <summary>
        /// Position 49 reuses the list element type of positions 3 and 10 with a distinct index.
        /// </summary>
        public FieldNodeList<CX> InsuredSIDNumber_49 {
            get { return _insuredSIDNumber_49 ?? (_insuredSIDNumber_49 = new FieldNodeList<CX>(Segment, 49)); }
        }

        public IS SignatureCode_50 {
            get { return _signatureCode_50 ?? (_signatureCode_50 = new IS { FieldIndex = 50, Segment = Segment }); }
        }

        /// <summary>
        /// Position 51 pairs with the signature code at position 50 as two separate wrappers.
        /// </summary>
        public DT SignatureCodeDate_51 {
            get { return _signatureCodeDate_51 ?? (_signatureCodeDate_51 = new DT { FieldIndex = 51, Segment = Segment }); }
        }

        public ST InsuredSBirthPlace_52 {
            get { return _insuredSBirthPlace_52 ?? (_insuredSBirthPlace_52 = new ST { FieldIndex = 52, Segment = Segment }); }
        }

        /// <summary>
        /// Position 53 is the highest index any property in this class passes; no accessor here
        /// addresses a position beyond it.
        /// </summary>
        public IS VIPIndicator_53 {
            get { return _vIPIndicator_53 ?? (_vIPIndicator_53 = new IS { FieldIndex = 53, Segment = Segment }); }
        }
    }
}
