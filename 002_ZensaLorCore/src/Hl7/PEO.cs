/*
 * Exposes the twenty-five fields of an HL7 PEO segment as properties that build their accessor on
 * first read and cache it in a private field. The constructor passes "PEO" to the base class, and
 * every accessor is then bound to this.Segment. List-typed fields get a FieldNodeList constructed
 * from the segment and the field number. The others get one data-type object (DTM or ID) with
 * Index and Parent set in an object initializer. The numeric suffix on each property name matches
 * the number passed in, and that number is the only link between a property and its position in
 * the segment. Getters are independent, so they can be read in any order, and only those read are
 * allocated.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>Provides access to: 
	///   <list type="table">
	///     <listheader><term>Field</term><description>Description</description></listheader>
	///     <item><term>PEO-1</term><description>Event Identifiers Used</description></item>
	///     <item><term>PEO-2</term><description>Event Symptom/Diagnosis Code</description></item>
	///     <item><term>PEO-3</term><description>Event Onset Date/Time</description></item>
	///     <item><term>PEO-4</term><description>Event Exacerbation Date/Time</description></item>
	///     <item><term>PEO-5</term><description>Event Improved Date/Time</description></item>
	///     <item><term>PEO-6</term><description>Event Ended Dat/Time</description></item>
	///     <item><term>PEO-7</term><description>Event Location Occurred Address</description></item>
	///     <item><term>PEO-8</term><description>Event Qualification</description></item>
	///     <item><term>PEO-9</term><description>Event Serious</description></item>
	///     <item><term>PEO-10</term><description>Event Expected</description></item>
	///     <item><term>PEO-11</term><description>Event Outcome</description></item>
	///     <item><term>PEO-12</term><description>Patient Outcome</description></item>
	///     <item><term>PEO-13</term><description>Description From Others (Primary Observer)</description></item>
	///     <item><term>PEO-14</term><description>Description From Original Reporter</description></item>
	///     <item><term>PEO-15</term><description>Description From Patient Herself</description></item>
	///     <item><term>PEO-16</term><description>Description From Practitioner</description></item>
	///     <item><term>PEO-17</term><description>Description From Autopsy</description></item>
	///     <item><term>PEO-18</term><description>Cause Of Death</description></item>
	///     <item><term>PEO-19</term><description>Primary Observer Name</description></item>
	///     <item><term>PEO-20</term><description>Primary Observer Address</description></item>
	///     <item><term>PEO-21</term><description>Primary Observer Telephone</description></item>
	///     <item><term>PEO-22</term><description>Primary Observer's Qualification</description></item>
	///     <item><term>PEO-23</term><description>Confirmation Provided By</description></item>
	///     <item><term>PEO-24</term><description>Primary Observer Aware Date/Time</description></item>
	///     <item><term>PEO-25</term><description>Primary Observer's Identity May be Divulged</description></item>
	///   </list>
	/// </summary>
	public class PEO : BaseSegment
	{
		/// <summary>Constructs the PEO access property object
		/// </summary>
		public PEO() : base(@"PEO") { }

		/// <summary>
		/// Null until EventIdentifiersUsed_01 is first read. Nothing in this class clears it
		/// afterwards, so the same list is returned for the object's lifetime.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.CWE> _eventIdentifiersUsed_01;
		/// <summary>PEO-1: Event Identifiers Used</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.CWE> EventIdentifiersUsed_01
		{
			get
			{
				// The list constructor receives this.Segment and field number 1 directly, instead
				// of the Index and Parent initializer used by single-value fields.
				return _eventIdentifiersUsed_01 ?? (_eventIdentifiersUsed_01 = new FieldNodeList<global::ZensaLor.Core.Hl7.CWE>(this.Segment, 1));
			}
		}

		/// <summary>
		/// Same CWE item type as field 1, but a separate list bound to position 2.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.CWE> _eventSymptomDiagnosisCode_02;
		/// <summary>PEO-2: Event Symptom/Diagnosis Code</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.CWE> EventSymptomDiagnosisCode_02
		{
			get
			{
				// If this number were changed to 1, both accessors would address the first field
				// and field 2 would have no accessor.
				return _eventSymptomDiagnosisCode_02 ?? (_eventSymptomDiagnosisCode_02 = new FieldNodeList<global::ZensaLor.Core.Hl7.CWE>(this.Segment, 2));
			}
		}

		/// <summary>
		/// First of four consecutive DTM fields (3 to 6). Each caches its own instance.
		/// </summary>
		private global::ZensaLor.Core.Hl7.DTM _eventOnsetDateTime_03;
		/// <summary>PEO-3: Event Onset Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM EventOnsetDateTime_03
		{
			get
			{
				// Parent captures this.Segment at first access. Later reads return the cached DTM
				// without looking at Segment again.
				return _eventOnsetDateTime_03 ?? (_eventOnsetDateTime_03 = new global::ZensaLor.Core.Hl7.DTM{ Index = 3, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _eventExacerbationDateTime_04;
		/// <summary>PEO-4: Event Exacerbation Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM EventExacerbationDateTime_04
		{
			get
			{
				// Index 4 places this DTM on the exacerbation field.
				return _eventExacerbationDateTime_04 ?? (_eventExacerbationDateTime_04 = new global::ZensaLor.Core.Hl7.DTM{ Index = 4, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _eventImprovedDateTime_05;
		/// <summary>PEO-5: Event Improved Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM EventImprovedDateTime_05
		{
			get
			{
				// Bound to position 5 and independent of the onset and exacerbation accessors.
				return _eventImprovedDateTime_05 ?? (_eventImprovedDateTime_05 = new global::ZensaLor.Core.Hl7.DTM{ Index = 5, Parent = this.Segment});
			}
		}

		/// <summary>
		/// The field and property use the name EventEndedDataTime for the PEO-6 ended date/time.
		/// </summary>
		private global::ZensaLor.Core.Hl7.DTM _eventEndedDataTime_06;
		/// <summary>PEO-6: Event Ended Dat/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM EventEndedDataTime_06
		{
			get
			{
				// Index 6 ties this last DTM of the run to the ended date/time field.
				return _eventEndedDataTime_06 ?? (_eventEndedDataTime_06 = new global::ZensaLor.Core.Hl7.DTM{ Index = 6, Parent = this.Segment});
			}
		}

		/// <summary>
		/// Address field 7 is a list of XAD items, built only on first read.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.XAD> _eventLocationOccurredAddress_07;
		/// <summary>PEO-7: Event Location Occurred Address</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XAD> EventLocationOccurredAddress_07
		{
			get
			{
				// Takes position 7 through the list constructor. The same XAD list construction
				// recurs for the observer address at 20.
				return _eventLocationOccurredAddress_07 ?? (_eventLocationOccurredAddress_07 = new FieldNodeList<global::ZensaLor.Core.Hl7.XAD>(this.Segment, 7));
			}
		}

		/// <summary>
		/// A list of ID values, unlike the single ID fields 9 and 10 that follow.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.ID> _eventQualification_08;
		/// <summary>PEO-8: Event Qualification</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.ID> EventQualification_08
		{
			get
			{
				// For example, the first read creates a FieldNodeList of ID over field 8 and
				// stores it. Later reads return that stored list.
				return _eventQualification_08 ?? (_eventQualification_08 = new FieldNodeList<global::ZensaLor.Core.Hl7.ID>(this.Segment, 8));
			}
		}

		private global::ZensaLor.Core.Hl7.ID _eventSerious_09;
		/// <summary>PEO-9: Event Serious</summary>
		public global::ZensaLor.Core.Hl7.ID EventSerious_09
		{
			get
			{
				// Single ID bound to position 9.
				return _eventSerious_09 ?? (_eventSerious_09 = new global::ZensaLor.Core.Hl7.ID{ Index = 9, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _eventExpected_10;
		/// <summary>PEO-10: Event Expected</summary>
		public global::ZensaLor.Core.Hl7.ID EventExpected_10
		{
			get
			{
				// Single ID at Index 10, cached separately from field 9 even though both share the
				// type.
				return _eventExpected_10 ?? (_eventExpected_10 = new global::ZensaLor.Core.Hl7.ID{ Index = 10, Parent = this.Segment});
			}
		}

		/// <summary>
		/// Outcome at 11 is a list of ID, while Patient Outcome at 12 is a single ID.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.ID> _eventOutcome_11;
		/// <summary>PEO-11: Event Outcome</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.ID> EventOutcome_11
		{
			get
			{
				return _eventOutcome_11 ?? (_eventOutcome_11 = new FieldNodeList<global::ZensaLor.Core.Hl7.ID>(this.Segment, 11));
			}
		}

		private global::ZensaLor.Core.Hl7.ID _patientOutcome_12;
		/// <summary>PEO-12: Patient Outcome</summary>
		public global::ZensaLor.Core.Hl7.ID PatientOutcome_12
		{
			get
			{
				// Index 12 binds this single ID to Patient Outcome.
				return _patientOutcome_12 ?? (_patientOutcome_12 = new global::ZensaLor.Core.Hl7.ID{ Index = 12, Parent = this.Segment});
			}
		}

		/// <summary>
		/// Fields 13 to 17 form a run of five FT lists, each holding a description from a different
		/// source.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.FT> _eventDescriptionFromOthers_13;
		/// <summary>PEO-13: Description From Others (Primary Observer)</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.FT> EventDescriptionFromOthers_13
		{
			get
			{
				// The property name EventDescriptionFromOthers_13 differs from its summary text,
				// but the field number 13 is what binds it.
				return _eventDescriptionFromOthers_13 ?? (_eventDescriptionFromOthers_13 = new FieldNodeList<global::ZensaLor.Core.Hl7.FT>(this.Segment, 13));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.FT> _eventDescriptionFromOriginalReporter_14;
		/// <summary>PEO-14: Description From Original Reporter</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.FT> EventDescriptionFromOriginalReporter_14
		{
			get
			{
				// Position 14, built with the same FT list construction as field 13.
				return _eventDescriptionFromOriginalReporter_14 ?? (_eventDescriptionFromOriginalReporter_14 = new FieldNodeList<global::ZensaLor.Core.Hl7.FT>(this.Segment, 14));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.FT> _eventDescriptionFromPatient_15;
		/// <summary>PEO-15: Description From Patient Herself</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.FT> EventDescriptionFromPatient_15
		{
			get
			{
				// Position 15, the third FT list in the run.
				return _eventDescriptionFromPatient_15 ?? (_eventDescriptionFromPatient_15 = new FieldNodeList<global::ZensaLor.Core.Hl7.FT>(this.Segment, 15));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.FT> _eventDescriptionFromPractitioner_16;
		/// <summary>PEO-16: Description From Practitioner</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.FT> EventDescriptionFromPractitioner_16
		{
			get
			{
				// Position 16. Each of these FT lists is separate, so reading one does not create
				// the others.
				return _eventDescriptionFromPractitioner_16 ?? (_eventDescriptionFromPractitioner_16 = new FieldNodeList<global::ZensaLor.Core.Hl7.FT>(this.Segment, 16));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.FT> _eventDescriptionFromAutopsy_17;
		/// <summary>PEO-17: Description From Autopsy</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.FT> EventDescriptionFromAutopsy_17
		{
			get
			{
				// Position 17 closes the FT run.
				return _eventDescriptionFromAutopsy_17 ?? (_eventDescriptionFromAutopsy_17 = new FieldNodeList<global::ZensaLor.Core.Hl7.FT>(this.Segment, 17));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.CWE> _causeOfDeath_18;
		/// <summary>PEO-18: Cause Of Death</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.CWE> CauseOfDeath_18
		{
			get
			{
				// Cause of death uses a CWE list at position 18, the same list form as fields 1
				// and 2.
				return _causeOfDeath_18 ?? (_causeOfDeath_18 = new FieldNodeList<global::ZensaLor.Core.Hl7.CWE>(this.Segment, 18));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.XPN> _primaryObserverName_19;
		/// <summary>PEO-19: Primary Observer Name</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XPN> PrimaryObserverName_19
		{
			get
			{
				// Observer name is a list of XPN items, bound to field 19.
				return _primaryObserverName_19 ?? (_primaryObserverName_19 = new FieldNodeList<global::ZensaLor.Core.Hl7.XPN>(this.Segment, 19));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.XAD> _primaryObserverAddress_20;
		/// <summary>PEO-20: Primary Observer Address</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XAD> PrimaryObserverAddress_20
		{
			get
			{
				// Second XAD list in the segment, at position 20.
				return _primaryObserverAddress_20 ?? (_primaryObserverAddress_20 = new FieldNodeList<global::ZensaLor.Core.Hl7.XAD>(this.Segment, 20));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.XTN> _primaryObserverTelephone_21;
		/// <summary>PEO-21: Primary Observer Telephone</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XTN> PrimaryObserverTelephone_21
		{
			get
			{
				// Telephone is an XTN list at position 21.
				return _primaryObserverTelephone_21 ?? (_primaryObserverTelephone_21 = new FieldNodeList<global::ZensaLor.Core.Hl7.XTN>(this.Segment, 21));
			}
		}

		private global::ZensaLor.Core.Hl7.ID _primaryObserverSQualification_22;
		/// <summary>PEO-22: Primary Observer's Qualification</summary>
		public global::ZensaLor.Core.Hl7.ID PrimaryObserverSQualification_22
		{
			get
			{
				// The property keeps the S from "Observer's" in PrimaryObserverSQualification_22.
				// Index 22 binds it to the qualification field.
				return _primaryObserverSQualification_22 ?? (_primaryObserverSQualification_22 = new global::ZensaLor.Core.Hl7.ID{ Index = 22, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _confirmationProvidedBy_23;
		/// <summary>PEO-23: Confirmation Provided By</summary>
		public global::ZensaLor.Core.Hl7.ID ConfirmationProvidedBy_23
		{
			get
			{
				// Single ID bound to position 23.
				return _confirmationProvidedBy_23 ?? (_confirmationProvidedBy_23 = new global::ZensaLor.Core.Hl7.ID{ Index = 23, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _primaryObserverAwareDateTime_24;
		/// <summary>PEO-24: Primary Observer Aware Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM PrimaryObserverAwareDateTime_24
		{
			get
			{
				// The only DTM after field 6, placed at Index 24.
				return _primaryObserverAwareDateTime_24 ?? (_primaryObserverAwareDateTime_24 = new global::ZensaLor.Core.Hl7.DTM{ Index = 24, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _primaryObserverSIdentityMayBeDivulged_25;
		/// <summary>PEO-25: Primary Observer's Identity May be Divulged</summary>
		public global::ZensaLor.Core.Hl7.ID PrimaryObserverSIdentityMayBeDivulged_25
		{
			get
			{
				// Last accessor, at position 25. Adding a new field means adding another backing
				// field and getter with the next number, following the same pattern.
				return _primaryObserverSIdentityMayBeDivulged_25 ?? (_primaryObserverSIdentityMayBeDivulged_25 = new global::ZensaLor.Core.Hl7.ID{ Index = 25, Parent = this.Segment});
			}
		}

	}
}
