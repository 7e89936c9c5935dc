using System;

namespace ZensaLor.Core.Hl7
{
  ///<summary>
  ///Represents the HL7 OVR message segment (Override). This segment has the following fields:<para/>
  ///CWE (0/1) OVR_1 Business Rule Override Type (CWE).
  ///CWE (0/1) OVR_2 Business Rule Override Code (CWE).
  ///TX (0/1) OVR_3 Override Comments (TX).
  ///XCN (0/1) OVR_4 Override Entered By (XCN).
  ///XCN (0/1) OVR_5 Override Authorized By (XCN). 
  ///</summary>
  public class OVR : BaseSegment
  {
    ///<summary>
    ///Initializes a new instance of an HL7 OVR segment.
    ///</summary>
    public OVR() : base("OVR")
    {
    }

    private CWE _BusinessRuleOverrideType_01 = null;
    ///<summary>
    ///CWE (0/1) OVR_1 Business Rule Override Type (CWE) 
    ///</summary>
    public CWE BusinessRuleOverrideType_01
    {
      get { return _BusinessRuleOverrideType_01 ?? (_BusinessRuleOverrideType_01 = new CWE { field = 1, DeclaringSegment = Segment }); }
    }

    private CWE _BusinessRuleOverrideCode_02 = null;
    ///<summary>
    ///CWE (0/1) OVR_2 Business Rule Override Code (CWE) 
    ///</summary>
    public CWE BusinessRuleOverrideCode_02
    {
      get { return _BusinessRuleOverrideCode_02 ?? (_BusinessRuleOverrideCode_02 = new CWE { field = 2, DeclaringSegment = Segment }); }
    }

    private TX _OverrideComments_03 = null;
    ///<summary>
    ///TX (0/1) OVR_3 Override Comments (TX) 
    ///</summary>
    public TX OverrideComments_03
    {
      get { return _OverrideComments_03 ?? (_OverrideComments_03 = new TX { field = 3, DeclaringSegment = Segment }); }
    }

    private XCN _OverrideEnteredBy_04 = null;
    ///<summary>
    ///XCN (0/1) OVR_4 Override Entered By (XCN) 
    ///</summary>
    public XCN OverrideEnteredBy_04
    {
      get { return _OverrideEnteredBy_04 ?? (_OverrideEnteredBy_04 = new XCN { field = 4, DeclaringSegment = Segment }); }
    }

    private XCN _OverrideAuthorizedBy_05 = null;
    ///<summary>
    ///XCN (0/1) OVR_5 Override Authorized By (XCN) 
    ///</summary>
    public XCN OverrideAuthorizedBy_05
    {
      get { return _OverrideAuthorizedBy_05 ?? (_OverrideAuthorizedBy_05 = new XCN { field = 5, DeclaringSegment = Segment }); }
    }
  }
}
