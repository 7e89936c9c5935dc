namespace ZensaLor.Core.Hl7
{
  ///<summary>
  ///Represents the HL7 PD1 message segment (Patient Additional Demographic). This segment has the following fields:<para/>
  ///IS (0/*) PD1_1 Living Dependency (IS).
  ///IS (0/1) PD1_2 Living Arrangement (IS).
  ///XON (0/*) PD1_3 Patient Primary Facility (XON).
  ///XCN (0/*) PD1_4 Patient Primary Care Provider Name &amp; ID No. (XCN).
  ///IS (0/1) PD1_5 Student Indicator (IS).
  ///IS (0/1) PD1_6 Handicap (IS).
  ///IS (0/1) PD1_7 Living Will Code (IS).
  ///IS (0/1) PD1_8 Organ Donor Code (IS).
  ///ID (0/1) PD1_9 Separate Bill (ID).
  ///CX (0/*) PD1_10 Duplicate Patient (CX).
  ///CWE (0/1) PD1_11 Publicity Code (CWE).
  ///ID (0/1) PD1_12 Protection Indicator (ID).
  ///DT (0/1) PD1_13 Protection Indicator Effective Date (DT).
  ///XON (0/*) PD1_14 Place Of Worship (XON).
  ///CWE (0/*) PD1_15 Advance Directive Code (CWE).
  ///IS (0/1) PD1_16 Immunization Registry Status (IS).
  ///DT (0/1) PD1_17 Immunization Registry Status Effective Date (DT).
  ///DT (0/1) PD1_18 Publicity Code Effective Date (DT).
  ///IS (0/1) PD1_19 Military Branch (IS).
  ///IS (0/1) PD1_20 Military Rank/Grade (IS).
  ///IS (0/1) PD1_21 Military Status (IS).
  ///DT (0/1) PD1_22 Advance Directive Last Verified Date (DT). 
  ///</summary>
  public class PD1 : BaseSegment
  {
    ///<summary>
    ///Initializes a new instance of an HL7 PD1 segment.
    ///</summary>
    public PD1() : base("PD1")
    {
    }

    private FieldNodeList<IS> _LivingDependency_01 = null;
    ///<summary>
    ///IS (0/*) PD1_1 Living Dependency (IS) 
    ///</summary>
    public FieldNodeList<IS> LivingDependency_01
    {
      get { return _LivingDependency_01 ?? (_LivingDependency_01 = new FieldNodeList<IS>(Segment, 1)); }
    }

    private IS _LivingArrangement_02 = null;
    ///<summary>
    ///IS (0/1) PD1_2 Living Arrangement (IS) 
    ///</summary>
    public IS LivingArrangement_02
    {
      get { return _LivingArrangement_02 ?? (_LivingArrangement_02 = new IS { field = 2, DeclaringSegment = Segment }); }
    }

    private FieldNodeList<XON> _PatientPrimaryFacility_03 = null;
    ///<summary>
    ///XON (0/*) PD1_3 Patient Primary Facility (XON) 
    ///</summary>
    public FieldNodeList<XON> PatientPrimaryFacility_03
    {
      get { return _PatientPrimaryFacility_03 ?? (_PatientPrimaryFacility_03 = new FieldNodeList<XON>(Segment, 3)); }
    }

    private FieldNodeList<XCN> _PatientPrimaryCareProviderNameIDNo_04 = null;
    ///<summary>
    ///XCN (0/*) PD1_4 Patient Primary Care Provider Name &amp; ID No. (XCN) 
    ///</summary>
    public FieldNodeList<XCN> PatientPrimaryCareProviderNameIDNo_04
    {
      get { return _PatientPrimaryCareProviderNameIDNo_04 ?? (_PatientPrimaryCareProviderNameIDNo_04 = new FieldNodeList<XCN>(Segment, 4)); }
    }

    private IS _StudentIndicator_05 = null;
    ///<summary>
    ///IS (0/1) PD1_5 Student Indicator (IS) 
    ///</summary>
    public IS StudentIndicator_05
    {
      get { return _StudentIndicator_05 ?? (_StudentIndicator_05 = new IS { field = 5, DeclaringSegment = Segment }); }
    }

    private IS _Handicap_06 = null;
    ///<summary>
    ///IS (0/1) PD1_6 Handicap (IS) 
    ///</summary>
    public IS Handicap_06
    {
      get { return _Handicap_06 ?? (_Handicap_06 = new IS { field = 6, DeclaringSegment = Segment }); }
    }

    private IS _LivingWillCode_07 = null;
    ///<summary>
    ///IS (0/1) PD1_7 Living Will Code (IS) 
    ///</summary>
    public IS LivingWillCode_07
    {
      get { return _LivingWillCode_07 ?? (_LivingWillCode_07 = new IS { field = 7, DeclaringSegment = Segment }); }
    }

    private IS _OrganDonorCode_08 = null;
    ///<summary>
    ///IS (0/1) PD1_8 Organ Donor Code (IS) 
    ///</summary>
    public IS OrganDonorCode_08
    {
      get { return _OrganDonorCode_08 ?? (_OrganDonorCode_08 = new IS { field = 8, DeclaringSegment = Segment }); }
    }

    private ID _SeparateBill_09 = null;
    ///<summary>
    ///ID (0/1) PD1_9 Separate Bill (ID) 
    ///</summary>
    public ID SeparateBill_09
    {
      get { return _SeparateBill_09 ?? (_SeparateBill_09 = new ID { field = 9, DeclaringSegment = Segment }); }
    }

    private FieldNodeList<CX> _DuplicatePatient_10 = null;
    ///<summary>
    ///CX (0/*) PD1_10 Duplicate Patient (CX) 
    ///</summary>
    public FieldNodeList<CX> DuplicatePatient_10
    {
      get { return _DuplicatePatient_10 ?? (_DuplicatePatient_10 = new FieldNodeList<CX>(Segment, 10)); }
    }

    private CWE _PublicityCode_11 = null;
    ///<summary>
    ///CWE (0/1) PD1_11 Publicity Code (CWE) 
    ///</summary>
    public CWE PublicityCode_11
    {
      get { return _PublicityCode_11 ?? (_PublicityCode_11 = new CWE { field = 11, DeclaringSegment = Segment }); }
    }

    private ID _ProtectionIndicator_12 = null;
    ///<summary>
    ///ID (0/1) PD1_12 Protection Indicator (ID) 
    ///</summary>
    public ID ProtectionIndicator_12
    {
      get { return _ProtectionIndicator_12 ?? (_ProtectionIndicator_12 = new ID { field = 12, DeclaringSegment = Segment }); }
    }

    private DT _ProtectionIndicatorEffectiveDate_13 = null;
    ///<summary>
    ///DT (0/1) PD1_13 Protection Indicator Effective Date (DT) 
    ///</summary>
    public DT ProtectionIndicatorEffectiveDate_13
    {
      get { return _ProtectionIndicatorEffectiveDate_13 ?? (_ProtectionIndicatorEffectiveDate_13 = new DT { field = 13, DeclaringSegment = Segment }); }
    }

    private FieldNodeList<XON> _PlaceOfWorship_14 = null;
    ///<summary>
    ///XON (0/*) PD1_14 Place Of Worship (XON) 
    ///</summary>
    public FieldNodeList<XON> PlaceOfWorship_14
    {
      get { return _PlaceOfWorship_14 ?? (_PlaceOfWorship_14 = new FieldNodeList<XON>(Segment, 14)); }
    }

    private FieldNodeList<CWE> _AdvanceDirectiveCode_15 = null;
    ///<summary>
    ///CWE (0/*) PD1_15 Advance Directive Code (CWE) 
    ///</summary>
    public FieldNodeList<CWE> AdvanceDirectiveCode_15
    {
      get { return _AdvanceDirectiveCode_15 ?? (_AdvanceDirectiveCode_15 = new FieldNodeList<CWE>(Segment, 15)); }
    }

    private IS _ImmunizationRegistryStatus_16 = null;
    ///<summary>
    ///IS (0/1) PD1_16 Immunization Registry Status (IS) 
    ///</summary>
    public IS ImmunizationRegistryStatus_16
    {
      get { return _ImmunizationRegistryStatus_16 ?? (_ImmunizationRegistryStatus_16 = new IS { field = 16, DeclaringSegment = Segment }); }
    }

    private DT _ImmunizationRegistryStatusEffectiveDate_17 = null;
    ///<summary>
    ///DT (0/1) PD1_17 Immunization Registry Status Effective Date (DT) 
    ///</summary>
    public DT ImmunizationRegistryStatusEffectiveDate_17
    {
      get { return _ImmunizationRegistryStatusEffectiveDate_17 ?? (_ImmunizationRegistryStatusEffectiveDate_17 = new DT { field = 17, DeclaringSegment = Segment }); }
    }

    private DT _PublicityCodeEffectiveDate_18 = null;
    ///<summary>
    ///DT (0/1) PD1_18 Publicity Code Effective Date (DT) 
    ///</summary>
    public DT PublicityCodeEffectiveDate_18
    {
      get { return _PublicityCodeEffectiveDate_18 ?? (_PublicityCodeEffectiveDate_18 = new DT { field = 18, DeclaringSegment = Segment }); }
    }

    private IS _MilitaryBranch_19 = null;
    ///<summary>
    ///IS (0/1) PD1_19 Military Branch (IS) 
    ///</summary>
    public IS MilitaryBranch_19
    {
      get { return _MilitaryBranch_19 ?? (_MilitaryBranch_19 = new IS { field = 19, DeclaringSegment = Segment }); }
    }

    private IS _MilitaryRankGrade_20 = null;
    ///<summary>
    ///IS (0/1) PD1_20 Military Rank/Grade (IS) 
    ///</summary>
    public IS MilitaryRankGrade_20
    {
      get { return _MilitaryRankGrade_20 ?? (_MilitaryRankGrade_20 = new IS { field = 20, DeclaringSegment = Segment }); }
    }

    private IS _MilitaryStatus_21 = null;
    ///<summary>
    ///IS (0/1) PD1_21 Military Status (IS) 
    ///</summary>
    public IS MilitaryStatus_21
    {
      get { return _MilitaryStatus_21 ?? (_MilitaryStatus_21 = new IS { field = 21, DeclaringSegment = Segment }); }
    }

    private DT _AdvanceDirectiveLastVerifiedDate_22 = null;
    ///<summary>
    ///DT (0/1) PD1_22 Advance Directive Last Verified Date (DT) 
    ///</summary>
    public DT AdvanceDirectiveLastVerifiedDate_22
    {
      get { return _AdvanceDirectiveLastVerifiedDate_22 ?? (_AdvanceDirectiveLastVerifiedDate_22 = new DT { field = 22, DeclaringSegment = Segment }); }
    }
  }
}
