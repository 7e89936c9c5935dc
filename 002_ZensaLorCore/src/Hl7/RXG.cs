/*
 * Gives typed, lazily created access to the thirty fields of an RXG segment. Each property checks
 * its private backing field; on the first read it builds a field object that carries the field's
 * position and the base class's Segment value, stores it, and returns that same instance on every
 * later read. Single-value fields get FieldIndex and Segment through an object initializer. The
 * six repeating fields get a FieldNodeList built from Segment and the position. No field object
 * exists until its property is read, and once stored a backing field is never replaced.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	///	Represents an HL7 RXG message segment.
	///	This segment has the following fields: <br>
	///	RXG-1 GiveSub_IDCounter (NM) <b></b><br>
	///	RXG-2 DispenseSub_IDCounter (NM) <b></b><br>
	///	RXG-3 QuantityTiming (TQ) <b></b><br>
	///	RXG-4 GiveCode (CWE) <b></b><br>
	///	RXG-5 GiveAmount_Minimum (NM) <b></b><br>
	///	RXG-6 GiveAmount_Maximum (NM) <b></b><br>
	///	RXG-7 GiveUnits (CWE) <b></b><br>
	///	RXG-8 GiveDosageForm (CWE) <b></b><br>
	///	RXG-9 AdministrationNotes (CWE) <b>repeating</b><br>
	///	RXG-10 SubstitutionStatus (ID) <b></b><br>
	///	RXG-11 Dispense_ToLocation (LA2) <b></b><br>
	///	RXG-12 NeedsHumanReview (ID) <b></b><br>
	///	RXG-13 PharmacyTreatmentSupplierSSpecialAdministrationInstructions (CWE) <b>repeating</b><br>
	///	RXG-14 GivePer (ST) <b></b><br>
	///	RXG-15 GiveRateAmount (ST) <b></b><br>
	///	RXG-16 GiveRateUnits (CWE) <b></b><br>
	///	RXG-17 GiveStrength (NM) <b></b><br>
	///	RXG-18 GiveStrengthUnits (CWE) <b></b><br>
	///	RXG-19 SubstanceLotNumber (ST) <b>repeating</b><br>
	///	RXG-20 SubstanceExpirationDate (DTM) <b>repeating</b><br>
	///	RXG-21 SubstanceManufacturerName (CWE) <b>repeating</b><br>
	///	RXG-22 Indication (CWE) <b>repeating</b><br>
	///	RXG-23 GiveDrugStrengthVolume (NM) <b></b><br>
	///	RXG-24 GiveDrugStrengthVolumeUnits (CWE) <b></b><br>
	///	RXG-25 GiveBarcodeIdentifier (CWE) <b></b><br>
	///	RXG-26 PharmacyOrderType (ID) <b></b><br>
	///	RXG-27 DispenseToPharmacy (CWE) <b></b><br>
	///	RXG-28 DispenseToPharmacyAddress (XAD) <b></b><br>
	///	RXG-29 Deliver_ToPatientLocation (PL) <b></b><br>
	///	RXG-30 Deliver_ToAddress (XAD) <b></b><br>
	///</summary>
	public class RXG : BaseSegment
	{
		/// <summary>
		/// One backing field per segment field, in position order. Each is null until its property
		/// is first read, and afterwards holds the single instance that property returns.
		/// </summary>
		private NM giveSubIdCounter;
		private NM dispenseSubIdCounter;
		private TQ quantityTiming;
		private CWE giveCode;
		private NM giveAmountMinimum;
		private NM giveAmountMaximum;
		private CWE giveUnits;
		private CWE giveDosageForm;
		/// <summary>
		/// Repeating fields are held as lists rather than single values. The list is built once and
		/// receives its position as a constructor argument instead of through FieldIndex.
		/// </summary>
		private FieldNodeList<CWE> administrationNotes;
		private ID substitutionStatus;
		private LA2 dispenseToLocation;
		private ID needsHumanReview;
		/// <summary>
		/// Backs PharmacyTreatmentSupplierSSpecialAdministrationInstructions_13, whose name differs
		/// from this field's, so match the two by position 13.
		/// </summary>
		private FieldNodeList<CWE> specialAdministrationInstructions;
		private ST givePer;
		private ST giveRateAmount;
		private CWE giveRateUnits;
		private NM giveStrength;
		private CWE giveStrengthUnits;
		private FieldNodeList<ST> substanceLotNumber;
		private FieldNodeList<DTM> substanceExpirationDate;
		private FieldNodeList<CWE> substanceManufacturerName;
		private FieldNodeList<CWE> indication;
		private NM giveDrugStrengthVolume;
		private CWE giveDrugStrengthVolumeUnits;
		private CWE giveBarcodeIdentifier;
		private ID pharmacyOrderType;
		private CWE dispenseToPharmacy;
		private XAD dispenseToPharmacyAddress;
		private PL deliverToPatientLocation;
		private XAD deliverToAddress;

		/// <summary>
		/// Passes the segment identifier to BaseSegment. No field object is created here, so a new
		/// RXG holds only nulls until its properties are read.
		/// </summary>
		public RXG()
			: base("RXG")
		{
		}

		/// <summary>
		/// The numeric suffix of every property equals the FieldIndex it sets, here 1, matching
		/// RXG-1 in the summary. Keep the two in step when adding or moving a field, or two
		/// properties can end up with the same index.
		/// </summary>
		public NM GiveSub_IDCounter_01
		{
			get
			{
				// With giveSubIdCounter null, the right side creates an NM with FieldIndex 1,
				// stores it and yields it. A second read finds the stored NM and returns it
				// without building another. Segment is read only at that first call, so the object
				// keeps the value Segment held then.
				return giveSubIdCounter ?? (giveSubIdCounter = new NM { FieldIndex = 1, Segment = Segment });
			}
		}

		public NM DispenseSub_IDCounter_02
		{
			get
			{
				return dispenseSubIdCounter ?? (dispenseSubIdCounter = new NM { FieldIndex = 2, Segment = Segment });
			}
		}

		public TQ QuantityTiming_03
		{
			get
			{
				return quantityTiming ?? (quantityTiming = new TQ { FieldIndex = 3, Segment = Segment });
			}
		}

		public CWE GiveCode_04
		{
			get
			{
				return giveCode ?? (giveCode = new CWE { FieldIndex = 4, Segment = Segment });
			}
		}

		public NM GiveAmount_Minimum_05
		{
			get
			{
				return giveAmountMinimum ?? (giveAmountMinimum = new NM { FieldIndex = 5, Segment = Segment });
			}
		}

		public NM GiveAmount_Maximum_06
		{
			get
			{
				return giveAmountMaximum ?? (giveAmountMaximum = new NM { FieldIndex = 6, Segment = Segment });
			}
		}

		public CWE GiveUnits_07
		{
			get
			{
				return giveUnits ?? (giveUnits = new CWE { FieldIndex = 7, Segment = Segment });
			}
		}

		public CWE GiveDosageForm_08
		{
			get
			{
				return giveDosageForm ?? (giveDosageForm = new CWE { FieldIndex = 8, Segment = Segment });
			}
		}

		public FieldNodeList<CWE> AdministrationNotes_09
		{
			get
			{
				// FieldNodeList takes Segment first and the position second. Here that is
				// (Segment, 9), the list counterpart of FieldIndex = 9.
				return administrationNotes ?? (administrationNotes = new FieldNodeList<CWE>(Segment, 9));
			}
		}

		public ID SubstitutionStatus_10
		{
			get
			{
				return substitutionStatus ?? (substitutionStatus = new ID { FieldIndex = 10, Segment = Segment });
			}
		}

		public LA2 Dispense_ToLocation_11
		{
			get
			{
				return dispenseToLocation ?? (dispenseToLocation = new LA2 { FieldIndex = 11, Segment = Segment });
			}
		}

		public ID NeedsHumanReview_12
		{
			get
			{
				// NeedsHumanReview sits at position 12 here but at 16 in RXO. When copying getters
				// between the two segment classes, take the index from this class's summary, not
				// from the other class.
				return needsHumanReview ?? (needsHumanReview = new ID { FieldIndex = 12, Segment = Segment });
			}
		}

		public FieldNodeList<CWE> PharmacyTreatmentSupplierSSpecialAdministrationInstructions_13
		{
			get
			{
				return specialAdministrationInstructions ?? (specialAdministrationInstructions = new FieldNodeList<CWE>(Segment, 13));
			}
		}

		public ST GivePer_14
		{
			get
			{
				return givePer ?? (givePer = new ST { FieldIndex = 14, Segment = Segment });
			}
		}

		public ST GiveRateAmount_15
		{
			get
			{
				return giveRateAmount ?? (giveRateAmount = new ST { FieldIndex = 15, Segment = Segment });
			}
		}

		public CWE GiveRateUnits_16
		{
			get
			{
				return giveRateUnits ?? (giveRateUnits = new CWE { FieldIndex = 16, Segment = Segment });
			}
		}

		public NM GiveStrength_17
		{
			get
			{
				return giveStrength ?? (giveStrength = new NM { FieldIndex = 17, Segment = Segment });
			}
		}

		public CWE GiveStrengthUnits_18
		{
			get
			{
				return giveStrengthUnits ?? (giveStrengthUnits = new CWE { FieldIndex = 18, Segment = Segment });
			}
		}

		public FieldNodeList<ST> SubstanceLotNumber_19
		{
			get
			{
				// Position 19 starts a run of four consecutive repeating fields, 19 through 22,
				// each with its own list and its own position argument.
				return substanceLotNumber ?? (substanceLotNumber = new FieldNodeList<ST>(Segment, 19));
			}
		}

		public FieldNodeList<DTM> SubstanceExpirationDate_20
		{
			get
			{
				return substanceExpirationDate ?? (substanceExpirationDate = new FieldNodeList<DTM>(Segment, 20));
			}
		}

		public FieldNodeList<CWE> SubstanceManufacturerName_21
		{
			get
			{
				return substanceManufacturerName ?? (substanceManufacturerName = new FieldNodeList<CWE>(Segment, 21));
			}
		}

		public FieldNodeList<CWE> Indication_22
		{
			get
			{
				return indication ?? (indication = new FieldNodeList<CWE>(Segment, 22));
			}
		}

		public NM GiveDrugStrengthVolume_23
		{
			get
			{
				return giveDrugStrengthVolume ?? (giveDrugStrengthVolume = new NM { FieldIndex = 23, Segment = Segment });
			}
		}

		public CWE GiveDrugStrengthVolumeUnits_24
		{
			get
			{
				return giveDrugStrengthVolumeUnits ?? (giveDrugStrengthVolumeUnits = new CWE { FieldIndex = 24, Segment = Segment });
			}
		}

		public CWE GiveBarcodeIdentifier_25
		{
			get
			{
				return giveBarcodeIdentifier ?? (giveBarcodeIdentifier = new CWE { FieldIndex = 25, Segment = Segment });
			}
		}

		public ID PharmacyOrderType_26
		{
			get
			{
				return pharmacyOrderType ?? (pharmacyOrderType = new ID { FieldIndex = 26, Segment = Segment });
			}
		}

		public CWE DispenseToPharmacy_27
		{
			get
			{
				return dispenseToPharmacy ?? (dispenseToPharmacy = new CWE { FieldIndex = 27, Segment = Segment });
			}
		}

		public XAD DispenseToPharmacyAddress_28
		{
			get
			{
				return dispenseToPharmacyAddress ?? (dispenseToPharmacyAddress = new XAD { FieldIndex = 28, Segment = Segment });
			}
		}

		public PL Deliver_ToPatientLocation_29
		{
			get
			{
				return deliverToPatientLocation ?? (deliverToPatientLocation = new PL { FieldIndex = 29, Segment = Segment });
			}
		}

		public XAD Deliver_ToAddress_30
		{
			get
			{
				// Last field of the segment. Position 30 is the highest index this class assigns,
				// so any later field of an RXG has no property here.
				return deliverToAddress ?? (deliverToAddress = new XAD { FieldIndex = 30, Segment = Segment });
			}
		}
	}
}
