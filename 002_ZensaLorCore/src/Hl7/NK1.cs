/*
 * Exposes the 39 fields of the NK1 segment as typed objects that are built only when first read.
 * Each getter checks its private backing field. On the first read it creates the field object
 * bound to this.Segment at a fixed 1-based position, then caches it, so every later read returns
 * that same instance. Single-valued fields get their position through FieldIndex and ParentNode
 * initializers. Fields held as a FieldNodeList get the segment and position through the list
 * constructor instead. No getter returns null, and no field object exists until its property is
 * read.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Next of Kin / Associated Parties Segment (NK1). 
	/// </summary>
	public class NK1:BaseSegment
	{
		#region Constructor

		/// <summary>
		/// Passes the segment identifier "NK1" to the base constructor and builds no field objects,
		/// so a new instance holds none until its properties are read.
		/// </summary>
		public NK1():base("NK1")
		{

		}

		#endregion

		/// <summary>
		/// These are the backing caches for the properties below, one for each field position from
		/// 1 through 39. Each stays null until its getter first runs, and each is assigned only
		/// inside that getter.
		/// </summary>
		private SI setId;
		private FieldNodeList<XPN> name;
		private CWE relationship;
		private FieldNodeList<XAD> address;
		private FieldNodeList<XTN> phoneNumber;
		private FieldNodeList<XTN> businessPhoneNumber;
		private CWE contactRole;
		private DT startDate;
		private DT endDate;
		private ST jobTitle;
		private JCC jobCodeClass;
		private CX employeeNumber;
		private FieldNodeList<XON> organizationName;
		private CWE maritalStatus;
		private IS administrativeSex;
		private DTM dateTimeOfBirth;
		private FieldNodeList<IS> livingDependency;
		private FieldNodeList<IS> ambulatoryStatus;
		private FieldNodeList<CWE> citizenship;
		private CWE primaryLanguage;
		private IS livingArrangement;
		private CWE publicityCode;
		private ID protectionIndicator;
		private IS studentIndicator;
		private CWE religion;
		private FieldNodeList<XPN> mothersMaidenName;
		private CWE nationality;
		private FieldNodeList<CWE> ethnicGroup;
		private FieldNodeList<CWE> contactReason;
		private FieldNodeList<XPN> contactPersonsName;
		private FieldNodeList<XTN> contactPersonsTelephoneNumber;
		private FieldNodeList<XAD> contactPersonsAddress;
		private FieldNodeList<CX> associatedPartyIdentifiers;
		private IS jobStatus;
		private FieldNodeList<CWE> race;
		private IS handicap;
		private ST contactPersonSocialSecurityNumber;
		private ST birthPlace;
		private IS vipIndicator;
/// <summary>
/// Worked case: the first read finds setId null, builds an SI with FieldIndex 1 under this.Segment
/// and stores it. A second read finds setId set and returns the same SI without building another.
/// </summary>
public SI SetID_NK1_01
{
	get
	{
		SI result;
		// The assignment inside the test loads the cached value into result and checks it in one
		// step, so the cached path does a single field read.
		if ((result = setId) == null)
		{
			var newObj = new SI
			{
				FieldIndex = 1,
				ParentNode = this.Segment
			};
			var newField = newObj;
			// The chained assignment stores the new object in the backing field and in result
			// together. Without the field store, every read would build and return a different
			// object.
			result = (setId = newField);
		}
		return result;
	}
}
/// <summary>
/// List-valued fields take the segment and their position through the FieldNodeList constructor
/// rather than object initializers; here the position is 2.
/// </summary>
public FieldNodeList<XPN> Name_02
{
	get
	{
		FieldNodeList<XPN> result;
		if ((result = name) == null)
		{
			result = (name = new FieldNodeList<XPN>(this.Segment, 2));
		}
		return result;
	}
}
/// <summary>
/// Position 3 uses the CWE type, which single fields at 7, 14, 20, 22, 25 and 27 also use. Only
/// FieldIndex tells these apart, so a duplicated index would make two properties address the same
/// position.
/// </summary>
public CWE Relationship_03
{
	get
	{
		CWE result;
		if ((result = relationship) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 3,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (relationship = newField);
		}
		return result;
	}
}
/// <summary>
/// Address_04 and ContactPersonSAddress_32 share the XAD list type and differ only in the index
/// given to the constructor.
/// </summary>
public FieldNodeList<XAD> Address_04
{
	get
	{
		FieldNodeList<XAD> result;
		if ((result = address) == null)
		{
			result = (address = new FieldNodeList<XAD>(this.Segment, 4));
		}
		return result;
	}
}
public FieldNodeList<XTN> PhoneNumber_05
{
	get
	{
		FieldNodeList<XTN> result;
		if ((result = phoneNumber) == null)
		{
			result = (phoneNumber = new FieldNodeList<XTN>(this.Segment, 5));
		}
		return result;
	}
}
/// <summary>
/// PhoneNumber_05 and this property keep separate caches, so reading one never creates the other's
/// list.
/// </summary>
public FieldNodeList<XTN> BusinessPhoneNumber_06
{
	get
	{
		FieldNodeList<XTN> result;
		if ((result = businessPhoneNumber) == null)
		{
			result = (businessPhoneNumber = new FieldNodeList<XTN>(this.Segment, 6));
		}
		return result;
	}
}
public CWE ContactRole_07
{
	get
	{
		CWE result;
		if ((result = contactRole) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 7,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (contactRole = newField);
		}
		return result;
	}
}
/// <summary>
/// StartDate_08 and EndDate_09 use DT, while position 16 uses DTM. Changing the type here changes
/// the kind of object handed to callers.
/// </summary>
public DT StartDate_08
{
	get
	{
		DT result;
		if ((result = startDate) == null)
		{
			var newObj = new DT
			{
				FieldIndex = 8,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (startDate = newField);
		}
		return result;
	}
}
public DT EndDate_09
{
	get
	{
		DT result;
		if ((result = endDate) == null)
		{
			var newObj = new DT
			{
				FieldIndex = 9,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (endDate = newField);
		}
		return result;
	}
}
/// <summary>
/// The property name and the backing field name (jobTitle) differ. When editing, match each getter
/// to its field by the FieldIndex value and the field it assigns, not by name.
/// </summary>
public ST NextOfKinAssociatedPartiesJobTitle_10
{
	get
	{
		ST result;
		if ((result = jobTitle) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 10,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (jobTitle = newField);
		}
		return result;
	}
}
public JCC NextOfKinAssociatedPartiesJobCodeClass_11
{
	get
	{
		JCC result;
		if ((result = jobCodeClass) == null)
		{
			var newObj = new JCC
			{
				FieldIndex = 11,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (jobCodeClass = newField);
		}
		return result;
	}
}
public CX NextOfKinAssociatedPartiesEmployeeNumber_12
{
	get
	{
		CX result;
		if ((result = employeeNumber) == null)
		{
			var newObj = new CX
			{
				FieldIndex = 12,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (employeeNumber = newField);
		}
		return result;
	}
}
public FieldNodeList<XON> OrganizationName_NK1_13
{
	get
	{
		FieldNodeList<XON> result;
		if ((result = organizationName) == null)
		{
			result = (organizationName = new FieldNodeList<XON>(this.Segment, 13));
		}
		return result;
	}
}
public CWE MaritalStatus_14
{
	get
	{
		CWE result;
		if ((result = maritalStatus) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 14,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (maritalStatus = newField);
		}
		return result;
	}
}
public IS AdministrativeSex_15
{
	get
	{
		IS result;
		if ((result = administrativeSex) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 15,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (administrativeSex = newField);
		}
		return result;
	}
}
/// <summary>
/// DateTimeOfBirth_16 is the only DTM field in this class and is built on first read like the
/// others.
/// </summary>
public DTM DateTimeOfBirth_16
{
	get
	{
		DTM result;
		if ((result = dateTimeOfBirth) == null)
		{
			var newObj = new DTM
			{
				FieldIndex = 16,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (dateTimeOfBirth = newField);
		}
		return result;
	}
}
/// <summary>
/// Positions 17 and 18 are lists of IS, whereas positions 15, 21, 24, 34, 36 and 39 each hold a
/// single IS object.
/// </summary>
public FieldNodeList<IS> LivingDependency_17
{
	get
	{
		FieldNodeList<IS> result;
		if ((result = livingDependency) == null)
		{
			result = (livingDependency = new FieldNodeList<IS>(this.Segment, 17));
		}
		return result;
	}
}
public FieldNodeList<IS> AmbulatoryStatus_18
{
	get
	{
		FieldNodeList<IS> result;
		if ((result = ambulatoryStatus) == null)
		{
			result = (ambulatoryStatus = new FieldNodeList<IS>(this.Segment, 18));
		}
		return result;
	}
}
public FieldNodeList<CWE> Citizenship_19
{
	get
	{
		FieldNodeList<CWE> result;
		if ((result = citizenship) == null)
		{
			result = (citizenship = new FieldNodeList<CWE>(this.Segment, 19));
		}
		return result;
	}
}
public CWE PrimaryLanguage_20
{
	get
	{
		CWE result;
		if ((result = primaryLanguage) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 20,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (primaryLanguage = newField);
		}
		return result;
	}
}
public IS LivingArrangement_21
{
	get
	{
		IS result;
		if ((result = livingArrangement) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 21,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (livingArrangement = newField);
		}
		return result;
	}
}
public CWE PublicityCode_22
{
	get
	{
		CWE result;
		if ((result = publicityCode) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 22,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (publicityCode = newField);
		}
		return result;
	}
}
/// <summary>
/// Position 23 is the only field in this class typed ID.
/// </summary>
public ID ProtectionIndicator_23
{
	get
	{
		ID result;
		if ((result = protectionIndicator) == null)
		{
			var newObj = new ID
			{
				FieldIndex = 23,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (protectionIndicator = newField);
		}
		return result;
	}
}
public IS StudentIndicator_24
{
	get
	{
		IS result;
		if ((result = studentIndicator) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 24,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (studentIndicator = newField);
		}
		return result;
	}
}
public CWE Religion_25
{
	get
	{
		CWE result;
		if ((result = religion) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 25,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (religion = newField);
		}
		return result;
	}
}
/// <summary>
/// The backing field mothersMaidenName pairs with this getter at position 26. The XPN list type is
/// also used at positions 2 and 30.
/// </summary>
public FieldNodeList<XPN> MotherSMaidenName_26
{
	get
	{
		FieldNodeList<XPN> result;
		if ((result = mothersMaidenName) == null)
		{
			result = (mothersMaidenName = new FieldNodeList<XPN>(this.Segment, 26));
		}
		return result;
	}
}
public CWE Nationality_27
{
	get
	{
		CWE result;
		if ((result = nationality) == null)
		{
			var newObj = new CWE
			{
				FieldIndex = 27,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (nationality = newField);
		}
		return result;
	}
}
public FieldNodeList<CWE> EthnicGroup_28
{
	get
	{
		FieldNodeList<CWE> result;
		if ((result = ethnicGroup) == null)
		{
			result = (ethnicGroup = new FieldNodeList<CWE>(this.Segment, 28));
		}
		return result;
	}
}
public FieldNodeList<CWE> ContactReason_29
{
	get
	{
		FieldNodeList<CWE> result;
		if ((result = contactReason) == null)
		{
			result = (contactReason = new FieldNodeList<CWE>(this.Segment, 29));
		}
		return result;
	}
}
public FieldNodeList<XPN> ContactPersonSName_30
{
	get
	{
		FieldNodeList<XPN> result;
		if ((result = contactPersonsName) == null)
		{
			result = (contactPersonsName = new FieldNodeList<XPN>(this.Segment, 30));
		}
		return result;
	}
}
public FieldNodeList<XTN> ContactPersonSTelephoneNumber_31
{
	get
	{
		FieldNodeList<XTN> result;
		if ((result = contactPersonsTelephoneNumber) == null)
		{
			result = (contactPersonsTelephoneNumber = new FieldNodeList<XTN>(this.Segment, 31));
		}
		return result;
	}
}
public FieldNodeList<XAD> ContactPersonSAddress_32
{
	get
	{
		FieldNodeList<XAD> result;
		if ((result = contactPersonsAddress) == null)
		{
			result = (contactPersonsAddress = new FieldNodeList<XAD>(this.Segment, 32));
		}
		return result;
	}
}
/// <summary>
/// The cache for position 33 is associatedPartyIdentifiers. Each list getter builds its
/// FieldNodeList once and returns that same list afterward.
/// </summary>
public FieldNodeList<CX> NextOfKinAssociatedPartySIdentifiers_33
{
	get
	{
		FieldNodeList<CX> result;
		if ((result = associatedPartyIdentifiers) == null)
		{
			result = (associatedPartyIdentifiers = new FieldNodeList<CX>(this.Segment, 33));
		}
		return result;
	}
}
public IS JobStatus_34
{
	get
	{
		IS result;
		if ((result = jobStatus) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 34,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (jobStatus = newField);
		}
		return result;
	}
}
public FieldNodeList<CWE> Race_35
{
	get
	{
		FieldNodeList<CWE> result;
		if ((result = race) == null)
		{
			result = (race = new FieldNodeList<CWE>(this.Segment, 35));
		}
		return result;
	}
}
public IS Handicap_36
{
	get
	{
		IS result;
		if ((result = handicap) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 36,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (handicap = newField);
		}
		return result;
	}
}
/// <summary>
/// Positions 37 and 38 both use ST, as position 10 does, and again only FieldIndex separates them.
/// </summary>
public ST ContactPersonSocialSecurityNumber_37
{
	get
	{
		ST result;
		if ((result = contactPersonSocialSecurityNumber) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 37,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (contactPersonSocialSecurityNumber = newField);
		}
		return result;
	}
}
public ST NextOfKinBirthPlace_38
{
	get
	{
		ST result;
		if ((result = birthPlace) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 38,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (birthPlace = newField);
		}
		return result;
	}
}
/// <summary>
/// Position 39 is the highest index in this class. A property for a further position would need its
/// own backing field and a getter that follows the same null-check pattern.
/// </summary>
public IS VIPIndicator_39
{
	get
	{
		IS result;
		if ((result = vipIndicator) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 39,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (vipIndicator = newField);
		}
		return result;
	}
}
	}
}
