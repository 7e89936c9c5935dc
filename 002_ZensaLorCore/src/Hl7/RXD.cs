namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Represents the HL7 RXD segment
	/// </summary>
	public class RXD : BaseSegment
	{
		private NM dispenseSubIdCounter;
		private CWE dispenseGiveCode;
		private DTM dateTimeDispensed;
		private NM actualDispenseAmount;
		private CWE actualDispenseUnits;
		private CWE actualDosageForm;
		private ST prescriptionNumber;
		private NM numberOfRefillsRemaining;
		private FieldNodeList<ST> dispenseNotes;
		private FieldNodeList<XCN> dispensingProvider;
		private ID substitutionStatus;
		private CQ totalDailyDose;
		private LA2 dispenseToLocation;
		private ID needsHumanReview;
		private FieldNodeList<CWE> specialDispensingInstructions;
		private NM actualStrength;
		private CWE actualStrengthUnit;
		private FieldNodeList<ST> substanceLotNumber;
		private FieldNodeList<DTM> substanceExpirationDate;
		private FieldNodeList<CWE> substanceManufacturerName;
		private FieldNodeList<CWE> indication;
		private NM dispensePackageSize;
		private CWE dispensePackageSizeUnit;
		private ID dispensePackageMethod;
		private FieldNodeList<CWE> supplementaryCode;
		private CWE initiatingLocation;
		private CWE packagingAssemblyLocation;
		private NM actualDrugStrengthVolume;
		private CWE actualDrugStrengthVolumeUnits;
		private CWE dispenseToPharmacy;
		private XAD dispenseToPharmacyAddress;
		private ID pharmacyOrderType;
		private CWE dispenseType;
		
			public RXD() : base(@"RXD")
			{
			}
			/// <summary>
			/// Gets DispenseSub_IDCounter - RXD.1
			/// </summary>
			public NM DispenseSub_IDCounter_01
			{
				get { return dispenseSubIdCounter ?? (dispenseSubIdCounter = new NM { HL7Index = 1, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispenseGiveCode - RXD.2
			/// </summary>
			public CWE DispenseGiveCode_02
			{
				get { return dispenseGiveCode ?? (dispenseGiveCode = new CWE { HL7Index = 2, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DateTimeDispensed - RXD.3
			/// </summary>
			public DTM DateTimeDispensed_03
			{
				get { return dateTimeDispensed ?? (dateTimeDispensed = new DTM { HL7Index = 3, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ActualDispenseAmount - RXD.4
			/// </summary>
			public NM ActualDispenseAmount_04
			{
				get { return actualDispenseAmount ?? (actualDispenseAmount = new NM { HL7Index = 4, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ActualDispenseUnits - RXD.5
			/// </summary>
			public CWE ActualDispenseUnits_05
			{
				get { return actualDispenseUnits ?? (actualDispenseUnits = new CWE { HL7Index = 5, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ActualDosageForm - RXD.6
			/// </summary>
			public CWE ActualDosageForm_06
			{
				get { return actualDosageForm ?? (actualDosageForm = new CWE { HL7Index = 6, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets PrescriptionNumber - RXD.7
			/// </summary>
			public ST PrescriptionNumber_07
			{
				get { return prescriptionNumber ?? (prescriptionNumber = new ST { HL7Index = 7, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets NumberOfRefillsRemaining - RXD.8
			/// </summary>
			public NM NumberOfRefillsRemaining_08
			{
				get { return numberOfRefillsRemaining ?? (numberOfRefillsRemaining = new NM { HL7Index = 8, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispenseNotes - RXD.9
			/// </summary>
			public FieldNodeList<ST> DispenseNotes_09
			{
				get { return dispenseNotes ?? (dispenseNotes = new FieldNodeList<ST>(Segment, 9)); }
			}
			
			/// <summary>
			/// Gets DispensingProvider - RXD.10
			/// </summary>
			public FieldNodeList<XCN> DispensingProvider_10
			{
				get { return dispensingProvider ?? (dispensingProvider = new FieldNodeList<XCN>(Segment, 10)); }
			}
			
			/// <summary>
			/// Gets SubstitutionStatus - RXD.11
			/// </summary>
			public ID SubstitutionStatus_11
			{
				get { return substitutionStatus ?? (substitutionStatus = new ID { HL7Index = 11, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets TotalDailyDose - RXD.12
			/// </summary>
			public CQ TotalDailyDose_12
			{
				get { return totalDailyDose ?? (totalDailyDose = new CQ { HL7Index = 12, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets Dispense_ToLocation - RXD.13
			/// </summary>
			public LA2 Dispense_ToLocation_13
			{
				get { return dispenseToLocation ?? (dispenseToLocation = new LA2 { HL7Index = 13, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets NeedsHumanReview - RXD.14
			/// </summary>
			public ID NeedsHumanReview_14
			{
				get { return needsHumanReview ?? (needsHumanReview = new ID { HL7Index = 14, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets PharmacyTreatmentSupplierSSpecialDispensingInstructions - RXD.15
			/// </summary>
			public FieldNodeList<CWE> PharmacyTreatmentSupplierSSpecialDispensingInstructions_15
			{
				get { return specialDispensingInstructions ?? (specialDispensingInstructions = new FieldNodeList<CWE>(Segment, 15)); }
			}
			
			/// <summary>
			/// Gets ActualStrength - RXD.16
			/// </summary>
			public NM ActualStrength_16
			{
				get { return actualStrength ?? (actualStrength = new NM { HL7Index = 16, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ActualStrengthUnit - RXD.17
			/// </summary>
			public CWE ActualStrengthUnit_17
			{
				get { return actualStrengthUnit ?? (actualStrengthUnit = new CWE { HL7Index = 17, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets SubstanceLotNumber - RXD.18
			/// </summary>
			public FieldNodeList<ST> SubstanceLotNumber_18
			{
				get { return substanceLotNumber ?? (substanceLotNumber = new FieldNodeList<ST>(Segment, 18)); }
			}
			
			/// <summary>
			/// Gets SubstanceExpirationDate - RXD.19
			/// </summary>
			public FieldNodeList<DTM> SubstanceExpirationDate_19
			{
				get { return substanceExpirationDate ?? (substanceExpirationDate = new FieldNodeList<DTM>(Segment, 19)); }
			}
			
			/// <summary>
			/// Gets SubstanceManufacturerName - RXD.20
			/// </summary>
			public FieldNodeList<CWE> SubstanceManufacturerName_20
			{
				get { return substanceManufacturerName ?? (substanceManufacturerName = new FieldNodeList<CWE>(Segment, 20)); }
			}
			
			/// <summary>
			/// Gets Indication - RXD.21
			/// </summary>
			public FieldNodeList<CWE> Indication_21
			{
				get { return indication ?? (indication = new FieldNodeList<CWE>(Segment, 21)); }
			}
			
			/// <summary>
			/// Gets DispensePackageSize - RXD.22
			/// </summary>
			public NM DispensePackageSize_22
			{
				get { return dispensePackageSize ?? (dispensePackageSize = new NM { HL7Index = 22, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispensePackageSizeUnit - RXD.23
			/// </summary>
			public CWE DispensePackageSizeUnit_23
			{
				get { return dispensePackageSizeUnit ?? (dispensePackageSizeUnit = new CWE { HL7Index = 23, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispensePackageMethod - RXD.24
			/// </summary>
			public ID DispensePackageMethod_24
			{
				get { return dispensePackageMethod ?? (dispensePackageMethod = new ID { HL7Index = 24, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets SupplementaryCode - RXD.25
			/// </summary>
			public FieldNodeList<CWE> SupplementaryCode_25
			{
				get { return supplementaryCode ?? (supplementaryCode = new FieldNodeList<CWE>(Segment, 25)); }
			}
			
			/// <summary>
			/// Gets InitiatingLocation - RXD.26
			/// </summary>
			public CWE InitiatingLocation_26
			{
				get { return initiatingLocation ?? (initiatingLocation = new CWE { HL7Index = 26, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets PackagingAssemblyLocation - RXD.27
			/// </summary>
			public CWE PackagingAssemblyLocation_27
			{
				get { return packagingAssemblyLocation ?? (packagingAssemblyLocation = new CWE { HL7Index = 27, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ActualDrugStrengthVolume - RXD.28
			/// </summary>
			public NM ActualDrugStrengthVolume_28
			{
				get { return actualDrugStrengthVolume ?? (actualDrugStrengthVolume = new NM { HL7Index = 28, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets ActualDrugStrengthVolumeUnits - RXD.29
			/// </summary>
			public CWE ActualDrugStrengthVolumeUnits_29
			{
				get { return actualDrugStrengthVolumeUnits ?? (actualDrugStrengthVolumeUnits = new CWE { HL7Index = 29, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispenseToPharmacy - RXD.30
			/// </summary>
			public CWE DispenseToPharmacy_30
			{
				get { return dispenseToPharmacy ?? (dispenseToPharmacy = new CWE { HL7Index = 30, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispenseToPharmacyAddress - RXD.31
			/// </summary>
			public XAD DispenseToPharmacyAddress_31
			{
				get { return dispenseToPharmacyAddress ?? (dispenseToPharmacyAddress = new XAD { HL7Index = 31, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets PharmacyOrderType - RXD.32
			/// </summary>
			public ID PharmacyOrderType_32
			{
				get { return pharmacyOrderType ?? (pharmacyOrderType = new ID { HL7Index = 32, Segment = Segment }); }
			}
			
			/// <summary>
			/// Gets DispenseType - RXD.33
			/// </summary>
			public CWE DispenseType_33
			{
				get { return dispenseType ?? (dispenseType = new CWE { HL7Index = 33, Segment = Segment }); }
			}
	}
}
