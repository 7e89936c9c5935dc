/*
 * Gives typed, lazily created access to the thirty-five fields of an RXO segment, in the same
 * pattern as RXG. Every property returns its cached backing field. On the first read it instead
 * creates the field object with its position and the base class's Segment value, caches it and
 * returns it. Single fields receive FieldIndex through an object initializer, and the six
 * repeating fields are FieldNodeList instances built from Segment and the position. Several field
 * names recur from RXG at other positions, so the indexes here are specific to this class.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	///	Represents an HL7 RXO message segment.
	///	This segment has the following fields: <br>
	///	RXO-1 RequestedGiveCode (CWE) <b></b><br>
	///	RXO-2 RequestedGiveAmount_Minimum (NM) <b></b><br>
	///	RXO-3 RequestedGiveAmount_Maximum (NM) <b></b><br>
	///	RXO-4 RequestedGiveUnits (CWE) <b></b><br>
	///	RXO-5 RequestedDosageForm (CWE) <b></b><br>
	///	RXO-6 ProviderSPharmacyTreatmentInstructions (CWE) <b>repeating</b><br>
	///	RXO-7 ProviderSAdministrationInstructions (CWE) <b>repeating</b><br>
	///	RXO-8 Deliver_ToLocation (LA1) <b></b><br>
	///	RXO-9 AllowSubstitutions (ID) <b></b><br>
	///	RXO-10 RequestedDispenseCode (CWE) <b></b><br>
	///	RXO-11 RequestedDispenseAmount (NM) <b></b><br>
	///	RXO-12 RequestedDispenseUnits (CWE) <b></b><br>
	///	RXO-13 NumberOfRefills (NM) <b></b><br>
	///	RXO-14 OrderingProviderSDEANumber (XCN) <b>repeating</b><br>
	///	RXO-15 PharmacistTreatmentSupplierSVerifierID (XCN) <b>repeating</b><br>
	///	RXO-16 NeedsHumanReview (ID) <b></b><br>
	///	RXO-17 RequestedGivePer (ST) <b></b><br>
	///	RXO-18 RequestedGiveStrength (NM) <b></b><br>
	///	RXO-19 RequestedGiveStrengthUnits (CWE) <b></b><br>
	///	RXO-20 Indication (CWE) <b>repeating</b><br>
	///	RXO-21 RequestedGiveRateAmount (ST) <b></b><br>
	///	RXO-22 RequestedGiveRateUnits (CWE) <b></b><br>
	///	RXO-23 TotalDailyDose (CQ) <b></b><br>
	///	RXO-24 SupplementaryCode (CWE) <b>repeating</b><br>
	///	RXO-25 RequestedDrugStrengthVolume (NM) <b></b><br>
	///	RXO-26 RequestedDrugStrengthVolumeUnits (CWE) <b></b><br>
	///	RXO-27 PharmacyOrderType (ID) <b></b><br>
	///	RXO-28 DispensingInterval (NM) <b></b><br>
	///	RXO-29 MedicationInstanceIdentifier (EI) <b></b><br>
	///	RXO-30 SegmentInstanceIdentifier (EI) <b></b><br>
	///	RXO-31 MoodCode (CNE) <b></b><br>
	///	RXO-32 DispensingPharmacy (CWE) <b></b><br>
	///	RXO-33 DispensingPharmacyAddress (XAD) <b></b><br>
	///	RXO-34 Deliver_ToPatientLocation (PL) <b></b><br>
	///	RXO-35 Deliver_ToAddress (XAD) <b></b><br>
	///</summary>
	public class RXO : BaseSegment
	{
		/// <summary>
		/// One backing field per RXO field, in position order. Each stays null until the matching
		/// property is first read, then holds the one instance that property keeps returning.
		/// </summary>
		private CWE requestedGiveCode;
		private NM requestedGiveAmountMinimum;
		private NM requestedGiveAmountMaximum;
		private CWE requestedGiveUnits;
		private CWE requestedDosageForm;
		/// <summary>
		/// Fields 6 and 7 repeat, so they are cached as FieldNodeList instances whose position is
		/// passed to the constructor rather than set through FieldIndex.
		/// </summary>
		private FieldNodeList<CWE> pharmacyTreatmentInstructions;
		private FieldNodeList<CWE> administrationInstructions;
		private LA1 deliverToLocation;
		private ID allowSubstitutions;
		private CWE requestedDispenseCode;
		private NM requestedDispenseAmount;
		private CWE requestedDispenseUnits;
		private NM numberOfRefills;
		/// <summary>
		/// orderingProviderDeaNumber and pharmacistVerifierId back properties 14 and 15, whose
		/// names differ from theirs, so pair them by position.
		/// </summary>
		private FieldNodeList<XCN> orderingProviderDeaNumber;
		private FieldNodeList<XCN> pharmacistVerifierId;
		private ID needsHumanReview;
		private ST requestedGivePer;
		private NM requestedGiveStrength;
		private CWE requestedGiveStrengthUnits;
		private FieldNodeList<CWE> indication;
		private ST requestedGiveRateAmount;
		private CWE requestedGiveRateUnits;
		private CQ totalDailyDose;
		private FieldNodeList<CWE> supplementaryCode;
		private NM requestedDrugStrengthVolume;
		private CWE requestedDrugStrengthVolumeUnits;
		private ID pharmacyOrderType;
		private NM dispensingInterval;
		private EI medicationInstanceIdentifier;
		private EI segmentInstanceIdentifier;
		private CNE moodCode;
		private CWE dispensingPharmacy;
		private XAD dispensingPharmacyAddress;
		private PL deliverToPatientLocation;
		private XAD deliverToAddress;

		/// <summary>
		/// Hands the segment identifier to BaseSegment and creates no field objects. Every backing
		/// field starts null and is filled only by its own getter.
		/// </summary>
		public RXO()
			: base("RXO")
		{
		}

		/// <summary>
		/// The suffix _01 and FieldIndex = 1 must agree with RXO-1 in the summary. The same rule
		/// holds for every property below, through _35.
		/// </summary>
		public CWE RequestedGiveCode_01
		{
			get
			{
				// Trace: on the first read requestedGiveCode is null, so a CWE with FieldIndex 1
				// and the current Segment is created, stored and returned. Later reads skip
				// creation and return that stored CWE. A change to Segment after that first read
				// does not reach the cached object.
				return requestedGiveCode ?? (requestedGiveCode = new CWE { FieldIndex = 1, Segment = Segment });
			}
		}

		public NM RequestedGiveAmount_Minimum_02
		{
			get
			{
				return requestedGiveAmountMinimum ?? (requestedGiveAmountMinimum = new NM { FieldIndex = 2, Segment = Segment });
			}
		}

		public NM RequestedGiveAmount_Maximum_03
		{
			get
			{
				return requestedGiveAmountMaximum ?? (requestedGiveAmountMaximum = new NM { FieldIndex = 3, Segment = Segment });
			}
		}

		public CWE RequestedGiveUnits_04
		{
			get
			{
				return requestedGiveUnits ?? (requestedGiveUnits = new CWE { FieldIndex = 4, Segment = Segment });
			}
		}

		public CWE RequestedDosageForm_05
		{
			get
			{
				return requestedDosageForm ?? (requestedDosageForm = new CWE { FieldIndex = 5, Segment = Segment });
			}
		}

		public FieldNodeList<CWE> ProviderSPharmacyTreatmentInstructions_06
		{
			get
			{
				// Constructor order is Segment and then position, here (Segment, 6). Property 7
				// below uses the same form with 7.
				return pharmacyTreatmentInstructions ?? (pharmacyTreatmentInstructions = new FieldNodeList<CWE>(Segment, 6));
			}
		}

		public FieldNodeList<CWE> ProviderSAdministrationInstructions_07
		{
			get
			{
				return administrationInstructions ?? (administrationInstructions = new FieldNodeList<CWE>(Segment, 7));
			}
		}

		public LA1 Deliver_ToLocation_08
		{
			get
			{
				// Position 8 uses LA1, whereas RXG position 11 uses LA2. The type of each property
				// follows its own segment's summary, not the other class.
				return deliverToLocation ?? (deliverToLocation = new LA1 { FieldIndex = 8, Segment = Segment });
			}
		}

		public ID AllowSubstitutions_09
		{
			get
			{
				return allowSubstitutions ?? (allowSubstitutions = new ID { FieldIndex = 9, Segment = Segment });
			}
		}

		public CWE RequestedDispenseCode_10
		{
			get
			{
				return requestedDispenseCode ?? (requestedDispenseCode = new CWE { FieldIndex = 10, Segment = Segment });
			}
		}

		public NM RequestedDispenseAmount_11
		{
			get
			{
				return requestedDispenseAmount ?? (requestedDispenseAmount = new NM { FieldIndex = 11, Segment = Segment });
			}
		}

		public CWE RequestedDispenseUnits_12
		{
			get
			{
				return requestedDispenseUnits ?? (requestedDispenseUnits = new CWE { FieldIndex = 12, Segment = Segment });
			}
		}

		public NM NumberOfRefills_13
		{
			get
			{
				return numberOfRefills ?? (numberOfRefills = new NM { FieldIndex = 13, Segment = Segment });
			}
		}

		public FieldNodeList<XCN> OrderingProviderSDEANumber_14
		{
			get
			{
				return orderingProviderDeaNumber ?? (orderingProviderDeaNumber = new FieldNodeList<XCN>(Segment, 14));
			}
		}

		public FieldNodeList<XCN> PharmacistTreatmentSupplierSVerifierID_15
		{
			get
			{
				return pharmacistVerifierId ?? (pharmacistVerifierId = new FieldNodeList<XCN>(Segment, 15));
			}
		}

		public ID NeedsHumanReview_16
		{
			get
			{
				// NeedsHumanReview is position 16 here and 12 in RXG. A getter copied from RXG
				// needs its index changed, or it would carry RXG's position.
				return needsHumanReview ?? (needsHumanReview = new ID { FieldIndex = 16, Segment = Segment });
			}
		}

		public ST RequestedGivePer_17
		{
			get
			{
				return requestedGivePer ?? (requestedGivePer = new ST { FieldIndex = 17, Segment = Segment });
			}
		}

		public NM RequestedGiveStrength_18
		{
			get
			{
				return requestedGiveStrength ?? (requestedGiveStrength = new NM { FieldIndex = 18, Segment = Segment });
			}
		}

		public CWE RequestedGiveStrengthUnits_19
		{
			get
			{
				return requestedGiveStrengthUnits ?? (requestedGiveStrengthUnits = new CWE { FieldIndex = 19, Segment = Segment });
			}
		}

		public FieldNodeList<CWE> Indication_20
		{
			get
			{
				// Indication is position 20 here but 22 in RXG, and it is a repeating list in both
				// classes.
				return indication ?? (indication = new FieldNodeList<CWE>(Segment, 20));
			}
		}

		public ST RequestedGiveRateAmount_21
		{
			get
			{
				return requestedGiveRateAmount ?? (requestedGiveRateAmount = new ST { FieldIndex = 21, Segment = Segment });
			}
		}

		public CWE RequestedGiveRateUnits_22
		{
			get
			{
				return requestedGiveRateUnits ?? (requestedGiveRateUnits = new CWE { FieldIndex = 22, Segment = Segment });
			}
		}

		public CQ TotalDailyDose_23
		{
			get
			{
				// TotalDailyDose is the only CQ-typed field in either segment class.
				return totalDailyDose ?? (totalDailyDose = new CQ { FieldIndex = 23, Segment = Segment });
			}
		}

		public FieldNodeList<CWE> SupplementaryCode_24
		{
			get
			{
				return supplementaryCode ?? (supplementaryCode = new FieldNodeList<CWE>(Segment, 24));
			}
		}

		public NM RequestedDrugStrengthVolume_25
		{
			get
			{
				return requestedDrugStrengthVolume ?? (requestedDrugStrengthVolume = new NM { FieldIndex = 25, Segment = Segment });
			}
		}

		public CWE RequestedDrugStrengthVolumeUnits_26
		{
			get
			{
				return requestedDrugStrengthVolumeUnits ?? (requestedDrugStrengthVolumeUnits = new CWE { FieldIndex = 26, Segment = Segment });
			}
		}

		public ID PharmacyOrderType_27
		{
			get
			{
				// PharmacyOrderType is position 27 here and 26 in RXG.
				return pharmacyOrderType ?? (pharmacyOrderType = new ID { FieldIndex = 27, Segment = Segment });
			}
		}

		public NM DispensingInterval_28
		{
			get
			{
				return dispensingInterval ?? (dispensingInterval = new NM { FieldIndex = 28, Segment = Segment });
			}
		}

		public EI MedicationInstanceIdentifier_29
		{
			get
			{
				// Positions 29 and 30 share the EI type, so FieldIndex is the only thing that
				// tells the two instances apart. Swapping the numbers would make each property
				// carry the other's position.
				return medicationInstanceIdentifier ?? (medicationInstanceIdentifier = new EI { FieldIndex = 29, Segment = Segment });
			}
		}

		public EI SegmentInstanceIdentifier_30
		{
			get
			{
				return segmentInstanceIdentifier ?? (segmentInstanceIdentifier = new EI { FieldIndex = 30, Segment = Segment });
			}
		}

		public CNE MoodCode_31
		{
			get
			{
				return moodCode ?? (moodCode = new CNE { FieldIndex = 31, Segment = Segment });
			}
		}

		public CWE DispensingPharmacy_32
		{
			get
			{
				return dispensingPharmacy ?? (dispensingPharmacy = new CWE { FieldIndex = 32, Segment = Segment });
			}
		}

		public XAD DispensingPharmacyAddress_33
		{
			get
			{
				return dispensingPharmacyAddress ?? (dispensingPharmacyAddress = new XAD { FieldIndex = 33, Segment = Segment });
			}
		}

		public PL Deliver_ToPatientLocation_34
		{
			get
			{
				// The delivery fields 32 to 35 follow the same order as RXG's fields 27 to 30,
				// shifted up by five. For example, Deliver_ToPatientLocation is 34 here and 29 in
				// RXG.
				return deliverToPatientLocation ?? (deliverToPatientLocation = new PL { FieldIndex = 34, Segment = Segment });
			}
		}

		public XAD Deliver_ToAddress_35
		{
			get
			{
				// Last field of the segment. Position 35 is the highest index this class assigns.
				return deliverToAddress ?? (deliverToAddress = new XAD { FieldIndex = 35, Segment = Segment });
			}
		}
	}
}
