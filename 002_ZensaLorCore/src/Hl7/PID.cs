using System.Collections.Generic;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Set ID - PID (110)	 	SI	(optional)
    /// External patient ID(110)	CX	(required)
    /// Internal patient ID(110)	CX	(optional repeating)
    /// Alternate patient ID - PID(110)	CX	(optional repeating)
    /// Patient name(110)	XPN	(required repeating)
    /// Mother's Maiden Name(110)	XPN	(optional repeating)
    /// Date/Time of Birth(110)	DTM	(optional)
    /// Administrative Sex(110)	IS	(optional)
    /// Patient alias(110)	XPN	(optional repeating)
    /// Race(110)	CWE	(optional repeating)
    /// Patient address(110)	XAD	(optional repeating)
    /// County Code(110)	IS	(optional)
    /// Phone number - home(110)	XTN	(optional repeating)
    /// Phone number - business(110)	XTN	(optional repeating)
    /// Primary language(110)	CWE	(optional)
    /// Marital status(110)	CWE	(optional)
    /// Religion(110)	CWE	(optional)
    /// Patient account number(110)	CX	(optional)
    /// SSN number - patient(110)	ST	(optional)
    /// Driver's License number - patient(110)	DLN	(optional)
    /// Mother's identifier(110)	CX	(optional repeating)
    /// Ethnic group(110)	CWE	(optional repeating)
    /// Birth place(110)	ST	(optional)
    /// Multiple birth indicator(110)	ID	(optional)
    /// Birth order(110)	NM	(optional)
    /// Citizenship(110)	CWE	(optional repeating)
    /// Veterans military status(110)	CWE	(optional)
    /// Nationality(110)	CWE	(optional)
    /// Patient death date and time(110)	DTM	(optional)
    /// Patient death indicator(110)	ID	(optional)
    /// Identity unknown indicator(210)	ID	(optional)
    /// Identity reliability code(210)	IS	(optional repeating)
    /// Last update date/time(210)	DTM	(optional)
    /// Last update facility(210)	HD	(optional)
    /// Species code(210)	CWE	(optional)
    /// Breed code(210)	CWE	(optional)
    /// Strain(210)	ST	(optional)
    /// Production class code(210)	CWE	(optional repeating)
    /// Tribal Citizenship(251)	CWE	(optional repeating)
    /// </summary>
    public class PID : BaseSegment
    {
        public PID() : base("PID")
        {
        }

        private SI _setID_PID_01;
        public SI SetID_PID_01 => _setID_PID_01 ?? (_setID_PID_01 = new SI { Index = 1, Parent = Segment });

        private CX _patientID_02;
        public CX PatientID_02 => _patientID_02 ?? (_patientID_02 = new CX() { Index = 2, Parent = Segment });
        private FieldNodeList<CX> _patientIdentifierList_03;
        public FieldNodeList<CX> PatientIdentifierList_03 => _patientIdentifierList_03 ?? (_patientIdentifierList_03 = new FieldNodeList<CX>(Segment, 3));
        private FieldNodeList<CX> _alternatePatientID_PID_04;
        public FieldNodeList<CX> AlternatePatientID_PID_04 => _alternatePatientID_PID_04 ?? (_alternatePatientID_PID_04 = new FieldNodeList<CX>(Segment, 4));
        private FieldNodeList<XPN> _patientName_05;
        public FieldNodeList<XPN> PatientName_05 => _patientName_05 ?? (_patientName_05 = new FieldNodeList<XPN>(Segment, 5));
        private FieldNodeList<XPN> _motherSMaidenName_06;
        public FieldNodeList<XPN> MotherSMaidenName_06 => _motherSMaidenName_06 ?? (_motherSMaidenName_06 = new FieldNodeList<XPN>(Segment, 6));
        private DTM _dateTimeOfBirth_07;
        public DTM DateTimeOfBirth_07 => _dateTimeOfBirth_07 ?? (_dateTimeOfBirth_07 = new DTM() { Index = 7, Parent = Segment });
        private IS _administrativeSex_08;
        public IS AdministrativeSex_08 => _administrativeSex_08 ?? (_administrativeSex_08 = new IS() { Index = 8, Parent = Segment });
        private FieldNodeList<XPN> _patientAlias_09;
        public FieldNodeList<XPN> PatientAlias_09 => _patientAlias_09 ?? (_patientAlias_09 = new FieldNodeList<XPN>(Segment, 9));
        private FieldNodeList<CWE> _race_10;
        public FieldNodeList<CWE> Race_10 => _race_10 ?? (_race_10 = new FieldNodeList<CWE>(Segment, 10));
        private FieldNodeList<XAD> _patientAddress_11;
        public FieldNodeList<XAD> PatientAddress_11 => _patientAddress_11 ?? (_patientAddress_11 = new FieldNodeList<XAD>(Segment, 11));
        private IS _countyCode_12;
        public IS CountyCode_12 => _countyCode_12 ?? (_countyCode_12 = new IS() { Index = 12, Parent = Segment });
        private FieldNodeList<XTN> _phoneNumber_Home_13;
        public FieldNodeList<XTN> PhoneNumber_Home_13 => _phoneNumber_Home_13 ?? (_phoneNumber_Home_13 = new FieldNodeList<XTN>(Segment, 13));
        private FieldNodeList<XTN> _phoneNumber_Business_14;
        public FieldNodeList<XTN> PhoneNumber_Business_14 => _phoneNumber_Business_14 ?? (_phoneNumber_Business_14 = new FieldNodeList<XTN>(Segment, 14));
        private CWE _primaryLanguage_15;
        public CWE PrimaryLanguage_15 => _primaryLanguage_15 ?? (_primaryLanguage_15 = new CWE() { Index = 15, Parent = Segment });
        private CWE _maritalStatus_16;
        public CWE MaritalStatus_16 => _maritalStatus_16 ?? (_maritalStatus_16 = new CWE() { Index = 16, Parent = Segment });
        private CWE _religion_17;
        public CWE Religion_17 => _religion_17 ?? (_religion_17 = new CWE() { Index = 17, Parent = Segment });
        private CX _patientAccountNumber_18;
        public CX PatientAccountNumber_18 => _patientAccountNumber_18 ?? (_patientAccountNumber_18 = new CX() { Index = 18, Parent = Segment });
        private ST _sSNNumber_Patient_19;
        public ST SSNNumber_Patient_19 => _sSNNumber_Patient_19 ?? (_sSNNumber_Patient_19 = new ST() { Index = 19, Parent = Segment });
        private DLN _driverSLicenseNumber_Patient_20;
        public DLN DriverSLicenseNumber_Patient_20 => _driverSLicenseNumber_Patient_20 ?? (_driverSLicenseNumber_Patient_20 = new DLN() { Index = 20, Parent = Segment });
        private FieldNodeList<CX> _motherSIdentifier_21;
        public FieldNodeList<CX> MotherSIdentifier_21 => _motherSIdentifier_21 ?? (_motherSIdentifier_21 = new FieldNodeList<CX>(Segment, 21));
        private FieldNodeList<CWE> _ethnicGroup_22;
        public FieldNodeList<CWE> EthnicGroup_22 => _ethnicGroup_22 ?? (_ethnicGroup_22 = new FieldNodeList<CWE>(Segment, 22));
        private ST _birthPlace_23;
        public ST BirthPlace_23 => _birthPlace_23 ?? (_birthPlace_23 = new ST() { Index = 23, Parent = Segment });
        private ID _multipleBirthIndicator_24;
        public ID MultipleBirthIndicator_24 => _multipleBirthIndicator_24 ?? (_multipleBirthIndicator_24 = new ID() { Index = 24, Parent = Segment });
        private NM _birthOrder_25;
        public NM BirthOrder_25 => _birthOrder_25 ?? (_birthOrder_25 = new NM() { Index = 25, Parent = Segment });
        private FieldNodeList<CWE> _citizenship_26;
        public FieldNodeList<CWE> Citizenship_26 => _citizenship_26 ?? (_citizenship_26 = new FieldNodeList<CWE>(Segment, 26));
        private CWE _veteransMilitaryStatus_27;
        public CWE VeteransMilitaryStatus_27 => _veteransMilitaryStatus_27 ?? (_veteransMilitaryStatus_27 = new CWE() { Index = 27, Parent = Segment });
        private CWE _nationality_28;
        public CWE Nationality_28 => _nationality_28 ?? (_nationality_28 = new CWE() { Index = 28, Parent = Segment });
        private DTM _patientDeathDateAndTime_29;
        public DTM PatientDeathDateAndTime_29 => _patientDeathDateAndTime_29 ?? (_patientDeathDateAndTime_29 = new DTM() { Index = 29, Parent = Segment });
        private ID _patientDeathIndicator_30;
        public ID PatientDeathIndicator_30 => _patientDeathIndicator_30 ?? (_patientDeathIndicator_30 = new ID() { Index = 30, Parent = Segment });
        private ID _identityUnknownIndicator_31;
        public ID IdentityUnknownIndicator_31 => _identityUnknownIndicator_31 ?? (_identityUnknownIndicator_31 = new ID() { Index = 31, Parent = Segment });
        private FieldNodeList<IS> _identityReliabilityCode_32;
        public FieldNodeList<IS> IdentityReliabilityCode_32 => _identityReliabilityCode_32 ?? (_identityReliabilityCode_32 = new FieldNodeList<IS>(Segment, 32));
        private DTM _lastUpdateDateTime_33;
        public DTM LastUpdateDateTime_33 => _lastUpdateDateTime_33 ?? (_lastUpdateDateTime_33 = new DTM() { Index = 33, Parent = Segment });
        private HD _lastUpdateFacility_34;
        public HD LastUpdateFacility_34 => _lastUpdateFacility_34 ?? (_lastUpdateFacility_34 = new HD() { Index = 34, Parent = Segment });
        private CWE _speciesCode_35;
        public CWE SpeciesCode_35 => _speciesCode_35 ?? (_speciesCode_35 = new CWE() { Index = 35, Parent = Segment });
        private CWE _breedCode_36;
        public CWE BreedCode_36 => _breedCode_36 ?? (_breedCode_36 = new CWE() { Index = 36, Parent = Segment });
        private ST _strain_37;
        public ST Strain_37 => _strain_37 ?? (_strain_37 = new ST() { Index = 37, Parent = Segment });
        private FieldNodeList<CWE> _productionClassCode_38;
        public FieldNodeList<CWE> ProductionClassCode_38 => _productionClassCode_38 ?? (_productionClassCode_38 = new FieldNodeList<CWE>(Segment, 38));
        private FieldNodeList<CWE> _tribalCitizenship_39;
        public FieldNodeList<CWE> TribalCitizenship_39 => _tribalCitizenship_39 ?? (_tribalCitizenship_39 = new FieldNodeList<CWE>(Segment, 39));

        /// <summary>
        /// a list of <see cref="CX"/> holding the external PID followed by the internal PIDS in the segment.
        /// </summary>
        /// <param name="removeEmpty">if true will exclude any <see cref="CX.IDNumber_01"/> that are missing</param>
        public IEnumerable<CX> GetAllPatientIdentifiers(bool removeEmpty)
        {
            // if they want no empty ids OR the external id is not empty
            if (removeEmpty == false || !string.IsNullOrEmpty(PatientID_02.IDNumber_01.Value))
            {
                yield return PatientID_02;
            }

            foreach (var patientId in PatientIdentifierList_03)
            {
                if (removeEmpty && string.IsNullOrEmpty(patientId.IDNumber_01.Value))
                {
                    continue;
                }
                yield return patientId;
            }
        }
    }
}
