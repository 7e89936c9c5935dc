namespace ZensaLor.Core.Hl7
{
  ///<summary>
  ///Represents the HL7 PCE message segment (Pharmacy/Treatment Encoded Order). This segment has the following fields:<para/>
  ///SI (0/1) PCE_1 Set ID -PCE (SI).
  ///IS (0/1) PCE_2 Cost Center Account Number (IS).
  ///CWE (0/1) PCE_3 Transaction Code (CWE).
  ///CP (0/1) PCE_4 Transaction Amount - Unit (CP). 
  ///</summary>
  public class PCE : BaseSegment
  {
    ///<summary>
    ///Initializes a new instance of an HL7 PCE segment.
    ///</summary>
    public PCE() : base("PCE")
    {
    }

    private SI _SetID_PCE_01 = null;
    ///<summary>
    ///SI (0/1) PCE_1 Set ID -PCE (SI) 
    ///</summary>
    public SI SetID_PCE_01
    {
      get { return _SetID_PCE_01 ?? (_SetID_PCE_01 = new SI { field = 1, DeclaringSegment = Segment }); }
    }

    private IS _CostCenterAccountNumber_02 = null;
    ///<summary>
    ///IS (0/1) PCE_2 Cost Center Account Number (IS) 
    ///</summary>
    public IS CostCenterAccountNumber_02
    {
      get { return _CostCenterAccountNumber_02 ?? (_CostCenterAccountNumber_02 = new IS { field = 2, DeclaringSegment = Segment }); }
    }

    private CWE _TransactionCode_03 = null;
    ///<summary>
    ///CWE (0/1) PCE_3 Transaction Code (CWE) 
    ///</summary>
    public CWE TransactionCode_03
    {
      get { return _TransactionCode_03 ?? (_TransactionCode_03 = new CWE { field = 3, DeclaringSegment = Segment }); }
    }

    private CP _TransactionAmount_Unit_04 = null;
    ///<summary>
    ///CP (0/1) PCE_4 Transaction Amount - Unit (CP) 
    ///</summary>
    public CP TransactionAmount_Unit_04
    {
      get { return _TransactionAmount_Unit_04 ?? (_TransactionAmount_Unit_04 = new CP { field = 4, DeclaringSegment = Segment }); }
    }
  }
}
