using System;

namespace ZensaLor.Core.Hl7
{
  ///<summary>
  ///Represents the HL7 PCR message segment (Product Experience). This segment has the following fields:<para/>
  ///CWE (0/1) PCR_1 Implicated Product (CWE).
  ///IS (0/1) PCR_2 Generic Product (IS).
  ///CWE (0/1) PCR_3 Product Class (CWE).
  ///CQ (0/1) PCR_4 Total Duration Of Therapy (CQ).
  ///DTM (0/1) PCR_5 Product Manufacture Date (DTM).
  ///DTM (0/1) PCR_6 Product Expiration Date (DTM).
  ///DTM (0/1) PCR_7 Product Implantation Date (DTM).
  ///DTM (0/1) PCR_8 Product Explantation Date (DTM).
  ///IS (0/1) PCR_9 Single Use Device (IS).
  ///CWE (0/1) PCR_10 Indication For Product Use (CWE).
  ///IS (0/1) PCR_11 Product Problem (IS).
  ///ST (0/*) PCR_12 Product Serial/Lot Number (ST).
  ///IS (0/1) PCR_13 Product Available For Inspection (IS).
  ///CWE (0/1) PCR_14 Product Evaluation Performed (CWE).
  ///CWE (0/1) PCR_15 Product Evaluation Status (CWE).
  ///CWE (0/1) PCR_16 Product Evaluation Results (CWE).
  ///ID (0/1) PCR_17 Evaluated Product Source (ID).
  ///DTM (0/1) PCR_18 Date Product Returned To Manufacturer (DTM).
  ///ID (0/1) PCR_19 Device Operator Qualifications (ID).
  ///ID (0/1) PCR_20 Relatedness Assessment (ID).
  ///ID (0/*) PCR_21 Action Taken In Response To The Event (ID).
  ///ID (0/*) PCR_22 Event Causality Observations (ID).
  ///ID (0/*) PCR_23 Indirect Exposure Mechanism (ID). 
  ///</summary>
  public class PCR : BaseSegment
  {
    ///<summary>
    ///Initializes a new instance of an HL7 PCR segment.
    ///</summary>
    public PCR() : base("PCR")
    {
    }

    private CWE _ImplicatedProduct_01 = null;
    ///<summary>
    ///CWE (0/1) PCR_1 Implicated Product (CWE) 
    ///</summary>
    public CWE ImplicatedProduct_01
    {
      get { return _ImplicatedProduct_01 ?? (_ImplicatedProduct_01 = new CWE { field = 1, DeclaringSegment = Segment }); }
    }

    private IS _GenericProduct_02 = null;
    ///<summary>
    ///IS (0/1) PCR_2 Generic Product (IS) 
    ///</summary>
    public IS GenericProduct_02
    {
      get { return _GenericProduct_02 ?? (_GenericProduct_02 = new IS { field = 2, DeclaringSegment = Segment }); }
    }

    private CWE _ProductClass_03 = null;
    ///<summary>
    ///CWE (0/1) PCR_3 Product Class (CWE) 
    ///</summary>
    public CWE ProductClass_03
    {
      get { return _ProductClass_03 ?? (_ProductClass_03 = new CWE { field = 3, DeclaringSegment = Segment }); }
    }

    private CQ _TotalDurationOfTherapy_04 = null;
    ///<summary>
    ///CQ (0/1) PCR_4 Total Duration Of Therapy (CQ)
    ///</summary>
    public CQ TotalDurationOfTherapy_04
    {
      get { return _TotalDurationOfTherapy_04 ?? (_TotalDurationOfTherapy_04 = new CQ { field = 4, DeclaringSegment = Segment }); }
    }

    private DTM _ProductManufactureDate_05 = null;
    ///<summary>
    ///DTM (0/1) PCR_5 Product Manufacture Date (DTM) 
    ///</summary>
    public DTM ProductManufactureDate_05
    {
      get { return _ProductManufactureDate_05 ?? (_ProductManufactureDate_05 = new DTM { field = 5, DeclaringSegment = Segment }); }
    }

    private DTM _ProductExpirationDate_06 = null;
    ///<summary>
    ///DTM (0/1) PCR_6 Product Expiration Date (DTM) 
    ///</summary>
    public DTM ProductExpirationDate_06
    {
      get { return _ProductExpirationDate_06 ?? (_ProductExpirationDate_06 = new DTM { field = 6, DeclaringSegment = Segment }); }
    }

    private DTM _ProductImplantationDate_07 = null;
    ///<summary>
    ///DTM (0/1) PCR_7 Product Implantation Date (DTM) 
    ///</summary>
    public DTM ProductImplantationDate_07
    {
      get { return _ProductImplantationDate_07 ?? (_ProductImplantationDate_07 = new DTM { field = 7, DeclaringSegment = Segment }); }
    }

    private DTM _ProductExplantationDate_08 = null;
    ///<summary>
    ///DTM (0/1) PCR_8 Product Explantation Date (DTM) 
    ///</summary>
    public DTM ProductExplantationDate_08
    {
      get { return _ProductExplantationDate_08 ?? (_ProductExplantationDate_08 = new DTM { field = 8, DeclaringSegment = Segment }); }
    }

    private IS _SingleUseDevice_09 = null;
    ///<summary>
    ///IS (0/1) PCR_9 Single Use Device (IS) 
    ///</summary>
    public IS SingleUseDevice_09
    {
      get { return _SingleUseDevice_09 ?? (_SingleUseDevice_09 = new IS { field = 9, DeclaringSegment = Segment }); }
    }

    private CWE _IndicationForProductUse_10 = null;
    ///<summary>
    ///CWE (0/1) PCR_10 Indication For Product Use (CWE) 
    ///</summary>
    public CWE IndicationForProductUse_10
    {
      get { return _IndicationForProductUse_10 ?? (_IndicationForProductUse_10 = new CWE { field = 10, DeclaringSegment = Segment }); }
    }

    private IS _ProductProblem_11 = null;
    ///<summary>
    ///IS (0/1) PCR_11 Product Problem (IS) 
    ///</summary>
    public IS ProductProblem_11
    {
      get { return _ProductProblem_11 ?? (_ProductProblem_11 = new IS { field = 11, DeclaringSegment = Segment }); }
    }

    private FieldNodeList<ST> _ProductSerialLotNumber_12 = null;
    ///<summary>
    ///ST (0/*) PCR_12 Product Serial/Lot Number (ST) 
    ///</summary>
    public FieldNodeList<ST> ProductSerialLotNumber_12
    {
      get { return _ProductSerialLotNumber_12 ?? (_ProductSerialLotNumber_12 = new FieldNodeList<ST>(Segment, 12)); }
    }

    private IS _ProductAvailableForInspection_13 = null;
    ///<summary>
    ///IS (0/1) PCR_13 Product Available For Inspection (IS) 
    ///</summary>
    public IS ProductAvailableForInspection_13
    {
      get { return _ProductAvailableForInspection_13 ?? (_ProductAvailableForInspection_13 = new IS { field = 13, DeclaringSegment = Segment }); }
    }

    private CWE _ProductEvaluationPerformed_14 = null;
    ///<summary>
    ///CWE (0/1) PCR_14 Product Evaluation Performed (CWE) 
    ///</summary>
    public CWE ProductEvaluationPerformed_14
    {
      get { return _ProductEvaluationPerformed_14 ?? (_ProductEvaluationPerformed_14 = new CWE { field = 14, DeclaringSegment = Segment }); }
    }

    private CWE _ProductEvaluationStatus_15 = null;
    ///<summary>
    ///CWE (0/1) PCR_15 Product Evaluation Status (CWE) 
    ///</summary>
    public CWE ProductEvaluationStatus_15
    {
      get { return _ProductEvaluationStatus_15 ?? (_ProductEvaluationStatus_15 = new CWE { field = 15, DeclaringSegment = Segment }); }
    }

    private CWE _ProductEvaluationResults_16 = null;
    ///<summary>
    ///CWE (0/1) PCR_16 Product Evaluation Results (CWE) 
    ///</summary>
    public CWE ProductEvaluationResults_16
    {
      get { return _ProductEvaluationResults_16 ?? (_ProductEvaluationResults_16 = new CWE { field = 16, DeclaringSegment = Segment }); }
    }

    private ID _EvaluatedProductSource_17 = null;
    ///<summary>
    ///ID (0/1) PCR_17 Evaluated Product Source (ID) 
    ///</summary>
    public ID EvaluatedProductSource_17
    {
      get { return _EvaluatedProductSource_17 ?? (_EvaluatedProductSource_17 = new ID { field = 17, DeclaringSegment = Segment }); }
    }

    private DTM _DateProductReturnedToManufacturer_18 = null;
    ///<summary>
    ///DTM (0/1) PCR_18 Date Product Returned To Manufacturer (DTM) 
    ///</summary>
    public DTM DateProductReturnedToManufacturer_18
    {
      get { return _DateProductReturnedToManufacturer_18 ?? (_DateProductReturnedToManufacturer_18 = new DTM { field = 18, DeclaringSegment = Segment }); }
    }

    private ID _DeviceOperatorQualifications_19 = null;
    ///<summary>
    ///ID (0/1) PCR_19 Device Operator Qualifications (ID) 
    ///</summary>
    public ID DeviceOperatorQualifications_19
    {
      get { return _DeviceOperatorQualifications_19 ?? (_DeviceOperatorQualifications_19 = new ID { field = 19, DeclaringSegment = Segment }); }
    }

    private ID _RelatednessAssessment_20 = null;
    ///<summary>
    ///ID (0/1) PCR_20 Relatedness Assessment (ID) 
    ///</summary>
    public ID RelatednessAssessment_20
    {
      get { return _RelatednessAssessment_20 ?? (_RelatednessAssessment_20 = new ID { field = 20, DeclaringSegment = Segment }); }
    }

    private FieldNodeList<ID> _ActionTakenInResponseToTheEvent_21 = null;
    ///<summary>
    ///ID (0/*) PCR_21 Action Taken In Response To The Event (ID) 
    ///</summary>
    public FieldNodeList<ID> ActionTakenInResponseToTheEvent_21
    {
      get { return _ActionTakenInResponseToTheEvent_21 ?? (_ActionTakenInResponseToTheEvent_21 = new FieldNodeList<ID>(Segment, 21)); }
    }

    private FieldNodeList<ID> _EventCausalityObservations_22 = null;
    ///<summary>
    ///ID (0/*) PCR_22 Event Causality Observations (ID) 
    ///</summary>
    public FieldNodeList<ID> EventCausalityObservations_22
    {
      get { return _EventCausalityObservations_22 ?? (_EventCausalityObservations_22 = new FieldNodeList<ID>(Segment, 22)); }
    }

    private FieldNodeList<ID> _IndirectExposureMechanism_23 = null;
    ///<summary>
    ///ID (0/*) PCR_23 Indirect Exposure Mechanism (ID) 
    ///</summary>
    public FieldNodeList<ID> IndirectExposureMechanism_23
    {
      get { return _IndirectExposureMechanism_23 ?? (_IndirectExposureMechanism_23 = new FieldNodeList<ID>(Segment, 23)); }
    }
  }
}
