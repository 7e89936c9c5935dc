using System;

namespace ZensaLor.Core.Hl7
{
  ///<summary>
  ///Represents the HL7 ORG message segment (Organization). This segment has the following fields:<para/>
  ///SI (0/1) ORG_1 SetID - ORG (SI).
  ///CWE (0/1) ORG_2 Organization Unit Code (CWE).
  ///CWE (0/1) ORG_3 Organization Unit Type Code (CWE).
  ///ID (0/1) ORG_4 Primary Org Unit Indicator (ID).
  ///CX (0/1) ORG_5 Practitioner Org Unit Identifier (CX).
  ///CWE (0/1) ORG_6 Health Care Provider Type Code (CWE).
  ///CWE (0/1) ORG_7 Health Care Provider Classification Code (CWE).
  ///CWE (0/1) ORG_8 Health Care Provider Area of Specialization Code (CWE).
  ///DR (0/1) ORG_9 Effective Date Range (DR).
  ///CWE (0/1) ORG_10 Employment Status Code (CWE).
  ///ID (0/1) ORG_11 Board Approval Indicator (ID).
  ///ID (0/1) ORG_12 Primary Care Physician Indicator (ID). 
  ///</summary>
  public class ORG : BaseSegment
  {
    ///<summary>
    ///Initializes a new instance of an HL7 ORG segment.
    ///</summary>
    public ORG() : base("ORG")
    {
    }

    private SI _SetID_ORG_01 = null;
    ///<summary>
    ///SI (0/1) ORG_1 SetID - ORG (SI) 
    ///</summary>
    public SI SetID_ORG_01
    {
      get { return _SetID_ORG_01 ?? (_SetID_ORG_01 = new SI { field = 1, DeclaringSegment = Segment }); }
    }

    private CWE _OrganizationUnitCode_02 = null;
    ///<summary>
    ///CWE (0/1) ORG_2 Organization Unit Code (CWE) 
    ///</summary>
    public CWE OrganizationUnitCode_02
    {
      get { return _OrganizationUnitCode_02 ?? (_OrganizationUnitCode_02 = new CWE { field = 2, DeclaringSegment = Segment }); }
    }

    private CWE _OrganizationUnitTypeCode_03 = null;
    ///<summary>
    ///CWE (0/1) ORG_3 Organization Unit Type Code (CWE) 
    ///</summary>
    public CWE OrganizationUnitTypeCode_03
    {
      get { return _OrganizationUnitTypeCode_03 ?? (_OrganizationUnitTypeCode_03 = new CWE { field = 3, DeclaringSegment = Segment }); }
    }

    private ID _PrimaryOrgUnitIndicator_04 = null;
    ///<summary>
    ///ID (0/1) ORG_4 Primary Org Unit Indicator (ID) 
    ///</summary>
    public ID PrimaryOrgUnitIndicator_04
    {
      get { return _PrimaryOrgUnitIndicator_04 ?? (_PrimaryOrgUnitIndicator_04 = new ID { field = 4, DeclaringSegment = Segment }); }
    }

    private CX _PractitionerOrgUnitIdentifier_05 = null;
    ///<summary>
    ///CX (0/1) ORG_5 Practitioner Org Unit Identifier (CX) 
    ///</summary>
    public CX PractitionerOrgUnitIdentifier_05
    {
      get { return _PractitionerOrgUnitIdentifier_05 ?? (_PractitionerOrgUnitIdentifier_05 = new CX { field = 5, DeclaringSegment = Segment }); }
    }

    private CWE _HealthCareProviderTypeCode_06 = null;
    ///<summary>
    ///CWE (0/1) ORG_6 Health Care Provider Type Code (CWE) 
    ///</summary>
    public CWE HealthCareProviderTypeCode_06
    {
      get { return _HealthCareProviderTypeCode_06 ?? (_HealthCareProviderTypeCode_06 = new CWE { field = 6, DeclaringSegment = Segment }); }
    }

    private CWE _HealthCareProviderClassificationCode_07 = null;
    ///<summary>
    ///CWE (0/1) ORG_7 Health Care Provider Classification Code (CWE) 
    ///</summary>
    public CWE HealthCareProviderClassificationCode_07
    {
      get { return _HealthCareProviderClassificationCode_07 ?? (_HealthCareProviderClassificationCode_07 = new CWE { field = 7, DeclaringSegment = Segment }); }
    }

    private CWE _HealthCareProviderAreaOfSpecializationCode_08 = null;
    ///<summary>
    ///CWE (0/1) ORG_8 Health Care Provider Area of Specialization Code (CWE) 
    ///</summary>
    public CWE HealthCareProviderAreaOfSpecializationCode_08
    {
      get { return _HealthCareProviderAreaOfSpecializationCode_08 ?? (_HealthCareProviderAreaOfSpecializationCode_08 = new CWE { field = 8, DeclaringSegment = Segment }); }
    }

    private DR _EffectiveDateRange_09 = null;
    ///<summary>
    ///DR (0/1) ORG_9 Effective Date Range (DR) 
    ///</summary>
    public DR EffectiveDateRange_09
    {
      get { return _EffectiveDateRange_09 ?? (_EffectiveDateRange_09 = new DR { field = 9, DeclaringSegment = Segment }); }
    }

    private CWE _EmploymentStatusCode_10 = null;
    ///<summary>
    ///CWE (0/1) ORG_10 Employment Status Code (CWE) 
    ///</summary>
    public CWE EmploymentStatusCode_10
    {
      get { return _EmploymentStatusCode_10 ?? (_EmploymentStatusCode_10 = new CWE { field = 10, DeclaringSegment = Segment }); }
    }

    private ID _BoardApprovalIndicator_11 = null;
    ///<summary>
    ///ID (0/1) ORG_11 Board Approval Indicator (ID) 
    ///</summary>
    public ID BoardApprovalIndicator_11
    {
      get { return _BoardApprovalIndicator_11 ?? (_BoardApprovalIndicator_11 = new ID { field = 11, DeclaringSegment = Segment }); }
    }

    private ID _PrimaryCarePhysicianIndicator_12 = null;
    ///<summary>
    ///ID (0/1) ORG_12 Primary Care Physician Indicator (ID) 
    ///</summary>
    public ID PrimaryCarePhysicianIndicator_12
    {
      get { return _PrimaryCarePhysicianIndicator_12 ?? (_PrimaryCarePhysicianIndicator_12 = new ID { field = 12, DeclaringSegment = Segment }); }
    }
  }
}
