/*
 * Exposes the fields of an STF segment as typed wrappers over the node held by BaseSegment, which
 * the constructor tags with the identifier "STF". Every property getter follows one pattern. On
 * its first read it builds a wrapper bound to the base class's Segment and a field position,
 * stores it in a private backing field, and returns that same instance on every later read.
 * Single-value fields get a data-type object whose StartPosition and SegmentNode are set by an
 * object initializer, while repeating fields get a FieldNodeList<T> built from the segment and the
 * position. Positions run from 1 to 39 and match the numeric suffix of each property name.
 */
namespace ZensaLor.Core.Hl7
{
    using System;

	/// <summary>
	/// Staff identification data
	/// </summary>
	public class STF : BaseSegment
	{
		/// <summary>
		/// Passes "STF" to BaseSegment and creates none of the field wrappers, which stay null
		/// until their properties are read.
		/// </summary>
		public STF()
			: base("STF")
		{
		}

		/// <summary>
		/// Primary Key Value - STF
		/// </summary>
			public CWE PrimaryKeyValue_STF_01
			{
				// On first read the null-coalescing expression builds a CWE at position 1, binds
				// it to the current Segment and stores it in primaryKeyValue. Every later read
				// returns that stored object, so a change made through one reference is seen
				// through any other reference taken from this property.
				get { return primaryKeyValue ?? (primaryKeyValue = new ZensaLor.Core.Hl7.CWE() { StartPosition = 1, SegmentNode = Segment }); }
			}
			/// <summary>
			/// Stays null until PrimaryKeyValue_STF_01 is first read, and that getter is the only
			/// place in this class that assigns it.
			/// </summary>
			CWE primaryKeyValue = null;

		/// <summary>
		/// Staff Identifier List
		/// </summary>
			public FieldNodeList<CX> StaffIdentifierList_02
			{
				// Repeating fields pass the segment and position to the FieldNodeList<T>
				// constructor instead of using an object initializer. For example, reading
				// StaffIdentifierList_02 twice constructs one FieldNodeList<CX>(Segment, 2) on the
				// first read and returns that same list on the second.
				get { return staffIdentifierList ?? (staffIdentifierList = new FieldNodeList<CX>(Segment, 2)); }
			}
			FieldNodeList<CX> staffIdentifierList = null;

		/// <summary>
		/// Staff Name
		/// </summary>
			public FieldNodeList<XPN> StaffName_03
			{
				get { return staffName ?? (staffName = new FieldNodeList<XPN>(Segment, 3)); }
			}
			FieldNodeList<XPN> staffName = null;

		/// <summary>
		/// Staff Type
		/// </summary>
			public FieldNodeList<IS> StaffType_04
			{
				// Position 4 is exposed as a list of IS, while AdministrativeSex_05 uses a single
				// IS. Whether a field is a list or a single wrapper decides how it is reached, not
				// its element type.
				get { return staffType ?? (staffType = new FieldNodeList<IS>(Segment, 4)); }
			}
			FieldNodeList<IS> staffType = null;

		/// <summary>
		/// Administrative Sex
		/// </summary>
			public IS AdministrativeSex_05
			{
				// For a single-value field, a parameterless IS is created and the initializer sets
				// StartPosition to 5 and SegmentNode to Segment before the object is cached and
				// returned.
				get { return administrativeSex ?? (administrativeSex = new ZensaLor.Core.Hl7.IS() { StartPosition = 5, SegmentNode = Segment }); }
			}
			IS administrativeSex = null;

		/// <summary>
		/// Date/Time Of Birth
		/// </summary>
			public DTM DateTimeOfBirth_06
			{
				// SegmentNode receives whatever Segment returns at the first read, and the cached
				// DTM keeps that reference. If Segment later returns a different node, this
				// property still points at the earlier one.
				get { return dateTimeOfBirth ?? (dateTimeOfBirth = new ZensaLor.Core.Hl7.DTM() { StartPosition = 6, SegmentNode = Segment }); }
			}
			DTM dateTimeOfBirth = null;

		/// <summary>
		/// Active/Inactive Flag
		/// </summary>
			public ID ActiveInactiveFlag_07
			{
				get { return activeInactiveFlag ?? (activeInactiveFlag = new ZensaLor.Core.Hl7.ID() { StartPosition = 7, SegmentNode = Segment }); }
			}
			ID activeInactiveFlag = null;

		/// <summary>
		/// Department
		/// </summary>
			public FieldNodeList<CWE> Department_08
			{
				// Department_08, HospitalService_STF_09, BackupPersonID_14, Citizenship_30,
				// CostCenterCode_36 and GenericResourceTypeOrCategory_39 all build
				// FieldNodeList<CWE>. Only the position argument tells them apart, so copying one
				// of these getters requires changing that number.
				get { return department ?? (department = new FieldNodeList<CWE>(Segment, 8)); }
			}
			FieldNodeList<CWE> department = null;

		/// <summary>
		/// Hospital Service
		/// </summary>
			public FieldNodeList<CWE> HospitalService_STF_09
			{
				get { return hospitalService ?? (hospitalService = new FieldNodeList<CWE>(Segment, 9)); }
			}
			FieldNodeList<CWE> hospitalService = null;

		/// <summary>
		/// Phone
		/// </summary>
			public FieldNodeList<XTN> Phone_10
			{
				get { return phone ?? (phone = new FieldNodeList<XTN>(Segment, 10)); }
			}
			FieldNodeList<XTN> phone = null;

		/// <summary>
		/// Office/Home Address/Birthplace
		/// </summary>
			public FieldNodeList<XAD> OfficeHomeAddressBirthplace_11
			{
				get { return officeHomeAddressBirthplace ?? (officeHomeAddressBirthplace = new FieldNodeList<XAD>(Segment, 11)); }
			}
			FieldNodeList<XAD> officeHomeAddressBirthplace = null;

		/// <summary>
		/// Institution Activation Date
		/// </summary>
			public FieldNodeList<DIN> InstitutionActivationDate_12
			{
				get { return institutionActivationDate ?? (institutionActivationDate = new FieldNodeList<DIN>(Segment, 12)); }
			}
			FieldNodeList<DIN> institutionActivationDate = null;

		/// <summary>
		/// Institution Inactivation Date
		/// </summary>
			public FieldNodeList<DIN> InstitutionInactivationDate_13
			{
				get { return institutionInactivationDate ?? (institutionInactivationDate = new FieldNodeList<DIN>(Segment, 13)); }
			}
			FieldNodeList<DIN> institutionInactivationDate = null;

		/// <summary>
		/// Backup Person ID
		/// </summary>
			public FieldNodeList<CWE> BackupPersonID_14
			{
				get { return backupPersonID ?? (backupPersonID = new FieldNodeList<CWE>(Segment, 14)); }
			}
			FieldNodeList<CWE> backupPersonID = null;

		/// <summary>
		/// E-Mail Address
		/// </summary>
			public FieldNodeList<ST> E_MailAddress_15
			{
				// The e-mail field is a list of ST at position 15, while JobTitle_18 is a single
				// ST, so the same element type can appear in either form.
				get { return eMailAddress ?? (eMailAddress = new FieldNodeList<ST>(Segment, 15)); }
			}
			FieldNodeList<ST> eMailAddress = null;

		/// <summary>
		/// Preferred Method Of Contact
		/// </summary>
			public CWE PreferredMethodOfContact_16
			{
				// Position 16 is a single CWE wrapper, as are positions 1, 17, 20, 27, 28, 33 and
				// 38.
				get { return preferredMethodOfContact ?? (preferredMethodOfContact = new ZensaLor.Core.Hl7.CWE() { StartPosition = 16, SegmentNode = Segment }); }
			}
			CWE preferredMethodOfContact = null;

		/// <summary>
		/// Marital Status
		/// </summary>
			public CWE MaritalStatus_17
			{
				get { return maritalStatus ?? (maritalStatus = new ZensaLor.Core.Hl7.CWE() { StartPosition = 17, SegmentNode = Segment }); }
			}
			CWE maritalStatus = null;

		/// <summary>
		/// Job Title
		/// </summary>
			public ST JobTitle_18
			{
				get { return jobTitle ?? (jobTitle = new ZensaLor.Core.Hl7.ST() { StartPosition = 18, SegmentNode = Segment }); }
			}
			ST jobTitle = null;

		/// <summary>
		/// Job Code/Class
		/// </summary>
			public JCC JobCodeClass_19
			{
				get { return jobCodeClass ?? (jobCodeClass = new ZensaLor.Core.Hl7.JCC() { StartPosition = 19, SegmentNode = Segment }); }
			}
			JCC jobCodeClass = null;

		/// <summary>
		/// Employment Status Code
		/// </summary>
			public CWE EmploymentStatusCode_20
			{
				get { return employmentStatusCode ?? (employmentStatusCode = new ZensaLor.Core.Hl7.CWE() { StartPosition = 20, SegmentNode = Segment }); }
			}
			CWE employmentStatusCode = null;

		/// <summary>
		/// Additional Insured On Auto
		/// </summary>
			public ID AdditionalInsuredOnAuto_21
			{
				get { return additionalInsuredOnAuto ?? (additionalInsuredOnAuto = new ZensaLor.Core.Hl7.ID() { StartPosition = 21, SegmentNode = Segment }); }
			}
			ID additionalInsuredOnAuto = null;

		/// <summary>
		/// Driver's License Number - Staff
		/// </summary>
			public DLN DriverSLicenseNumber_Staff_22
			{
				// The backing field is named driversLicenseNumber while the property is
				// DriverSLicenseNumber_Staff_22. Only StartPosition 22 in the initializer decides
				// which field position the DLN is given.
				get { return driversLicenseNumber ?? (driversLicenseNumber = new ZensaLor.Core.Hl7.DLN() { StartPosition = 22, SegmentNode = Segment }); }
			}
			DLN driversLicenseNumber = null;

		/// <summary>
		/// Copy Auto Ins
		/// </summary>
			public ID CopyAutoIns_23
			{
				get { return copyAutoIns ?? (copyAutoIns = new ZensaLor.Core.Hl7.ID() { StartPosition = 23, SegmentNode = Segment }); }
			}
			ID copyAutoIns = null;

		/// <summary>
		/// Auto Ins Expires
		/// </summary>
			public DT AutoInsExpires_24
			{
				// Positions 24, 25, 26 and 35 each get their own DT instance. If two of them
				// shared a backing field, whichever was read first would fix the position for
				// both.
				get { return autoInsExpires ?? (autoInsExpires = new ZensaLor.Core.Hl7.DT() { StartPosition = 24, SegmentNode = Segment }); }
			}
			DT autoInsExpires = null;

		/// <summary>
		/// Date Last DMV Review
		/// </summary>
			public DT DateLastDMVReview_25
			{
				get { return dateLastDMVReview ?? (dateLastDMVReview = new ZensaLor.Core.Hl7.DT() { StartPosition = 25, SegmentNode = Segment }); }
			}
			DT dateLastDMVReview = null;

		/// <summary>
		/// Date Next DMV Review
		/// </summary>
			public DT DateNextDMVReview_26
			{
				get { return dateNextDMVReview ?? (dateNextDMVReview = new ZensaLor.Core.Hl7.DT() { StartPosition = 26, SegmentNode = Segment }); }
			}
			DT dateNextDMVReview = null;

		/// <summary>
		/// Race
		/// </summary>
			public CWE Race_27
			{
				get { return race ?? (race = new ZensaLor.Core.Hl7.CWE() { StartPosition = 27, SegmentNode = Segment }); }
			}
			CWE race = null;

		/// <summary>
		/// Ethnic Group
		/// </summary>
			public CWE EthnicGroup_28
			{
				get { return ethnicGroup ?? (ethnicGroup = new ZensaLor.Core.Hl7.CWE() { StartPosition = 28, SegmentNode = Segment }); }
			}
			CWE ethnicGroup = null;

		/// <summary>
		/// Re-activation Approval Indicator
		/// </summary>
			public ID Re_ActivationApprovalIndicator_29
			{
				get { return reActivationApprovalIndicator ?? (reActivationApprovalIndicator = new ZensaLor.Core.Hl7.ID() { StartPosition = 29, SegmentNode = Segment }); }
			}
			ID reActivationApprovalIndicator = null;

		/// <summary>
		/// Citizenship
		/// </summary>
			public FieldNodeList<CWE> Citizenship_30
			{
				get { return citizenship ?? (citizenship = new FieldNodeList<CWE>(Segment, 30)); }
			}
			FieldNodeList<CWE> citizenship = null;

		/// <summary>
		/// Date/Time Of Death
		/// </summary>
			public DTM DateTimeOfDeath_31
			{
				get { return dateTimeOfDeath ?? (dateTimeOfDeath = new ZensaLor.Core.Hl7.DTM() { StartPosition = 31, SegmentNode = Segment }); }
			}
			DTM dateTimeOfDeath = null;

		/// <summary>
		/// Death Indicator
		/// </summary>
			public ID DeathIndicator_32
			{
				// ID wrappers appear at positions 7, 21, 23, 29, 32 and 37, and each is a separate
				// cached object even though they share a type.
				get { return deathIndicator ?? (deathIndicator = new ZensaLor.Core.Hl7.ID() { StartPosition = 32, SegmentNode = Segment }); }
			}
			ID deathIndicator = null;

		/// <summary>
		/// Institution Relationship Type Code
		/// </summary>
			public CWE InstitutionRelationshipTypeCode_33
			{
				get { return institutionRelationshipTypeCode ?? (institutionRelationshipTypeCode = new ZensaLor.Core.Hl7.CWE() { StartPosition = 33, SegmentNode = Segment }); }
			}
			CWE institutionRelationshipTypeCode = null;

		/// <summary>
		/// Institution Relationship Period
		/// </summary>
			public DR InstitutionRelationshipPeriod_34
			{
				get { return institutionRelationshipPeriod ?? (institutionRelationshipPeriod = new ZensaLor.Core.Hl7.DR() { StartPosition = 34, SegmentNode = Segment }); }
			}
			DR institutionRelationshipPeriod = null;

		/// <summary>
		/// Expected Return Date
		/// </summary>
			public DT ExpectedReturnDate_35
			{
				get { return expectedReturnDate ?? (expectedReturnDate = new ZensaLor.Core.Hl7.DT() { StartPosition = 35, SegmentNode = Segment }); }
			}
			DT expectedReturnDate = null;

		/// <summary>
		/// Cost Center Code
		/// </summary>
			public FieldNodeList<CWE> CostCenterCode_36
			{
				get { return costCenterCode ?? (costCenterCode = new FieldNodeList<CWE>(Segment, 36)); }
			}
			FieldNodeList<CWE> costCenterCode = null;

		/// <summary>
		/// Generic Classification Indicator
		/// </summary>
			public ID GenericClassificationIndicator_37
			{
				get { return genericClassificationIndicator ?? (genericClassificationIndicator = new ZensaLor.Core.Hl7.ID() { StartPosition = 37, SegmentNode = Segment }); }
			}
			ID genericClassificationIndicator = null;

		/// <summary>
		/// Inactive Reason Code
		/// </summary>
			public CWE InactiveReasonCode_38
			{
				get { return inactiveReasonCode ?? (inactiveReasonCode = new ZensaLor.Core.Hl7.CWE() { StartPosition = 38, SegmentNode = Segment }); }
			}
			CWE inactiveReasonCode = null;

		/// <summary>
		/// Generic Resource Type or Category
		/// </summary>
			public FieldNodeList<CWE> GenericResourceTypeOrCategory_39
			{
				// The highest position in this class is 39. A new trailing field would need a
				// getter with its own null backing field and position 40, so that positions and
				// property suffixes stay in step.
				get { return genericResourceTypeOrCategory ?? (genericResourceTypeOrCategory = new FieldNodeList<CWE>(Segment, 39)); }
			}
			FieldNodeList<CWE> genericResourceTypeOrCategory = null;

	}
}
