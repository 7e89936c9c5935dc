/*
 * Wraps an IVT segment in typed field accessors on top of BaseSegment, which receives the segment
 * name "IVT". No field object exists until its property is read. On the first read, the property
 * builds the object, tags it with its 1-based field number and the shared Segment as parent, and
 * stores it in its backing field. Later reads return that same instance. Fields 7 and 19 repeat,
 * so their properties build a FieldNodeList<EI> from Segment and the field number instead.
 */
namespace ZensaLor.Core.Hl7;


public class IVT : BaseSegment {
       /// <summary>
       /// Every backing field below stays null until its property is first read, and only that
       /// property's getter assigns it in this class.
       /// </summary>
       private SI setId;
       private EI inventoryLocationIdentifier;
       private ST inventoryLocationName;
       private EI sourceLocationIdentifier;
       private ST sourceLocationName;
       private CWE itemStatus;
       private FieldNodeList<EI> binLocationIdentifier;
       private CWE orderPackaging;
       private CWE issuePackaging;
       private EI defaultInventoryAssetAccount;
       private CNE patientChargeableIndicator;
       private CWE transactionCode;
       private CP transactionAmountUnit;
       private CWE itemImportanceCode;
       private CNE stockedItemIndicator;
       private CNE consignmentItemIndicator;
       private CNE reusableItemIndicator;
       private CP reusableCost;
       private FieldNodeList<EI> substituteItemIdentifier;
       private EI latexFreeSubstituteItemIdentifier;
       private CWE recommendedReorderTheory;
       private NM recommendedSafetyStockDays;
       private NM recommendedMaximumDaysInventory;
       private NM recommendedOrderPoint;
       private NM recommendedOrderAmount;
       private CNE operatingRoomParLevelIndicator;

       /// <summary>
       /// The constructor only passes the segment name to the base and builds no fields, so fields
       /// that are never read never get objects.
       /// </summary>
       public IVT() : base(@"IVT") {
       }

       /// <summary>
       /// If setId is already set, the ?? returns it. Otherwise the parenthesized assignment stores
       /// a new SI and also yields it as the result. FieldNumber 1 matches the _01 suffix, and each
       /// property below keeps that match.
       /// </summary>
       public SI SetId_IVT_01 => setId ?? (setId = new SI { FieldNumber = 1, ParentSegment = Segment }); 
       public EI InventoryLocationIdentifier_02 => inventoryLocationIdentifier ?? (inventoryLocationIdentifier = new EI { FieldNumber = 2, ParentSegment = Segment }); 
       public ST InventoryLocationName_03 => inventoryLocationName ?? (inventoryLocationName = new ST { FieldNumber = 3, ParentSegment = Segment }); 
       public EI SourceLocationIdentifier_04 => sourceLocationIdentifier ?? (sourceLocationIdentifier = new EI { FieldNumber = 4, ParentSegment = Segment }); 
       public ST SourceLocationName_05 => sourceLocationName ?? (sourceLocationName = new ST { FieldNumber = 5, ParentSegment = Segment }); 
       public CWE ItemStatus_06 => itemStatus ?? (itemStatus = new CWE { FieldNumber = 6, ParentSegment = Segment }); 
       /// <summary>
       /// This block-bodied getter works like the one-line getters. The list takes Segment and
       /// field number 7 as constructor arguments rather than through an initializer.
       /// </summary>
       public FieldNodeList<EI> BinLocationIdentifier_07 {
           get { return binLocationIdentifier ?? (binLocationIdentifier = new FieldNodeList<EI>(Segment, 7)); }
       }
       public CWE OrderPackaging_08 => orderPackaging ?? (orderPackaging = new CWE { FieldNumber = 8, ParentSegment = Segment }); 
       public CWE IssuePackaging_09 => issuePackaging ?? (issuePackaging = new CWE { FieldNumber = 9, ParentSegment = Segment }); 
       public EI DefaultInventoryAssetAccount_10 => defaultInventoryAssetAccount ?? (defaultInventoryAssetAccount = new EI { FieldNumber = 10, ParentSegment = Segment }); 
       public CNE PatientChargeableIndicator_11 => patientChargeableIndicator ?? (patientChargeableIndicator = new CNE { FieldNumber = 11, ParentSegment = Segment }); 
       public CWE TransactionCode_12 => transactionCode ?? (transactionCode = new CWE { FieldNumber = 12, ParentSegment = Segment }); 
       /// <summary>
       /// The property name contains an underscore that the backing field transactionAmountUnit
       /// lacks. Field number 13 still follows the numeric suffix.
       /// </summary>
       public CP TransactionAmount_Unit_13 => transactionAmountUnit ?? (transactionAmountUnit = new CP { FieldNumber = 13, ParentSegment = Segment }); 
       public CWE ItemImportanceCode_14 => itemImportanceCode ?? (itemImportanceCode = new CWE { FieldNumber = 14, ParentSegment = Segment }); 
       public CNE StockedItemIndicator_15 => stockedItemIndicator ?? (stockedItemIndicator = new CNE { FieldNumber = 15, ParentSegment = Segment }); 
       public CNE ConsignmentItemIndicator_16 => consignmentItemIndicator ?? (consignmentItemIndicator = new CNE { FieldNumber = 16, ParentSegment = Segment }); 
       public CNE ReusableItemIndicator_17 => reusableItemIndicator ?? (reusableItemIndicator = new CNE { FieldNumber = 17, ParentSegment = Segment }); 
       public CP ReusableCost_18 => reusableCost ?? (reusableCost = new CP { FieldNumber = 18, ParentSegment = Segment }); 
       /// <summary>
       /// Field 19 repeats like field 7, so the getter builds a FieldNodeList&lt;EI&gt; bound to
       /// Segment and 19 in the same way.
       /// </summary>
       public FieldNodeList<EI> SubstituteItemIdentifier_19 {
           get { return substituteItemIdentifier ?? (substituteItemIdentifier = new FieldNodeList<EI>(Segment, 19)); }
       }
       public EI Latex_FreeSubstituteItemIdentifier_20 => latexFreeSubstituteItemIdentifier ?? (latexFreeSubstituteItemIdentifier = new EI { FieldNumber = 20, ParentSegment = Segment }); 
       public CWE RecommendedReorderTheory_21 => recommendedReorderTheory ?? (recommendedReorderTheory = new CWE { FieldNumber = 21, ParentSegment = Segment }); 
       public NM RecommendedSafetyStockDays_22 => recommendedSafetyStockDays ?? (recommendedSafetyStockDays = new NM { FieldNumber = 22, ParentSegment = Segment }); 
       public NM RecommendedMaximumDaysInventory_23 => recommendedMaximumDaysInventory ?? (recommendedMaximumDaysInventory = new NM { FieldNumber = 23, ParentSegment = Segment }); 
       public NM RecommendedOrderPoint_24 => recommendedOrderPoint ?? (recommendedOrderPoint = new NM { FieldNumber = 24, ParentSegment = Segment }); 
       public NM RecommendedOrderAmount_25 => recommendedOrderAmount ?? (recommendedOrderAmount = new NM { FieldNumber = 25, ParentSegment = Segment }); 
       /// <summary>
       /// Field numbers in this class run from 1 to 26 with no gaps. A new field would take 27 and
       /// follow the same cache-on-first-read pattern.
       /// </summary>
       public CNE OperatingRoomParLevelIndicator_26 => operatingRoomParLevelIndicator ?? (operatingRoomParLevelIndicator = new CNE { FieldNumber = 26, ParentSegment = Segment }); 
}
