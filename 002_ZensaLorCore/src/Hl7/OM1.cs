namespace ZensaLor.Core.Hl7
{

	/// <summary>
	/// HL7 OM1 segment - General Segment .   This Segment is defined to convey general information about a service, a test, an observation,
	/// a battery, or a procedure.
	/// </summary>
	public class OM1 : BaseSegment
	{
		#region Private Fields
		private NM _sequenceNumber_TestObservationMasterFile_01;
		private CWE _producerSServiceTestObservationID_02;
		private FieldNodeList<ID> _permittedDataTypes_03;
		private ID _specimenRequired_04;
		private CWE _producerID_05;
		private TX _observationDescription_06;
		private CWE _otherServiceTestObservationIDsForTheObservation_07;
		private FieldNodeList<ST> _otherNames_08;
		private ST _preferredReportNameForTheObservation_09;
		private ST _preferredShortNameOrMnemonicForObservation_10;
		private ST _preferredLongNameForTheObservation_11;
		private ID _orderability_12;
		private FieldNodeList<CWE> _identityOfInstrumentUsedToPerformThisStudy_13;
		private FieldNodeList<CWE> _codedRepresentationOfMethod_14;
		private ID _portableDeviceIndicator_15;
		private FieldNodeList<CWE> _observationProducingDepartmentSection_16;
		private XTN _telephoneNumberOfSection_17;
		private IS _natureOfServiceTestObservation_18;
		private CWE _reportSubheader_19;
		private ST _reportDisplayOrder_20;
		private DTM _dateTimeStampForAnyChangeInDefinitionForTheObservation_21;
		private DTM _effectiveDateTimeOfChange_22;
		private NM _typicalTurn_AroundTime_23;
		private NM _processingTime_24;
		private FieldNodeList<ID> _processingPriority_25;
		private ID _reportingPriority_26;
		private FieldNodeList<CWE> _outsideSiteWhereObservationMayBePerformed_27;
		private FieldNodeList<XAD> _addressOfOutsideSite_28;
		private XTN _phoneNumberOfOutsideSite_29;
		private CWE _confidentialityCode_30;
		private CWE _observationsRequiredToInterpretTheObservation_31;
		private TX _interpretationOfObservations_32;
		private CWE _contraindicationsToObservations_33;
		private FieldNodeList<CWE> _reflexTestsObservations_34;
		private TX _rulesThatTriggerReflexTesting_35;
		private CWE _fixedCannedMessage_36;
		private TX _patientPreparation_37;
		private CWE _procedureMedication_38;
		private TX _factorsThatMayAffectTheObservation_39;
		private FieldNodeList<ST> _serviceTestObservationPerformanceSchedule_40;
		private TX _descriptionOfTestMethods_41;
		private CWE _kindOfQuantityObserved_42;
		private CWE _pointVersusInterval_43;
		private TX _challengeInformation_44;
		private CWE _relationshipModifier_45;
		private CWE _targetAnatomicSiteOfTest_46;
		private CWE _modalityOfImagingMeasurement_47;
		#endregion
		/// <summary>
		/// Default Constructor
		/// </summary>
		public OM1() : 
				base("OM1") {
		}
		
		/// <summary>
		/// NM (Sequence Number - Observation Master File) -  for details on table and length see class NM
		/// Used for ordering the OM1 segments that describe this service, test, observation, battery, or procedure.
		/// </summary>
		public NM SequenceNumber_TestObservationMasterFile_01 {
			get {
				if ((this._sequenceNumber_TestObservationMasterFile_01 == null)) {
					this._sequenceNumber_TestObservationMasterFile_01 = new NM { FieldIndex = 1, Segment = Segment };
				}
				return this._sequenceNumber_TestObservationMasterFile_01;
			}
		}
		
		/// <summary>
		/// CWE (Producer's Service/Test/Observation ID) -  for details on table and length see class CWE
		/// Table: 0411  
		/// Also known as the local code, this is the service/test/observation ID commonly
		/// understood by the filler or reference laboratory performing this exam. 
		/// </summary>
		public CWE ProducerSServiceTestObservationID_02 {
			get {
				if ((this._producerSServiceTestObservationID_02 == null)) {
					this._producerSServiceTestObservationID_02 = new CWE { FieldIndex = 2, Segment = Segment };
				}
				return this._producerSServiceTestObservationID_02;
			}
		}
		
		/// <summary>
		/// ID (Permitted Data Types) -  for details on table and length see class ID
		/// Table: 0125  Repeatable
		/// This field contains the data type of the observation value. 
		/// </summary>
		public FieldNodeList<ID> PermittedDataTypes_03 {
			get {
				if ((this._permittedDataTypes_03 == null)) {
					this._permittedDataTypes_03 = new FieldNodeList<ID>(Segment, 3);
				}
				return this._permittedDataTypes_03;
			}
		}
		
		/// <summary>
		/// ID (Specimen Required) -  for details on table and length see class ID
		/// Table: 0136  
		/// Used to indicate whether any specimen or container is required to perform this
		/// health care service.
		/// </summary>
		public ID SpecimenRequired_04 {
			get {
				if ((this._specimenRequired_04 == null)) {
					this._specimenRequired_04 = new ID { FieldIndex = 4, Segment = Segment };
				}
				return this._specimenRequired_04;
			}
		}
		
		/// <summary>
		/// CWE (Producer ID) -  for details on table and length see class CWE
		/// Table: 0643  
		/// Used to represent the producing department, section, or unit that produces a
		/// given observation.
		/// </summary>
		public CWE ProducerID_05 {
			get {
				if ((this._producerID_05 == null)) {
					this._producerID_05 = new CWE { FieldIndex = 5, Segment = Segment };
				}
				return this._producerID_05;
			}
		}
		
		/// <summary>
		/// TX (Observation Description) 65536  for details on table and length see class TX
		/// Used as a 'help' description for the observation.
		/// </summary>
		public TX ObservationDescription_06 {
			get {
				if ((this._observationDescription_06 == null)) {
					this._observationDescription_06 = new TX { FieldIndex = 6, Segment = Segment };
				}
				return this._observationDescription_06;
			}
		}
		
		/// <summary>
		/// CWE (Other Service/Test/Observation IDs for the Observation) -  for details on table and length see class CWE
		/// Table: 0411  
		/// Some examinations are known by multiple observation identifiers by other
		/// organizations or committees who generally have standards for observation identifiers. For observations modeled
		/// from other organizations, enter that observation(s) ID in this field.
		/// </summary>
		public CWE OtherServiceTestObservationIDsForTheObservation_07 {
			get {
				if ((this._otherServiceTestObservationIDsForTheObservation_07 == null)) {
					this._otherServiceTestObservationIDsForTheObservation_07 = new CWE { FieldIndex = 7, Segment = Segment };
				}
				return this._otherServiceTestObservationIDsForTheObservation_07;
			}
		}
		
		/// <summary>
		/// ST (Other Names) 300  
		/// Used to describe alternate names for the observation identified in OM1-02
		/// Repeatable.
		/// </summary>
		public FieldNodeList<ST> OtherNames_08 {
			get {
				if ((this._otherNames_08 == null)) {
					this._otherNames_08 = new FieldNodeList<ST>(Segment, 8);
				}
				return this._otherNames_08;
			}
		}
		
		/// <summary>
		/// ST (Preferred Report Name for the Observation) -  for details on table and length see class ST
		/// Similar to lab name used on paper reports where length is limited, e.g., chem 6
		/// instead of chemistry screen, 6.
		/// </summary>
		public ST PreferredReportNameForTheObservation_09 {
			get {
				if ((this._preferredReportNameForTheObservation_09 == null)) {
					this._preferredReportNameForTheObservation_09 = new ST { FieldIndex = 9, Segment = Segment };
				}
				return this._preferredReportNameForTheObservation_09;
			}
		}
		
		/// <summary>
		/// ST (Preferred Short Name or Mnemonic for Observation) -  for details on table and length see class ST
		/// </summary>
		public ST PreferredShortNameOrMnemonicForObservation_10 {
			get {
				if ((this._preferredShortNameOrMnemonicForObservation_10 == null)) {
					this._preferredShortNameOrMnemonicForObservation_10 = new ST { FieldIndex = 10, Segment = Segment };
				}
				return this._preferredShortNameOrMnemonicForObservation_10;
			}
		}
		
		/// <summary>
		/// ST (Preferred Long Name for the Observation) -  for details on table and length see class ST
		/// </summary>
		public ST PreferredLongNameForTheObservation_11 {
			get {
				if ((this._preferredLongNameForTheObservation_11 == null)) {
					this._preferredLongNameForTheObservation_11 = new ST { FieldIndex = 11, Segment = Segment };
				}
				return this._preferredLongNameForTheObservation_11;
			}
		}
		
		/// <summary>
		/// ID (Orderability) 1  
		/// Table: 0136  
		/// This value determines whether an order can be generated for this observation.
		/// </summary>
		public ID Orderability_12 {
			get {
				if ((this._orderability_12 == null)) {
					this._orderability_12 = new ID { FieldIndex = 12, Segment = Segment };
				}
				return this._orderability_12;
			}
		}
		
		/// <summary>
		/// CWE (Identity of Instrument Used to Perform this Study) -  for details on table and length see class CWE
		/// Table: 0365  Repeatable
		/// The name of the instrument used to perform this study. 
		/// </summary>
		public FieldNodeList<CWE> IdentityOfInstrumentUsedToPerformThisStudy_13 {
			get {
				if ((this._identityOfInstrumentUsedToPerformThisStudy_13 == null)) {
					this._identityOfInstrumentUsedToPerformThisStudy_13 = new FieldNodeList<CWE>(Segment, 13);
				}
				return this._identityOfInstrumentUsedToPerformThisStudy_13;
			}
		}
		
		/// <summary>
		/// CWE (Coded Representation of Method) -  for details on table and length see class CWE
		/// Table: 0681 A codified representation of the method, if any. 
		/// </summary>
		public FieldNodeList<CWE> CodedRepresentationOfMethod_14 {
			get {
				if ((this._codedRepresentationOfMethod_14 == null)) {
					this._codedRepresentationOfMethod_14 = new FieldNodeList<CWE>(Segment, 14);
				}
				return this._codedRepresentationOfMethod_14;
			}
		}
		
		/// <summary>
		/// ID (Portable Device Indicator) -  for details on table and length see class ID
		/// Table: 0136  
		/// Specifies whether the exam may be performed in more than one location (e.g.,
		/// patient's bedside, at provider's office, at the laboratory, etc.).
		/// </summary>
		public ID PortableDeviceIndicator_15 {
			get {
				if ((this._portableDeviceIndicator_15 == null)) {
					this._portableDeviceIndicator_15 = new ID { FieldIndex = 15, Segment = Segment };
				}
				return this._portableDeviceIndicator_15;
			}
		}
		
		/// <summary>
		/// CWE (Observation Producing Department /Section) -  for details on table and length see class CWE
		/// Table: 0174  
		/// The producing department's section is one item of information that is used for
		/// appropriate filing of results.
		/// </summary>
		public FieldNodeList<CWE> ObservationProducingDepartmentSection_16 {
			get {
				if ((this._observationProducingDepartmentSection_16 == null)) {
					this._observationProducingDepartmentSection_16 = new FieldNodeList<CWE>(Segment, 16);
				}
				return this._observationProducingDepartmentSection_16;
			}
		}
		
		/// <summary>
		/// XTN (Telephone Number of Section) -  for details on table and length see class XTN
		/// Used to describe the telephone number of the producing department/section.
		/// </summary>
		public XTN TelephoneNumberOfSection_17 {
			get {
				if ((this._telephoneNumberOfSection_17 == null)) {
					this._telephoneNumberOfSection_17 = new XTN { FieldIndex = 17, Segment = Segment };
				}
				return this._telephoneNumberOfSection_17;
			}
		}
		
		/// <summary>
		/// IS (Nature of Service/Test/Observation) -  for details on table and length see class IS
		/// Table: 0548  
		/// Used to classify the service, test, or observations being reported.
		/// </summary>
		public IS NatureOfServiceTestObservation_18 {
			get {
				if ((this._natureOfServiceTestObservation_18 == null)) {
					this._natureOfServiceTestObservation_18 = new IS { FieldIndex = 18, Segment = Segment };
				}
				return this._natureOfServiceTestObservation_18;
			}
		}
		
		/// <summary>
		/// CWE (Report Subheader) -  for details on table and length see class CWE
		/// Table: 0635  
		/// For results, indicates the report subheader preferred for reporting the test
		/// results.
		/// </summary>
		public CWE ReportSubheader_19 {
			get {
				if ((this._reportSubheader_19 == null)) {
					this._reportSubheader_19 = new CWE { FieldIndex = 19, Segment = Segment };
				}
				return this._reportSubheader_19;
			}
		}
		
		/// <summary>
		/// ST (Report Display Order) -  for details on table and length see class ST
		/// Holds the sorting key used to position the observation from a given department/section
		/// in the laboratory report.
		/// </summary>
		public ST ReportDisplayOrder_20 {
			get {
				if ((this._reportDisplayOrder_20 == null)) {
					this._reportDisplayOrder_20 = new ST { FieldIndex = 20, Segment = Segment };
				}
				return this._reportDisplayOrder_20;
			}
		}
		
		/// <summary>
		/// DTM (Date/Time Stamp for any Change in Definition for the Observation) -  for details on table and length see class DTM
		/// Used to send information about the particular change to the definition of an
		/// observation, so that that particular change is identified.
		/// </summary>
		public DTM DateTimeStampForAnyChangeInDefinitionForTheObservation_21 {
			get {
				if ((this._dateTimeStampForAnyChangeInDefinitionForTheObservation_21 == null)) {
					this._dateTimeStampForAnyChangeInDefinitionForTheObservation_21 = new DTM { FieldIndex = 21, Segment = Segment };
				}
				return this._dateTimeStampForAnyChangeInDefinitionForTheObservation_21;
			}
		}
		
		/// <summary>
		/// DTM (Effective Date/Time of Change) -  for details on table and length see class DTM
		/// Used to send the effective date/time or expected date/time of the change.
		/// </summary>
		public DTM EffectiveDateTimeOfChange_22 {
			get {
				if ((this._effectiveDateTimeOfChange_22 == null)) {
					this._effectiveDateTimeOfChange_22 = new DTM { FieldIndex = 22, Segment = Segment };
				}
				return this._effectiveDateTimeOfChange_22;
			}
		}
		
		/// <summary>
		/// NM (Typical Turn-Around Time) -  for details on table and length see class NM
		/// This is the duration measurement of the time that users may expect the result to
		/// return.
		/// </summary>
		public NM TypicalTurn_AroundTime_23 {
			get {
				if ((this._typicalTurn_AroundTime_23 == null)) {
					this._typicalTurn_AroundTime_23 = new NM { FieldIndex = 23, Segment = Segment };
				}
				return this._typicalTurn_AroundTime_23;
			}
		}
		
		/// <summary>
		/// NM (Processing Time) -  for details on table and length see class NM
		/// </summary>
		public NM ProcessingTime_24 {
			get {
				if ((this._processingTime_24 == null)) {
					this._processingTime_24 = new NM { FieldIndex = 24, Segment = Segment };
				}
				return this._processingTime_24;
			}
		}
		
		/// <summary>
		/// ID (Processing Priority) -  for details on table and length see class ID
		/// Table: 0168  
		/// For observations with multiple priorities, enter as repeating fields.
		/// </summary>
		public FieldNodeList<ID> ProcessingPriority_25 {
			get {
				if ((this._processingPriority_25 == null)) {
					this._processingPriority_25 = new FieldNodeList<ID>(Segment, 25);
				}
				return this._processingPriority_25;
			}
		}
		
		/// <summary>
		/// ID (Reporting Priority) -  for details on table and length see class ID
		/// Table: 0169  
		/// Used to indicate the lab's ability to satisfy a request for reporting priority
		/// from the provider.
		/// </summary>
		public ID ReportingPriority_26 {
			get {
				if ((this._reportingPriority_26 == null)) {
					this._reportingPriority_26 = new ID { FieldIndex = 26, Segment = Segment };
				}
				return this._reportingPriority_26;
			}
		}
		
		/// <summary>
		/// CWE (Outside Site(s) Where Observation May Be Performed) -  for details on table and length see class CWE
		/// Table: 0627  
		/// Contains the list of outside sites which may provide this exam.
		/// </summary>
		public FieldNodeList<CWE> OutsideSiteWhereObservationMayBePerformed_27 {
			get {
				if ((this._outsideSiteWhereObservationMayBePerformed_27 == null)) {
					this._outsideSiteWhereObservationMayBePerformed_27 = new FieldNodeList<CWE>(Segment, 27);
				}
				return this._outsideSiteWhereObservationMayBePerformed_27;
			}
		}
		
		/// <summary>
		/// XAD (Address of Outside Site(s)) -  for details on table and length see class XAD
		/// May be repeated.
		/// </summary>
		public FieldNodeList<XAD> AddressOfOutsideSite_28 {
			get {
				if ((this._addressOfOutsideSite_28 == null)) {
					this._addressOfOutsideSite_28 = new FieldNodeList<XAD>(Segment, 28);
				}
				return this._addressOfOutsideSite_28;
			}
		}
		
		/// <summary>
		/// XTN (Phone Number of Outside Site) -  for details on table and length see class XTN
		/// The phone number for the outside site from OM1-27.
		/// </summary>
		public XTN PhoneNumberOfOutsideSite_29 {
			get {
				if ((this._phoneNumberOfOutsideSite_29 == null)) {
					this._phoneNumberOfOutsideSite_29 = new XTN { FieldIndex = 29, Segment = Segment };
				}
				return this._phoneNumberOfOutsideSite_29;
			}
		}
		
		/// <summary>
		/// CWE (Confidentiality Code) -  for details on table and length see class CWE
		/// Table: 0209  
		/// Used to control the general grouping of supplemental information that is sent
		/// or is to be sent.
		/// </summary>
		public CWE ConfidentialityCode_30 {
			get {
				if ((this._confidentialityCode_30 == null)) {
					this._confidentialityCode_30 = new CWE { FieldIndex = 30, Segment = Segment };
				}
				return this._confidentialityCode_30;
			}
		}
		
		/// <summary>
		/// CWE (Observations Required to Interpret the Observation) -  for details on table and length see class CWE
		/// Table: 0761  
		/// Identifies (e.g., for an existing other coding scheme) other tests or
		/// observation IDs that are required to interpret the results of this test or
		/// observation.
		/// </summary>
		public CWE ObservationsRequiredToInterpretTheObservation_31 {
			get {
				if ((this._observationsRequiredToInterpretTheObservation_31 == null)) {
					this._observationsRequiredToInterpretTheObservation_31 = new CWE { FieldIndex = 31, Segment = Segment };
				}
				return this._observationsRequiredToInterpretTheObservation_31;
			}
		}
		
		/// <summary>
		/// TX (Interpretation of Observations) 65536  for details on table and length see class TX
		/// This field is used to give a short narrative summary of how to interpret the
		/// results of this test or observation. This is distinguished from OM1-06, which is
		/// used to give a detailed technical description of the test.
		/// </summary>
		public TX InterpretationOfObservations_32 {
			get {
				if ((this._interpretationOfObservations_32 == null)) {
					this._interpretationOfObservations_32 = new TX { FieldIndex = 32, Segment = Segment };
				}
				return this._interpretationOfObservations_32;
			}
		}
		
		/// <summary>
		/// CWE (Contraindications to Observations) -  for details on table and length see class CWE
		/// </summary>
		public CWE ContraindicationsToObservations_33 {
			get {
				if ((this._contraindicationsToObservations_33 == null)) {
					this._contraindicationsToObservations_33 = new CWE { FieldIndex = 33, Segment = Segment };
				}
				return this._contraindicationsToObservations_33;
			}
		}
		
		/// <summary>
		/// CWE (Reflex Tests/Observations) -  for details on table and length see class CWE
		/// Table: 0762  
		/// Identifies (e.g., for an existing other coding scheme) other tests or
		/// observation IDs that are a reflection of this test or observation.
		/// </summary>
		public FieldNodeList<CWE> ReflexTestsObservations_34 {
			get {
				if ((this._reflexTestsObservations_34 == null)) {
					this._reflexTestsObservations_34 = new FieldNodeList<CWE>(Segment, 34);
				}
				return this._reflexTestsObservations_34;
			}
		}
		
		/// <summary>
		/// TX (Rules that Trigger Reflex Testing) 65536  for details on table and length see class TX
		/// This field is used to give a text description of when a test or observation
		/// should be reflexed.
		/// </summary>
		public TX RulesThatTriggerReflexTesting_35 {
			get {
				if ((this._rulesThatTriggerReflexTesting_35 == null)) {
					this._rulesThatTriggerReflexTesting_35 = new TX { FieldIndex = 35, Segment = Segment };
				}
				return this._rulesThatTriggerReflexTesting_35;
			}
		}
		
		/// <summary>
		/// CWE (Fixed Canned Message) -  for details on table and length see class CWE
		/// Table: 0078  
		/// Used to support the transmission of well known, well defined messages about
		/// the observation.
		/// </summary>
		public CWE FixedCannedMessage_36 {
			get {
				if ((this._fixedCannedMessage_36 == null)) {
					this._fixedCannedMessage_36 = new CWE { FieldIndex = 36, Segment = Segment };
				}
				return this._fixedCannedMessage_36;
			}
		}
		
		/// <summary>
		/// TX (Patient Preparation) 65536  for details on table and length see class TX
		/// This field is used to give a short explanation of how to prepare a patient for a
		/// given test or observation including diet, preparation, special study (nuclear
		/// medicine), special meal, etc.
		/// </summary>
		public TX PatientPreparation_37 {
			get {
				if ((this._patientPreparation_37 == null)) {
					this._patientPreparation_37 = new TX { FieldIndex = 37, Segment = Segment };
				}
				return this._patientPreparation_37;
			}
		}
		
		/// <summary>
		/// CWE (Procedure Medication) -  for details on table and length see class CWE
		/// Table: 0071  
		/// The medication that the patient may be required to take before the study
		/// is performed.
		/// </summary>
		public CWE ProcedureMedication_38 {
			get {
				if ((this._procedureMedication_38 == null)) {
					this._procedureMedication_38 = new CWE { FieldIndex = 38, Segment = Segment };
				}
				return this._procedureMedication_38;
			}
		}
		
		/// <summary>
		/// TX (Factors that May Effect the Observation) 65536  for details on table and length see class TX
		/// This field is used to give a short explanation of potential problems to expect
		/// when the given study, test, or observation is performed.
		/// </summary>
		public TX FactorsThatMayAffectTheObservation_39 {
			get {
				if ((this._factorsThatMayAffectTheObservation_39 == null)) {
					this._factorsThatMayAffectTheObservation_39 = new TX { FieldIndex = 39, Segment = Segment };
				}
				return this._factorsThatMayAffectTheObservation_39;
			}
		}
		
		/// <summary>
		/// ST (Service/Test/Observation Performance Schedule) -  for details on table and length see class ST
		/// Instructions on when to perform a study.  (Every 8 hours, Each meal
		/// followed by insulin, etc.) Repeatable.
		/// </summary>
		public FieldNodeList<ST> ServiceTestObservationPerformanceSchedule_40 {
			get {
				if ((this._serviceTestObservationPerformanceSchedule_40 == null)) {
					this._serviceTestObservationPerformanceSchedule_40 = new FieldNodeList<ST>(Segment, 40);
				}
				return this._serviceTestObservationPerformanceSchedule_40;
			}
		}
		
		/// <summary>
		/// TX (Description of Test Methods) 65536  for details on table and length see class TX
		/// A detailed description of the methods used to perform the service, test, or
		/// observation.
		/// </summary>
		public TX DescriptionOfTestMethods_41 {
			get {
				if ((this._descriptionOfTestMethods_41 == null)) {
					this._descriptionOfTestMethods_41 = new TX { FieldIndex = 41, Segment = Segment };
				}
				return this._descriptionOfTestMethods_41;
			}
		}
		
		/// <summary>
		/// CWE (Kind of Quantity Observed) -  for details on table and length see class CWE
		/// Table: 0629  
		/// Used to indicate the kind of quantity measured in the observation, such as mass,
		/// length, etc.
		/// </summary>
		public CWE KindOfQuantityObserved_42 {
			get {
				if ((this._kindOfQuantityObserved_42 == null)) {
					this._kindOfQuantityObserved_42 = new CWE { FieldIndex = 42, Segment = Segment };
				}
				return this._kindOfQuantityObserved_42;
			}
		}
		
		/// <summary>
		/// CWE (Point versus Interval) -  for details on table and length see class CWE
		/// Used to indicate whether this observation involves a discrete point in time or
		/// an interval.
		/// </summary>
		public CWE PointVersusInterval_43 {
			get {
				if ((this._pointVersusInterval_43 == null)) {
					this._pointVersusInterval_43 = new CWE { FieldIndex = 43, Segment = Segment };
				}
				return this._pointVersusInterval_43;
			}
		}
		
		/// <summary>
		/// TX (Challenge Information) 65536  for details on table and length see class TX
		/// Used to give a short explanation of a test which requires challenges.
		/// </summary>
		public TX ChallengeInformation_44 {
			get {
				if ((this._challengeInformation_44 == null)) {
					this._challengeInformation_44 = new TX { FieldIndex = 44, Segment = Segment };
				}
				return this._challengeInformation_44;
			}
		}
		
		/// <summary>
		/// CWE (Relationship Modifier) -  for details on table and length see class CWE
		/// Table: 0948  
		/// </summary>
		public CWE RelationshipModifier_45 {
			get {
				if ((this._relationshipModifier_45 == null)) {
					this._relationshipModifier_45 = new CWE { FieldIndex = 45, Segment = Segment };
				}
				return this._relationshipModifier_45;
			}
		}
		
		/// <summary>
		/// CWE (Target Anatomic Site of Test) -  for details on table and length see class CWE
		/// Table: 0550  
		/// To identify the target site of an imaging encounter.
		/// </summary>
		public CWE TargetAnatomicSiteOfTest_46 {
			get {
				if ((this._targetAnatomicSiteOfTest_46 == null)) {
					this._targetAnatomicSiteOfTest_46 = new CWE { FieldIndex = 46, Segment = Segment };
				}
				return this._targetAnatomicSiteOfTest_46;
			}
		}
		
		/// <summary>
		/// CWE (Modality of Imaging Measurement) -  for details on table and length see class CWE
		/// Table: 0552  
		/// The modality of imaging used to get the imaging measurement.
		/// </summary>
		public CWE ModalityOfImagingMeasurement_47 {
			get {
				if ((this._modalityOfImagingMeasurement_47 == null)) {
					this._modalityOfImagingMeasurement_47 = new CWE { FieldIndex = 47, Segment = Segment };
				}
				return this._modalityOfImagingMeasurement_47;
			}
		}
	}
}
