
/*
 * Models the HL7 version 2 guarantor segment, GT1, as a typed wrapper over the segment node
 * inherited from BaseSegment. Each of its 57 fields has a read-only property that builds the field
 * object on its first read and caches it in a private backing field. Later reads return that same
 * instance, and fields that are never read are never allocated. Single-value fields get a
 * data-type object whose Sequence is the field's position and whose Parent is the inherited
 * Segment. Repeating fields get a FieldNodeList built from the same two values.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The class holds no parsing or serialising logic of its own. It only maps field positions 1
	/// to 57 onto typed accessors, and everything else comes from BaseSegment and the field types
	/// it creates.
	/// </summary>
	public class GT1 : BaseSegment
	{
	    /// <summary>
	    /// Every backing field starts out null and is filled only by its property. The trailing
	    /// number in each name matches the sequence number that property passes on, so _setIdGt101
	    /// is field 1 and _vipIndicator57 is field 57.
	    /// </summary>
	    private SI _setIdGt101;
	    /// <summary>
	    /// Fields typed FieldNodeList hold the fields that may repeat. A repeating field is built
	    /// from the segment and a position rather than from an object initializer, so one position
	    /// can carry several values of the element type.
	    /// </summary>
	    private FieldNodeList<CX> _guarantorNumber02;
	    private FieldNodeList<XPN> _guarantorName03;
	    private FieldNodeList<XPN> _guarantorSpouseName04;
	    private FieldNodeList<XAD> _guarantorAddress05;
	    private FieldNodeList<XTN> _guarantorPhNum_Home06;
	    private FieldNodeList<XTN> _guarantorPhNum_Business07;
	    private DTM _guarantorDateTimeOfBirth08;
	    private IS _guarantorAdministrativeSex09;
	    private IS _guarantorType10;
	    private CWE _guarantorRelationship11;
	    private ST _guarantorSsn12;
	    private DT _guarantorDateBegin13;
	    private DT _guarantorDateEnd14;
	    private NM _guarantorPriority15;
	    private FieldNodeList<XPN> _guarantorEmployerName16;
	    private FieldNodeList<XAD> _guarantorEmployerAddress17;
	    private FieldNodeList<XTN> _guarantorEmployerPhoneNumber18;
	    private FieldNodeList<CX> _guarantorEmployeeIdNumber19;
	    private IS _guarantorEmploymentStatus20;
	    private FieldNodeList<XON> _guarantorOrganizationName21;
	    private ID _guarantorBillingHoldFlag22;
	    private CWE _guarantorCreditRatingCode23;
	    private DTM _guarantorDeathDateAndTime24;
	    private ID _guarantorDeathFlag25;
	    private CWE _guarantorChargeAdjustmentCode26;
	    private CP _guarantorHouseholdAnnualIncome27;
	    private NM _guarantorHouseholdSize28;
	    private FieldNodeList<CX> _guarantorEmployerIdNumber29;
	    private CWE _guarantorMaritalStatusCode30;
	    private DT _guarantorHireEffectiveDate31;
	    private DT _employmentStopDate32;
	    private IS _livingDependency33;
	    private FieldNodeList<IS> _ambulatoryStatus34;
	    private FieldNodeList<CWE> _citizenship35;
	    private CWE _primaryLanguage36;
	    private IS _livingArrangement37;
	    private CWE _publicityCode38;
	    private ID _protectionIndicator39;
	    private IS _studentIndicator40;
	    private CWE _religion41;
	    private FieldNodeList<XPN> _motherSMaidenName42;
	    private CWE _nationality43;
	    private FieldNodeList<CWE> _ethnicGroup44;
	    private FieldNodeList<XPN> _contactPersonSName45;
	    private FieldNodeList<XTN> _contactPersonSTelephoneNumber46;
	    private CWE _contactReason47;
	    private IS _contactRelationship48;
	    private ST _jobTitle49;
	    private JCC _jobCodeClass50;
	    private FieldNodeList<XON> _guarantorEmployerSOrganizationName51;
	    private IS _handicap52;
	    private IS _jobStatus53;
	    private FC _guarantorFinancialClass54;
	    private FieldNodeList<CWE> _guarantorRace55;
	    private ST _guarantorBirthPlace56;
	    private IS _vipIndicator57;
	    /// <summary>
	    /// The string passed to the base constructor is the three-letter segment identifier. It is
	    /// the only setup done here, and every field is left null until first read.
	    /// </summary>
	    public GT1() : base("GT1")
		{ 
		}

		public SI SetID_GT1_01
		{
			get
			{
				// On the first read, the ?? falls through to create an SI with Sequence 1 and
				// Parent set to whatever Segment returns at that moment. The assignment inside the
				// parentheses stores it, so the second read hits the left side of ?? and gets the
				// same object back.
				return _setIdGt101 ?? (_setIdGt101 = new SI {Sequence = 1, Parent = Segment});
			}
		}

		public FieldNodeList<CX> GuarantorNumber_02
		{
			get
			{
			    // For example, the first read of GuarantorName_03 calls new
			    // FieldNodeList<XPN>(Segment, 3) and caches the result. Anything a caller adds
			    // through that list is visible to every later reader of the property, because they
			    // all get this one instance.
			    return _guarantorNumber02 ?? (_guarantorNumber02 = new FieldNodeList<CX>(Segment, 2));
			}
		}

		public FieldNodeList<XPN> GuarantorName_03
		{
			get
			{
			    return _guarantorName03 ?? (_guarantorName03 = new FieldNodeList<XPN>(Segment, 3));
			}
		}

		public FieldNodeList<XPN> GuarantorSpouseName_04
		{
			get
			{
			    return _guarantorSpouseName04 ?? (_guarantorSpouseName04 = new FieldNodeList<XPN>(Segment, 4));
			}
		}

		public FieldNodeList<XAD> GuarantorAddress_05
		{
			get
			{
			    return _guarantorAddress05 ?? (_guarantorAddress05 = new FieldNodeList<XAD>(Segment, 5));
			}
		}

		public FieldNodeList<XTN> GuarantorPhNum_Home_06
		{
			get
			{
			    return _guarantorPhNum_Home06 ?? (_guarantorPhNum_Home06 = new FieldNodeList<XTN>(Segment, 6));
			}
		}

		public FieldNodeList<XTN> GuarantorPhNum_Business_07
		{
			get
			{
			    return _guarantorPhNum_Business07 ?? (_guarantorPhNum_Business07 = new FieldNodeList<XTN>(Segment, 7));
			}
		}

		public DTM GuarantorDateTimeOfBirth_08
		{
			get
			{
				// The date of birth uses DTM, a date-time type, while the begin and end dates in
				// fields 13 and 14 use DT. Changing one type to the other would change which value
				// class callers receive.
				return _guarantorDateTimeOfBirth08 ?? (_guarantorDateTimeOfBirth08 = new DTM {Sequence = 8, Parent = Segment});
			}
		}

		public IS GuarantorAdministrativeSex_09
		{
			get
			{
				return _guarantorAdministrativeSex09 ?? (_guarantorAdministrativeSex09 = new IS {Sequence = 9, Parent = Segment});
			}
		}

		public IS GuarantorType_10
		{
			get
			{
				return _guarantorType10 ?? (_guarantorType10 = new IS {Sequence = 10, Parent = Segment});
			}
		}

		public CWE GuarantorRelationship_11
		{
			get
			{
				return _guarantorRelationship11 ?? (_guarantorRelationship11 = new CWE {Sequence = 11, Parent = Segment});
			}
		}

		public ST GuarantorSSN_12
		{
			get
			{
				// The value is stored as a plain ST string. No format check or masking is applied
				// here, so any such rule has to live in the caller or in ST itself.
				return _guarantorSsn12 ?? (_guarantorSsn12 = new ST {Sequence = 12, Parent = Segment});
			}
		}

		public DT GuarantorDate_Begin_13
		{
			get
			{
				return _guarantorDateBegin13 ?? (_guarantorDateBegin13 = new DT {Sequence = 13, Parent = Segment});
			}
		}

		public DT GuarantorDate_End_14
		{
			get
			{
				return _guarantorDateEnd14 ?? (_guarantorDateEnd14 = new DT {Sequence = 14, Parent = Segment});
			}
		}

		public NM GuarantorPriority_15
		{
			get
			{
			    // Priority is an NM numeric field created like the others. Its Sequence of 15 is
			    // what ties it to the fifteenth position in the segment.
			    return _guarantorPriority15 ?? (_guarantorPriority15 = new NM {Sequence = 15, Parent = Segment});
			}
		}

		public FieldNodeList<XPN> GuarantorEmployerName_16
		{
			get
			{
			    return _guarantorEmployerName16 ?? (_guarantorEmployerName16 = new FieldNodeList<XPN>(Segment, 16));
			}
		}

		public FieldNodeList<XAD> GuarantorEmployerAddress_17
		{
			get
			{
			    return _guarantorEmployerAddress17 ?? (_guarantorEmployerAddress17 = new FieldNodeList<XAD>(Segment, 17));
			}
		}

		public FieldNodeList<XTN> GuarantorEmployerPhoneNumber_18
		{
			get
			{
			    return _guarantorEmployerPhoneNumber18 ?? (_guarantorEmployerPhoneNumber18 = new FieldNodeList<XTN>(Segment, 18));
			}
		}

		public FieldNodeList<CX> GuarantorEmployeeIDNumber_19
		{
			get
			{
			    return _guarantorEmployeeIdNumber19 ?? (_guarantorEmployeeIdNumber19 = new FieldNodeList<CX>(Segment, 19));
			}
		}

		public IS GuarantorEmploymentStatus_20
		{
			get
			{
				return _guarantorEmploymentStatus20 ?? (_guarantorEmploymentStatus20 = new IS {Sequence = 20, Parent = Segment});
			}
		}

		public FieldNodeList<XON> GuarantorOrganizationName_21
		{
			get
			{
				// Field 21 is a repeating XON list. Field 51 below is also a repeating XON list,
				// kept in a separate backing field with its own position, so the two never share
				// an instance.
				return _guarantorOrganizationName21 ?? (_guarantorOrganizationName21 = new FieldNodeList<XON>(Segment, 21));
			}
		}

		public ID GuarantorBillingHoldFlag_22
		{
			get
			{
				return _guarantorBillingHoldFlag22 ?? (_guarantorBillingHoldFlag22 = new ID {Sequence = 22, Parent = Segment});
			}
		}

		public CWE GuarantorCreditRatingCode_23
		{
			get
			{
				return _guarantorCreditRatingCode23 ?? (_guarantorCreditRatingCode23 = new CWE {Sequence = 23, Parent = Segment});
			}
		}

		public DTM GuarantorDeathDateAndTime_24
		{
			get
			{
				return _guarantorDeathDateAndTime24 ?? (_guarantorDeathDateAndTime24 = new DTM {Sequence = 24, Parent = Segment});
			}
		}

		public ID GuarantorDeathFlag_25
		{
			get
			{
			    // ID fields such as this one and fields 22 and 39 are built exactly like IS and
			    // CWE fields. Only the class differs, and it decides how the value is held.
			    return _guarantorDeathFlag25 ?? (_guarantorDeathFlag25 = new ID {Sequence = 25, Parent = Segment});
			}
		}

		public CWE GuarantorChargeAdjustmentCode_26
		{
			get
			{
			    return _guarantorChargeAdjustmentCode26 ?? (_guarantorChargeAdjustmentCode26 = new CWE {Sequence = 26, Parent = Segment});
			}
		}

		public CP GuarantorHouseholdAnnualIncome_27
		{
			get
			{
				// Annual income uses the CP type. Like every single-value field here, it is built
				// with an object initializer that sets Sequence and Parent, so both must stay
				// settable on that type.
				return _guarantorHouseholdAnnualIncome27 ?? (_guarantorHouseholdAnnualIncome27 = new CP {Sequence = 27, Parent = Segment});
			}
		}

		public NM GuarantorHouseholdSize_28
		{
			get
			{
			    return _guarantorHouseholdSize28 ?? (_guarantorHouseholdSize28 = new NM {Sequence = 28, Parent = Segment});
			}
		}

		public FieldNodeList<CX> GuarantorEmployerIDNumber_29
		{
			get
			{
			    return _guarantorEmployerIdNumber29 ?? (_guarantorEmployerIdNumber29 = new FieldNodeList<CX>(Segment, 29));
			}
		}

		public CWE GuarantorMaritalStatusCode_30
		{
			get
			{
				return _guarantorMaritalStatusCode30 ?? (_guarantorMaritalStatusCode30 = new CWE {Sequence = 30, Parent = Segment});
			}
		}

		public DT GuarantorHireEffectiveDate_31
		{
			get
			{
			    return _guarantorHireEffectiveDate31 ?? (_guarantorHireEffectiveDate31 = new DT {Sequence = 31, Parent = Segment});
			}
		}

		public DT EmploymentStopDate_32
		{
			get
			{
				// From field 32 on, the property and field names drop the Guarantor prefix. The
				// numbering still runs on without gaps, and the sequence passed is 32.
				return _employmentStopDate32 ?? (_employmentStopDate32 = new DT {Sequence = 32, Parent = Segment});
			}
		}

		public IS LivingDependency_33
		{
			get
			{
			    return _livingDependency33 ?? (_livingDependency33 = new IS {Sequence = 33, Parent = Segment});
			}
		}

		public FieldNodeList<IS> AmbulatoryStatus_34
		{
			get
			{
			    // The ambulatory status is a repeating list of IS values, unlike the single IS
			    // fields elsewhere. Callers therefore get a FieldNodeList<IS>, not an IS.
			    return _ambulatoryStatus34 ?? (_ambulatoryStatus34 = new FieldNodeList<IS>(Segment, 34));
			}
		}

		public FieldNodeList<CWE> Citizenship_35
		{
			get
			{
			    return _citizenship35 ?? (_citizenship35 = new FieldNodeList<CWE>(Segment, 35));
			}
		}

		public CWE PrimaryLanguage_36
		{
			get
			{
				return _primaryLanguage36 ?? (_primaryLanguage36 = new CWE {Sequence = 36, Parent = Segment});
			}
		}

		public IS LivingArrangement_37
		{
			get
			{
				return _livingArrangement37 ?? (_livingArrangement37 = new IS {Sequence = 37, Parent = Segment});
			}
		}

		public CWE PublicityCode_38
		{
			get
			{
				return _publicityCode38 ?? (_publicityCode38 = new CWE {Sequence = 38, Parent = Segment});
			}
		}

		public ID ProtectionIndicator_39
		{
			get
			{
				return _protectionIndicator39 ?? (_protectionIndicator39 = new ID {Sequence = 39, Parent = Segment});
			}
		}

		public IS StudentIndicator_40
		{
			get
			{
				return _studentIndicator40 ?? (_studentIndicator40 = new IS {Sequence = 40, Parent = Segment});
			}
		}

		public CWE Religion_41
		{
			get
			{
				return _religion41 ?? (_religion41 = new CWE {Sequence = 41, Parent = Segment});
			}
		}

		public FieldNodeList<XPN> MotherSMaidenName_42
		{
			get
			{
			    // The S in MotherSMaidenName, and in ContactPersonSName and
			    // GuarantorEmployerSOrganizationName, stands where an apostrophe-s would be. The
			    // property names keep it as written, so callers must use these exact spellings.
			    return _motherSMaidenName42 ?? (_motherSMaidenName42 = new FieldNodeList<XPN>(Segment, 42));
			}
		}

		public CWE Nationality_43
		{
			get
			{
				return _nationality43 ?? (_nationality43 = new CWE {Sequence = 43, Parent = Segment});
			}
		}

		public FieldNodeList<CWE> EthnicGroup_44
		{
			get
			{
			    return _ethnicGroup44 ?? (_ethnicGroup44 = new FieldNodeList<CWE>(Segment, 44));
			}
		}

		public FieldNodeList<XPN> ContactPersonSName_45
		{
			get
			{
			    return _contactPersonSName45 ?? (_contactPersonSName45 = new FieldNodeList<XPN>(Segment, 45));
			}
		}

		public FieldNodeList<XTN> ContactPersonSTelephoneNumber_46
		{
			get
			{
			    return _contactPersonSTelephoneNumber46 ?? (_contactPersonSTelephoneNumber46 = new FieldNodeList<XTN>(Segment, 46));
			}
		}

		public CWE ContactReason_47
		{
			get
			{
				return _contactReason47 ?? (_contactReason47 = new CWE {Sequence = 47, Parent = Segment});
			}
		}

		public IS ContactRelationship_48
		{
			get
			{
				return _contactRelationship48 ?? (_contactRelationship48 = new IS {Sequence = 48, Parent = Segment});
			}
		}

		public ST JobTitle_49
		{
			get
			{
				return _jobTitle49 ?? (_jobTitle49 = new ST {Sequence = 49, Parent = Segment});
			}
		}

		public JCC JobCodeClass_50
		{
			get
			{
				// JCC is created with Sequence 50 and the current Segment as Parent, like the
				// simpler types. Any inner parts it has are reached through that object, not
				// through this class.
				return _jobCodeClass50 ?? (_jobCodeClass50 = new JCC {Sequence = 50, Parent = Segment});
			}
		}

		public FieldNodeList<XON> GuarantorEmployerSOrganizationName_51
		{
			get
			{
			    return _guarantorEmployerSOrganizationName51 ?? (_guarantorEmployerSOrganizationName51 = new FieldNodeList<XON>(Segment, 51));
			}
		}

		public IS Handicap_52
		{
			get
			{
				return _handicap52 ?? (_handicap52 = new IS {Sequence = 52, Parent = Segment});
			}
		}

		public IS JobStatus_53
		{
			get
			{
				return _jobStatus53 ?? (_jobStatus53 = new IS {Sequence = 53, Parent = Segment});
			}
		}

		public FC GuarantorFinancialClass_54
		{
			get
			{
				// The financial class uses the FC type at position 54. Since it is cached like the
				// rest, replacing the Segment after the first read would leave this object
				// pointing at the old parent.
				return _guarantorFinancialClass54 ?? (_guarantorFinancialClass54 = new FC {Sequence = 54, Parent = Segment});
			}
		}

		public FieldNodeList<CWE> GuarantorRace_55
		{
			get
			{
			    // Race, like ethnic group at 44 and citizenship at 35, is a repeating CWE list
			    // rather than a single CWE. Code that reads one coded value has to pick an entry
			    // from the list.
			    return _guarantorRace55 ?? (_guarantorRace55 = new FieldNodeList<CWE>(Segment, 55));
			}
		}

		public ST GuarantorBirthPlace_56
		{
			get
			{
				return _guarantorBirthPlace56 ?? (_guarantorBirthPlace56 = new ST {Sequence = 56, Parent = Segment});
			}
		}

		public IS VIPIndicator_57
		{
			get
			{
				// Field 57 is the highest position this class exposes. A field beyond it would
				// need a new backing field and a property built the same way with the next
				// sequence number.
				return _vipIndicator57 ?? (_vipIndicator57 = new IS {Sequence = 57, Parent = Segment});
			}
		}
	}
}
