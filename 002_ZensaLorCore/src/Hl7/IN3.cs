/*
 * Exposes the fields of an IN3 segment as typed accessors layered on BaseSegment, with positions 1
 * through 25 each mapped exactly once. The constructor hands the segment ID to the base class.
 * Each getter builds its field wrapper on first read, tags it with the field's 1-based position
 * and this.Segment, stores it in a private backing field, and returns that same object on every
 * later read. Fields typed as FieldNodeList<T> follow the same caching pattern, but they receive
 * the segment and position through constructor arguments instead of an object initializer.
 */
namespace ZensaLor.Core.Hl7
{
public class IN3 : BaseSegment
{
	/// <summary>
	/// The literal passed to base is the only place the class names its segment ID, so it must
	/// match the class it belongs to.
	/// </summary>
	public IN3()
		:
		base ("IN3")
	{
	}

		/// <summary>
		/// Every backing field starts null and is filled only by its getter's ?? expression, so a
		/// field that is never read never gets a wrapper object.
		/// </summary>
		private SI _SetIDIN301;

        public SI SetID_IN3_01
		{
            // The ItemNumber value (1 here) must agree with the numeric suffix of the property
            // name; if a copied getter kept the old number, two properties would address the same
            // position.
            get { return this._SetIDIN301 ?? (this._SetIDIN301 = new SI { ItemNumber = 1, Segment = this.Segment }); }
		}
		private CX _CertificationNumberIN302;

        public CX CertificationNumber_02
		{
            get { return this._CertificationNumberIN302 ?? (this._CertificationNumberIN302 = new CX { ItemNumber = 2, Segment = this.Segment }); }
		}
		/// <summary>
		/// List-typed positions are cached the same way as single ones, but FieldNodeList takes the
		/// segment first and the position second as constructor arguments.
		/// </summary>
		private FieldNodeList<XCN> _CertifiedByIN303;

		public FieldNodeList<XCN> CertifiedBy_03
		{
			// For example, reading CertifiedBy_03 twice constructs a single
			// FieldNodeList<XCN>(Segment, 3) and returns that same instance both times.
			get { return this._CertifiedByIN303 ?? (this._CertifiedByIN303 = new FieldNodeList<XCN>(this.Segment, 3)); }
		}
		private ID _CertificationRequiredIN304;

        public ID CertificationRequired_04
		{
            get { return this._CertificationRequiredIN304 ?? (this._CertificationRequiredIN304 = new ID { ItemNumber = 4, Segment = this.Segment }); }
		}
		private MOP _PenaltyIN305;

        public MOP Penalty_05
		{
            get { return this._PenaltyIN305 ?? (this._PenaltyIN305 = new MOP { ItemNumber = 5, Segment = this.Segment }); }
		}
		private DTM _CertificationDateTimeIN306;

        /// <summary>
        /// Positions 6 and 7 share the DTM type but stay independent because each wrapper carries
        /// its own ItemNumber, 6 or 7.
        /// </summary>
        public DTM CertificationDateTime_06
		{
            get { return this._CertificationDateTimeIN306 ?? (this._CertificationDateTimeIN306 = new DTM { ItemNumber = 6, Segment = this.Segment }); }
		}
		private DTM _CertificationModifyDateTimeIN307;

        public DTM CertificationModifyDateTime_07
		{
            get { return this._CertificationModifyDateTimeIN307 ?? (this._CertificationModifyDateTimeIN307 = new DTM { ItemNumber = 7, Segment = this.Segment }); }
		}
		private FieldNodeList<XCN> _OperatorIN308;

		public FieldNodeList<XCN> Operator_08
		{
			// Position 8 is list-typed like 3, so callers of Operator_08 receive a FieldNodeList
			// rather than a single XCN.
			get { return this._OperatorIN308 ?? (this._OperatorIN308 = new FieldNodeList<XCN>(this.Segment, 8)); }
		}
		private DT _CertificationBeginDateIN309;

        public DT CertificationBeginDate_09
		{
            get { return this._CertificationBeginDateIN309 ?? (this._CertificationBeginDateIN309 = new DT { ItemNumber = 9, Segment = this.Segment }); }
		}
		private DT _CertificationEndDateIN310;

        public DT CertificationEndDate_10
		{
            get { return this._CertificationEndDateIN310 ?? (this._CertificationEndDateIN310 = new DT { ItemNumber = 10, Segment = this.Segment }); }
		}
		private DTN _DaysIN311;

        public DTN Days_11
		{
            // The wrapper holds whatever this.Segment returned at the moment of first access;
            // later reads return the cached object without consulting Segment again.
            get { return this._DaysIN311 ?? (this._DaysIN311 = new DTN { ItemNumber = 11, Segment = this.Segment }); }
		}
		private CWE _Non_ConcurCodeDescriptionIN312;

        public CWE Non_ConcurCodeDescription_12
		{
            get { return this._Non_ConcurCodeDescriptionIN312 ?? (this._Non_ConcurCodeDescriptionIN312 = new CWE { ItemNumber = 12, Segment = this.Segment }); }
		}
		private DTM _Non_ConcurEffectiveDateTimeIN313;

        public DTM Non_ConcurEffectiveDateTime_13
		{
            get { return this._Non_ConcurEffectiveDateTimeIN313 ?? (this._Non_ConcurEffectiveDateTimeIN313 = new DTM { ItemNumber = 13, Segment = this.Segment }); }
		}
		private FieldNodeList<XCN> _PhysicianReviewerIN314;

		public FieldNodeList<XCN> PhysicianReviewer_14
		{
			get { return this._PhysicianReviewerIN314 ?? (this._PhysicianReviewerIN314 = new FieldNodeList<XCN>(this.Segment, 14)); }
		}
		private ST _CertificationContactIN315;

        public ST CertificationContact_15
		{
            get { return this._CertificationContactIN315 ?? (this._CertificationContactIN315 = new ST { ItemNumber = 15, Segment = this.Segment }); }
		}
		private FieldNodeList<XTN> _CertificationContactPhoneNumberIN316;

		public FieldNodeList<XTN> CertificationContactPhoneNumber_16
		{
			get { return this._CertificationContactPhoneNumberIN316 ?? (this._CertificationContactPhoneNumberIN316 = new FieldNodeList<XTN>(this.Segment, 16)); }
		}
		private CWE _AppealReasonIN317;

        public CWE AppealReason_17
		{
            get { return this._AppealReasonIN317 ?? (this._AppealReasonIN317 = new CWE { ItemNumber = 17, Segment = this.Segment }); }
		}
		private CWE _CertificationAgencyIN318;

        public CWE CertificationAgency_18
		{
            get { return this._CertificationAgencyIN318 ?? (this._CertificationAgencyIN318 = new CWE { ItemNumber = 18, Segment = this.Segment }); }
		}
		private FieldNodeList<XTN> _CertificationAgencyPhoneNumberIN319;

		public FieldNodeList<XTN> CertificationAgencyPhoneNumber_19
		{
			get { return this._CertificationAgencyPhoneNumberIN319 ?? (this._CertificationAgencyPhoneNumberIN319 = new FieldNodeList<XTN>(this.Segment, 19)); }
		}
		private FieldNodeList<ICD> _Pre_CertificationRequirementIN320;

		public FieldNodeList<ICD> Pre_CertificationRequirement_20
		{
			// Position 20 is the only one in this class whose list holds ICD elements.
			get { return this._Pre_CertificationRequirementIN320 ?? (this._Pre_CertificationRequirementIN320 = new FieldNodeList<ICD>(this.Segment, 20)); }
		}
		private ST _CaseManagerIN321;

        public ST CaseManager_21
		{
            get { return this._CaseManagerIN321 ?? (this._CaseManagerIN321 = new ST { ItemNumber = 21, Segment = this.Segment }); }
		}
		private DT _SecondOpinionDateIN322;

        public DT SecondOpinionDate_22
		{
            get { return this._SecondOpinionDateIN322 ?? (this._SecondOpinionDateIN322 = new DT { ItemNumber = 22, Segment = this.Segment }); }
		}
		private IS _SecondOpinionStatusIN323;

        public IS SecondOpinionStatus_23
		{
            // Position 23 is a single IS, while position 24 directly below wraps IS in a
            // FieldNodeList, so the two accessors return different shapes.
            get { return this._SecondOpinionStatusIN323 ?? (this._SecondOpinionStatusIN323 = new IS { ItemNumber = 23, Segment = this.Segment }); }
		}
		private FieldNodeList<IS> _SecondOpinionDocumentationReceivedIN324;

		public FieldNodeList<IS> SecondOpinionDocumentationReceived_24
		{
			get { return this._SecondOpinionDocumentationReceivedIN324 ?? (this._SecondOpinionDocumentationReceivedIN324 = new FieldNodeList<IS>(this.Segment, 24)); }
		}
		private FieldNodeList<XCN> _SecondOpinionPhysicianIN325;

		public FieldNodeList<XCN> SecondOpinionPhysician_25
		{
			// This is the highest position mapped here; the class defines no accessor beyond 25.
			get { return this._SecondOpinionPhysicianIN325 ?? (this._SecondOpinionPhysicianIN325 = new FieldNodeList<XCN>(this.Segment, 25)); }
		}
	}
}
