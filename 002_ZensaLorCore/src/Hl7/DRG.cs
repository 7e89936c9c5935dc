/*
 * Exposes the thirty-three positioned fields of the DRG segment as read-only properties whose
 * numeric suffixes run from 01 to 33. Every getter follows one pattern: on first read it builds a
 * typed wrapper, sets its Index to the position number and its Segment to the value this class
 * holds at that moment, and stores it in a private backing field. From then on it returns that
 * same object. Nothing is allocated for a field until its property is read. Because Segment is
 * copied into each wrapper when it is built, this.Segment has to hold its final value before the
 * first property read.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Each position owns a separate backing field and wrapper instance, even where several
	/// positions share a wrapper type such as IS or MO.
	/// </summary>
	public class  DRG : BaseSegment
	{


		/// <summary>
		/// Passes the literal "DRG" to BaseSegment and builds no wrappers, so a new instance starts
		/// with every backing field null.
		/// </summary>
		public DRG () : base ("DRG")
		{
		}

		#region DiagnosticRelatedGroup

		/// <summary>
		/// Null means position 1 has not been read yet; after the first read it holds the CNE that
		/// every later read returns.
		/// </summary>
		private CNE fDiagnosticRelatedGroup;
		public CNE DiagnosticRelatedGroup_01
		{
			get
			{
				// The field is read once into a local, so the null test and the return act on the
				// same reference.
				CNE lDiagnosticRelatedGroup = this.fDiagnosticRelatedGroup;
				if (lDiagnosticRelatedGroup == null)
				{
					CNE r = new CNE();
					// The Index value matches the property suffix here and in every getter below;
					// it is the only setting that tells apart two wrappers of the same type.
					r.Index = 1;
					// The Segment value is copied at this moment; assigning a new value to
					// this.Segment afterwards does not reach a wrapper that already exists.
					r.Segment = this.Segment;
					CNE DiagnosticRelatedGroup = r;
					// Storing before returning is what makes the second read skip this branch and
					// hand back the identical CNE, so state set through one read is still there on
					// the next.
					this.fDiagnosticRelatedGroup = DiagnosticRelatedGroup;
					lDiagnosticRelatedGroup = DiagnosticRelatedGroup;
				}
				return lDiagnosticRelatedGroup;
			}
		}

		#endregion
		#region DRGAssignedDateTime

		private DTM fDRGAssignedDateTime;
		/// <summary>
		/// DTM wrapper for position 2: the first read creates it with Index 2, and the second finds
		/// fDRGAssignedDateTime non-null and returns it untouched.
		/// </summary>
		public DTM DRGAssignedDateTime_02
		{
			get
			{
				DTM lDRGAssignedDateTime = this.fDRGAssignedDateTime;
				if (lDRGAssignedDateTime == null)
				{
					DTM r = new DTM();
					r.Index = 2;
					r.Segment = this.Segment;
					DTM DRGAssignedDateTime = r;
					this.fDRGAssignedDateTime = DRGAssignedDateTime;
					lDRGAssignedDateTime = DRGAssignedDateTime;
				}
				return lDRGAssignedDateTime;
			}
		}

		#endregion
		#region DRGApprovalIndicator

		private ID fDRGApprovalIndicator;
		/// <summary>
		/// There is no setter, so callers cannot replace the position 3 ID; they can only work
		/// through the object this getter returns.
		/// </summary>
		public ID DRGApprovalIndicator_03
		{
			get
			{
				ID lDRGApprovalIndicator = this.fDRGApprovalIndicator;
				if (lDRGApprovalIndicator == null)
				{
					ID r = new ID();
					r.Index = 3;
					r.Segment = this.Segment;
					ID DRGApprovalIndicator = r;
					this.fDRGApprovalIndicator = DRGApprovalIndicator;
					lDRGApprovalIndicator = DRGApprovalIndicator;
				}
				return lDRGApprovalIndicator;
			}
		}

		#endregion
		#region DRGGrouperReviewCode

		/// <summary>
		/// Positions 4 and 8 both hold IS wrappers; reading DRGGrouperReviewCode_04 builds one with
		/// Index 4 and leaves fDRGPayor null.
		/// </summary>
		private IS fDRGGrouperReviewCode;
		public IS DRGGrouperReviewCode_04
		{
			get
			{
				IS lDRGGrouperReviewCode = this.fDRGGrouperReviewCode;
				if (lDRGGrouperReviewCode == null)
				{
					IS r = new IS();
					r.Index = 4;
					r.Segment = this.Segment;
					IS DRGGrouperReviewCode = r;
					this.fDRGGrouperReviewCode = DRGGrouperReviewCode;
					lDRGGrouperReviewCode = DRGGrouperReviewCode;
				}
				return lDRGGrouperReviewCode;
			}
		}

		#endregion
		#region OutlierType

		private CWE fOutlierType;
		/// <summary>
		/// First of three CWE positions (5, 13, 14); each gets its own CWE, created only when its
		/// own property is read.
		/// </summary>
		public CWE OutlierType_05
		{
			get
			{
				CWE lOutlierType = this.fOutlierType;
				if (lOutlierType == null)
				{
					CWE r = new CWE();
					r.Index = 5;
					r.Segment = this.Segment;
					CWE OutlierType = r;
					this.fOutlierType = OutlierType;
					lOutlierType = OutlierType;
				}
				return lOutlierType;
			}
		}

		#endregion
		#region OutlierDays

		private NM fOutlierDays;
		public NM OutlierDays_06
		{
			get
			{
				NM lOutlierDays = this.fOutlierDays;
				// On a fresh instance this test is true, so a new NM with Index 6 is made; on
				// every later read it is false and the cached NM is returned.
				if (lOutlierDays == null)
				{
					NM r = new NM();
					r.Index = 6;
					r.Segment = this.Segment;
					NM OutlierDays = r;
					this.fOutlierDays = OutlierDays;
					lOutlierDays = OutlierDays;
				}
				return lOutlierDays;
			}
		}

		#endregion
		#region OutlierCost

		/// <summary>
		/// CP is used at positions 7 and 9; the two wrappers differ only by Index, 7 here and 9 in
		/// OutlierReimbursement_09.
		/// </summary>
		private CP fOutlierCost;
		public CP OutlierCost_07
		{
			get
			{
				CP lOutlierCost = this.fOutlierCost;
				if (lOutlierCost == null)
				{
					CP r = new CP();
					r.Index = 7;
					r.Segment = this.Segment;
					CP OutlierCost = r;
					this.fOutlierCost = OutlierCost;
					lOutlierCost = OutlierCost;
				}
				return lOutlierCost;
			}
		}

		#endregion
		#region DRGPayor

		private IS fDRGPayor;
		public IS DRGPayor_08
		{
			get
			{
				IS lDRGPayor = this.fDRGPayor;
				if (lDRGPayor == null)
				{
					IS r = new IS();
					// Index 8 keeps this IS distinct from the IS at position 4, which has the same
					// type and the same Segment value.
					r.Index = 8;
					r.Segment = this.Segment;
					IS DRGPayor = r;
					this.fDRGPayor = DRGPayor;
					lDRGPayor = DRGPayor;
				}
				return lDRGPayor;
			}
		}

		#endregion
		#region OutlierReimbursement

		private CP fOutlierReimbursement;
		public CP OutlierReimbursement_09
		{
			get
			{
				CP lOutlierReimbursement = this.fOutlierReimbursement;
				if (lOutlierReimbursement == null)
				{
					CP r = new CP();
					// Reading OutlierReimbursement_09 never forces the position 7 CP into
					// existence, and the reverse holds too.
					r.Index = 9;
					r.Segment = this.Segment;
					CP OutlierReimbursement = r;
					this.fOutlierReimbursement = OutlierReimbursement;
					lOutlierReimbursement = OutlierReimbursement;
				}
				return lOutlierReimbursement;
			}
		}

		#endregion
		#region ConfidentialIndicator

		private ID fConfidentialIndicator;
		/// <summary>
		/// Second ID position after 3; its wrapper carries Index 10.
		/// </summary>
		public ID ConfidentialIndicator_10
		{
			get
			{
				ID lConfidentialIndicator = this.fConfidentialIndicator;
				if (lConfidentialIndicator == null)
				{
					ID r = new ID();
					r.Index = 10;
					r.Segment = this.Segment;
					ID ConfidentialIndicator = r;
					this.fConfidentialIndicator = ConfidentialIndicator;
					lConfidentialIndicator = ConfidentialIndicator;
				}
				return lConfidentialIndicator;
			}
		}

		#endregion
		#region DRGTransferType

		private IS fDRGTransferType;
		public IS DRGTransferType_11
		{
			get
			{
				IS lDRGTransferType = this.fDRGTransferType;
				if (lDRGTransferType == null)
				{
					IS r = new IS();
					// Index 11 for the third IS wrapper in the segment, after positions 4 and 8.
					r.Index = 11;
					r.Segment = this.Segment;
					IS DRGTransferType = r;
					this.fDRGTransferType = DRGTransferType;
					lDRGTransferType = DRGTransferType;
				}
				return lDRGTransferType;
			}
		}

		#endregion
		#region NameOfCoder

		private XPN fNameOfCoder;
		/// <summary>
		/// The only XPN position in this segment; the wrapper is created with Index 12 on first
		/// read.
		/// </summary>
		public XPN NameOfCoder_12
		{
			get
			{
				XPN lNameOfCoder = this.fNameOfCoder;
				if (lNameOfCoder == null)
				{
					XPN r = new XPN();
					r.Index = 12;
					r.Segment = this.Segment;
					XPN NameOfCoder = r;
					this.fNameOfCoder = NameOfCoder;
					lNameOfCoder = NameOfCoder;
				}
				return lNameOfCoder;
			}
		}

		#endregion
		#region GrouperStatus

		private CWE fGrouperStatus;
		public CWE GrouperStatus_13
		{
			get
			{
				CWE lGrouperStatus = this.fGrouperStatus;
				if (lGrouperStatus == null)
				{
					CWE r = new CWE();
					// CWE again at 13, a separate instance from the CWE at 5, cached in
					// fGrouperStatus.
					r.Index = 13;
					r.Segment = this.Segment;
					CWE GrouperStatus = r;
					this.fGrouperStatus = GrouperStatus;
					lGrouperStatus = GrouperStatus;
				}
				return lGrouperStatus;
			}
		}

		#endregion
		#region PCCLValueCode

		private CWE fPCCLValueCode;
		public CWE PCCLValueCode_14
		{
			get
			{
				CWE lPCCLValueCode = this.fPCCLValueCode;
				if (lPCCLValueCode == null)
				{
					CWE r = new CWE();
					// Index 14 for the last of the three CWE positions.
					r.Index = 14;
					r.Segment = this.Segment;
					CWE PCCLValueCode = r;
					this.fPCCLValueCode = PCCLValueCode;
					lPCCLValueCode = PCCLValueCode;
				}
				return lPCCLValueCode;
			}
		}

		#endregion
		#region EffectiveWeight

		private NM fEffectiveWeight;
		/// <summary>
		/// NM at 15, distinct from the NM wrappers at positions 6 and 25.
		/// </summary>
		public NM EffectiveWeight_15
		{
			get
			{
				NM lEffectiveWeight = this.fEffectiveWeight;
				if (lEffectiveWeight == null)
				{
					NM r = new NM();
					r.Index = 15;
					r.Segment = this.Segment;
					NM EffectiveWeight = r;
					this.fEffectiveWeight = EffectiveWeight;
					lEffectiveWeight = EffectiveWeight;
				}
				return lEffectiveWeight;
			}
		}

		#endregion
		#region MonetaryAmount

		/// <summary>
		/// MO is used at positions 16, 21, 22, 23 and 24, each with its own backing field; reading
		/// one leaves the other four null.
		/// </summary>
		private MO fMonetaryAmount;
		public MO MonetaryAmount_16
		{
			get
			{
				MO lMonetaryAmount = this.fMonetaryAmount;
				if (lMonetaryAmount == null)
				{
					MO r = new MO();
					r.Index = 16;
					r.Segment = this.Segment;
					MO MonetaryAmount = r;
					this.fMonetaryAmount = MonetaryAmount;
					lMonetaryAmount = MonetaryAmount;
				}
				return lMonetaryAmount;
			}
		}

		#endregion
		#region StatusPatient

		private IS fStatusPatient;
		public IS StatusPatient_17
		{
			get
			{
				IS lStatusPatient = this.fStatusPatient;
				if (lStatusPatient == null)
				{
					IS r = new IS();
					// IS at 17; from here on IS also covers positions 20 and 26 through 33.
					r.Index = 17;
					r.Segment = this.Segment;
					IS StatusPatient = r;
					this.fStatusPatient = StatusPatient;
					lStatusPatient = StatusPatient;
				}
				return lStatusPatient;
			}
		}

		#endregion
		#region GrouperSoftwareName

		private ST fGrouperSoftwareName;
		/// <summary>
		/// Positions 18 and 19 both use ST; this getter builds the one with Index 18.
		/// </summary>
		public ST GrouperSoftwareName_18
		{
			get
			{
				ST lGrouperSoftwareName = this.fGrouperSoftwareName;
				if (lGrouperSoftwareName == null)
				{
					ST r = new ST();
					r.Index = 18;
					r.Segment = this.Segment;
					ST GrouperSoftwareName = r;
					this.fGrouperSoftwareName = GrouperSoftwareName;
					lGrouperSoftwareName = GrouperSoftwareName;
				}
				return lGrouperSoftwareName;
			}
		}

		#endregion
		#region GrouperSoftwareVersion

		private ST fGrouperSoftwareVersion;
		public ST GrouperSoftwareVersion_19
		{
			get
			{
				ST lGrouperSoftwareVersion = this.fGrouperSoftwareVersion;
				if (lGrouperSoftwareVersion == null)
				{
					ST r = new ST();
					r.Index = 19;
					// Segment is copied into the Index 19 ST when it is first built, so its value
					// at that moment is the one this wrapper keeps.
					r.Segment = this.Segment;
					ST GrouperSoftwareVersion = r;
					this.fGrouperSoftwareVersion = GrouperSoftwareVersion;
					lGrouperSoftwareVersion = GrouperSoftwareVersion;
				}
				return lGrouperSoftwareVersion;
			}
		}

		#endregion
		#region StatusFinancialCalculation

		private IS fStatusFinancialCalculation;
		public IS StatusFinancialCalculation_20
		{
			get
			{
				IS lStatusFinancialCalculation = this.fStatusFinancialCalculation;
				if (lStatusFinancialCalculation == null)
				{
					IS r = new IS();
					// Index 20 for the IS that sits between the ST positions 18 and 19 and the MO
					// positions 21 to 24.
					r.Index = 20;
					r.Segment = this.Segment;
					IS StatusFinancialCalculation = r;
					this.fStatusFinancialCalculation = StatusFinancialCalculation;
					lStatusFinancialCalculation = StatusFinancialCalculation;
				}
				return lStatusFinancialCalculation;
			}
		}

		#endregion
		#region RelativeDiscountSurcharge

		private MO fRelativeDiscountSurcharge;
		public MO RelativeDiscountSurcharge_21
		{
			get
			{
				MO lRelativeDiscountSurcharge = this.fRelativeDiscountSurcharge;
				if (lRelativeDiscountSurcharge == null)
				{
					MO r = new MO();
					r.Index = 21;
					r.Segment = this.Segment;
					MO RelativeDiscountSurcharge = r;
					// Cached as the MO for position 21; the next read returns this object without
					// setting Index or Segment again.
					this.fRelativeDiscountSurcharge = RelativeDiscountSurcharge;
					lRelativeDiscountSurcharge = RelativeDiscountSurcharge;
				}
				return lRelativeDiscountSurcharge;
			}
		}

		#endregion
		#region BasicCharge

		private MO fBasicCharge;
		public MO BasicCharge_22
		{
			get
			{
				MO lBasicCharge = this.fBasicCharge;
				if (lBasicCharge == null)
				{
					MO r = new MO();
					r.Index = 22;
					r.Segment = this.Segment;
					MO BasicCharge = r;
					this.fBasicCharge = BasicCharge;
					lBasicCharge = BasicCharge;
				}
				return lBasicCharge;
			}
		}

		#endregion
		#region TotalCharge

		private MO fTotalCharge;
		/// <summary>
		/// MO with Index 23; reading it does not build the MO at 22 or 24.
		/// </summary>
		public MO TotalCharge_23
		{
			get
			{
				MO lTotalCharge = this.fTotalCharge;
				if (lTotalCharge == null)
				{
					MO r = new MO();
					r.Index = 23;
					r.Segment = this.Segment;
					MO TotalCharge = r;
					this.fTotalCharge = TotalCharge;
					lTotalCharge = TotalCharge;
				}
				return lTotalCharge;
			}
		}

		#endregion
		#region DiscountSurcharge

		private MO fDiscountSurcharge;
		public MO DiscountSurcharge_24
		{
			get
			{
				MO lDiscountSurcharge = this.fDiscountSurcharge;
				if (lDiscountSurcharge == null)
				{
					MO r = new MO();
					r.Index = 24;
					r.Segment = this.Segment;
					MO DiscountSurcharge = r;
					this.fDiscountSurcharge = DiscountSurcharge;
					lDiscountSurcharge = DiscountSurcharge;
				}
				return lDiscountSurcharge;
			}
		}

		#endregion
		#region CalculatedDays

		private NM fCalculatedDays;
		/// <summary>
		/// Last NM position, 25; the first read allocates it with Index 25.
		/// </summary>
		public NM CalculatedDays_25
		{
			get
			{
				NM lCalculatedDays = this.fCalculatedDays;
				if (lCalculatedDays == null)
				{
					NM r = new NM();
					r.Index = 25;
					r.Segment = this.Segment;
					NM CalculatedDays = r;
					this.fCalculatedDays = CalculatedDays;
					lCalculatedDays = CalculatedDays;
				}
				return lCalculatedDays;
			}
		}

		#endregion
		#region StatusGender

		private IS fStatusGender;
		public IS StatusGender_26
		{
			get
			{
				IS lStatusGender = this.fStatusGender;
				if (lStatusGender == null)
				{
					IS r = new IS();
					// Index 26 starts the unbroken run of IS positions 26 to 33, each built by the
					// same code with its own number.
					r.Index = 26;
					r.Segment = this.Segment;
					IS StatusGender = r;
					this.fStatusGender = StatusGender;
					lStatusGender = StatusGender;
				}
				return lStatusGender;
			}
		}

		#endregion
		#region StatusAge

		private IS fStatusAge;
		public IS StatusAge_27
		{
			get
			{
				IS lStatusAge = this.fStatusAge;
				if (lStatusAge == null)
				{
					IS r = new IS();
					r.Index = 27;
					r.Segment = this.Segment;
					IS StatusAge = r;
					this.fStatusAge = StatusAge;
					lStatusAge = StatusAge;
				}
				return lStatusAge;
			}
		}

		#endregion
		#region StatusLengthOfStay

		private IS fStatusLengthOfStay;
		public IS StatusLengthOfStay_28
		{
			get
			{
				IS lStatusLengthOfStay = this.fStatusLengthOfStay;
				if (lStatusLengthOfStay == null)
				{
					IS r = new IS();
					// Position 28: the first read sets Index 28, and later reads return the stored
					// IS.
					r.Index = 28;
					r.Segment = this.Segment;
					IS StatusLengthOfStay = r;
					this.fStatusLengthOfStay = StatusLengthOfStay;
					lStatusLengthOfStay = StatusLengthOfStay;
				}
				return lStatusLengthOfStay;
			}
		}

		#endregion
		#region StatusSameDayFlag

		private IS fStatusSameDayFlag;
		public IS StatusSameDayFlag_29
		{
			get
			{
				IS lStatusSameDayFlag = this.fStatusSameDayFlag;
				if (lStatusSameDayFlag == null)
				{
					IS r = new IS();
					r.Index = 29;
					r.Segment = this.Segment;
					IS StatusSameDayFlag = r;
					this.fStatusSameDayFlag = StatusSameDayFlag;
					lStatusSameDayFlag = StatusSameDayFlag;
				}
				return lStatusSameDayFlag;
			}
		}

		#endregion
		#region StatusSeparationMode

		private IS fStatusSeparationMode;
		public IS StatusSeparationMode_30
		{
			get
			{
				IS lStatusSeparationMode = this.fStatusSeparationMode;
				if (lStatusSeparationMode == null)
				{
					IS r = new IS();
					// Index 30 for this IS; the number is all that separates it from its
					// neighbours at 29 and 31.
					r.Index = 30;
					r.Segment = this.Segment;
					IS StatusSeparationMode = r;
					this.fStatusSeparationMode = StatusSeparationMode;
					lStatusSeparationMode = StatusSeparationMode;
				}
				return lStatusSeparationMode;
			}
		}

		#endregion
		#region StatusWeightAtBirth

		private IS fStatusWeightAtBirth;
		public IS StatusWeightAtBirth_31
		{
			get
			{
				IS lStatusWeightAtBirth = this.fStatusWeightAtBirth;
				if (lStatusWeightAtBirth == null)
				{
					IS r = new IS();
					r.Index = 31;
					r.Segment = this.Segment;
					IS StatusWeightAtBirth = r;
					this.fStatusWeightAtBirth = StatusWeightAtBirth;
					lStatusWeightAtBirth = StatusWeightAtBirth;
				}
				return lStatusWeightAtBirth;
			}
		}

		#endregion
		#region StatusRespirationMinutes

		private IS fStatusRespirationMinutes;
		public IS StatusRespirationMinutes_32
		{
			get
			{
				IS lStatusRespirationMinutes = this.fStatusRespirationMinutes;
				if (lStatusRespirationMinutes == null)
				{
					IS r = new IS();
					// Index 32; like every getter here, it sets Index before Segment, and neither
					// is set again once the wrapper is stored.
					r.Index = 32;
					r.Segment = this.Segment;
					IS StatusRespirationMinutes = r;
					this.fStatusRespirationMinutes = StatusRespirationMinutes;
					lStatusRespirationMinutes = StatusRespirationMinutes;
				}
				return lStatusRespirationMinutes;
			}
		}

		#endregion
		#region StatusAdmission

		private IS fStatusAdmission;
		/// <summary>
		/// Last property: 33 is the highest Index any getter in this class assigns.
		/// </summary>
		public IS StatusAdmission_33
		{
			get
			{
				IS lStatusAdmission = this.fStatusAdmission;
				if (lStatusAdmission == null)
				{
					IS r = new IS();
					r.Index = 33;
					r.Segment = this.Segment;
					IS StatusAdmission = r;
					this.fStatusAdmission = StatusAdmission;
					lStatusAdmission = StatusAdmission;
				}
				return lStatusAdmission;
			}
		}

		#endregion

	}

}
