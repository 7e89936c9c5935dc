/*
 * Exposes nine EDU fields as lazily built wrappers: positions 1 to 8 are single values of types
 * SI, IS, DR, DR, DT, XON, CWE and XAD, and position 9 is a FieldNodeList of CWE. A getter
 * allocates nothing until it is read. On that first read it creates the wrapper, records the
 * position number and the Segment value held at that moment, and stores it for later reads. The
 * Segment value is copied at creation, so it must be set before any of these properties is first
 * used.
 */
namespace ZensaLor.Core.Hl7
{
	public class EDU : BaseSegment
	{

		public EDU () : base ("EDU")
		{

		}

		#region SetID_EDU

		private SI fSetID_EDU;
		public SI SetID_EDU_01
		{
			get
			{
				SI lSetID_EDU = this.fSetID_EDU;
				if (lSetID_EDU == null)
				{
					SI r = new SI();
					// Index 1 for the SI; the cached instance is returned unchanged on each later
					// read.
					r.Index = 1;
					r.Segment = this.Segment;
					SI SetID_EDU = r;
					this.fSetID_EDU = SetID_EDU;
					lSetID_EDU = SetID_EDU;
				}
				return lSetID_EDU;
			}
		}

		#endregion

		#region AcademicDegree

		private IS fAcademicDegree;
		public IS AcademicDegree_02
		{
			get
			{
				IS lAcademicDegree = this.fAcademicDegree;
				if (lAcademicDegree == null)
				{
					IS r = new IS();
					r.Index = 2;
					r.Segment = this.Segment;
					IS AcademicDegree = r;
					this.fAcademicDegree = AcademicDegree;
					lAcademicDegree = AcademicDegree;
				}
				return lAcademicDegree;
			}
		}

		#endregion

		#region AcademicDegreeProgramDateRange

		private DR fAcademicDegreeProgramDateRange;
		public DR AcademicDegreeProgramDateRange_03
		{
			get
			{
				DR lAcademicDegreeProgramDateRange = this.fAcademicDegreeProgramDateRange;
				if (lAcademicDegreeProgramDateRange == null)
				{
					DR r = new DR();
					// Positions 3 and 4 both hold DR wrappers; this one gets Index 3 and lives in
					// its own backing field.
					r.Index = 3;
					r.Segment = this.Segment;
					DR AcademicDegreeProgramDateRange = r;
					this.fAcademicDegreeProgramDateRange = AcademicDegreeProgramDateRange;
					lAcademicDegreeProgramDateRange = AcademicDegreeProgramDateRange;
				}
				return lAcademicDegreeProgramDateRange;
			}
		}

		#endregion

		#region AcademicDegreeProgramParticipationDateRange

		private DR fAcademicDegreeProgramParticipationDateRange;
		public DR AcademicDegreeProgramParticipationDateRange_04
		{
			get
			{
				DR lAcademicDegreeProgramParticipationDateRange = this.fAcademicDegreeProgramParticipationDateRange;
				if (lAcademicDegreeProgramParticipationDateRange == null)
				{
					DR r = new DR();
					// Index 4 is all that tells this DR apart from the one at position 3.
					r.Index = 4;
					r.Segment = this.Segment;
					DR AcademicDegreeProgramParticipationDateRange = r;
					this.fAcademicDegreeProgramParticipationDateRange = AcademicDegreeProgramParticipationDateRange;
					lAcademicDegreeProgramParticipationDateRange = AcademicDegreeProgramParticipationDateRange;
				}
				return lAcademicDegreeProgramParticipationDateRange;
			}
		}

		#endregion

		#region AcademicDegreeGrantedDate

		private DT fAcademicDegreeGrantedDate;
		public DT AcademicDegreeGrantedDate_05
		{
			get
			{
				DT lAcademicDegreeGrantedDate = this.fAcademicDegreeGrantedDate;
				if (lAcademicDegreeGrantedDate == null)
				{
					DT r = new DT();
					// A single DT with Index 5; it has no link to the DR wrappers at 3 or 4 beyond
					// sharing the Segment value.
					r.Index = 5;
					r.Segment = this.Segment;
					DT AcademicDegreeGrantedDate = r;
					this.fAcademicDegreeGrantedDate = AcademicDegreeGrantedDate;
					lAcademicDegreeGrantedDate = AcademicDegreeGrantedDate;
				}
				return lAcademicDegreeGrantedDate;
			}
		}

		#endregion

		#region School

		private XON fSchool;
		public XON School_06
		{
			get
			{
				XON lSchool = this.fSchool;
				if (lSchool == null)
				{
					XON r = new XON();
					// XON with Index 6, created once and reused on every read of School_06.
					r.Index = 6;
					r.Segment = this.Segment;
					XON School = r;
					this.fSchool = School;
					lSchool = School;
				}
				return lSchool;
			}
		}

		#endregion

		#region SchoolTypeCode

		private CWE fSchoolTypeCode;
		public CWE SchoolTypeCode_07
		{
			get
			{
				CWE lSchoolTypeCode = this.fSchoolTypeCode;
				if (lSchoolTypeCode == null)
				{
					CWE r = new CWE();
					// This CWE is a single wrapper with Index 7; position 9 also involves CWE but
					// goes through a FieldNodeList instead.
					r.Index = 7;
					r.Segment = this.Segment;
					CWE SchoolTypeCode = r;
					this.fSchoolTypeCode = SchoolTypeCode;
					lSchoolTypeCode = SchoolTypeCode;
				}
				return lSchoolTypeCode;
			}
		}

		#endregion

		#region SchoolAddress

		private XAD fSchoolAddress;
		public XAD SchoolAddress_08
		{
			get
			{
				XAD lSchoolAddress = this.fSchoolAddress;
				if (lSchoolAddress == null)
				{
					XAD r = new XAD();
					r.Index = 8;
					r.Segment = this.Segment;
					XAD SchoolAddress = r;
					this.fSchoolAddress = SchoolAddress;
					lSchoolAddress = SchoolAddress;
				}
				return lSchoolAddress;
			}
		}

		#endregion

		#region MajorFieldOfStudy

		private FieldNodeList<CWE> fMajorFieldOfStudy;
		public FieldNodeList<CWE> MajorFieldOfStudy_09
		{
			get
			{
				FieldNodeList<CWE> lMajorFieldOfStudy = this.fMajorFieldOfStudy;
				if (lMajorFieldOfStudy == null)
				{
					FieldNodeList<CWE> r;
					// Unlike positions 1 to 8, position 9 is passed with the Segment value to the
					// FieldNodeList constructor; the same list is stored and returned.
					this.fMajorFieldOfStudy = r = new FieldNodeList<CWE>(this.Segment, 9);
					lMajorFieldOfStudy = r;
				}
				return lMajorFieldOfStudy;
			}
		}

		#endregion

	}

}
