/*
 * Exposes the twenty fields of the segment whose three-letter name "IAM" is passed to BaseSegment,
 * each as a typed field object. Every property getter builds its field object on first read. It
 * gives the object a 1-based Position equal to the property's numeric suffix and the Segment value
 * inherited from the base, then stores it in the matching private field so later reads return that
 * same instance. No field object exists until its property is read, and nothing here parses or
 * writes values; that work goes through the returned objects and the Segment they share.
 */
using System;

namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Positions are reached only through the properties below, so all callers that read, say,
    /// AllergyReactionCode_05 share one object for position 5 instead of each building its own.
    /// </summary>
    public class IAM : BaseSegment
    {
        /// <summary>
        /// Each backing field stays null until its property is first read and is never reassigned
        /// after that, so the Segment value read at that first access is the one the field object
        /// keeps.
        /// </summary>
        private SI _setID_IAM01;
        private CWE _allergenTypeCode02;
        private CWE _allergenCodeMnemonicDescription03;
        private CWE _allergySeverityCode04;
        /// <summary>
        /// Position 5 is the only one in this class held by a FieldNodeList rather than a single
        /// field object; its getter passes Segment and 5 to the list's constructor instead of
        /// setting Position and Segment by initializer.
        /// </summary>
        private FieldNodeList<ST> _allergyReactionCode05;
        /// <summary>
        /// Position 6 is typed CNE while the other coded positions here use CWE, so code that
        /// handles coded fields alike must allow for both types.
        /// </summary>
        private CNE _allergyActionCode06;
        private EI _allergyUniqueIdentifier07;
        private ST _actionReason08;
        private CWE _sensitivityToCausativeAgentCode09;
        private CWE _allergenGroupCodeMnemonicDescription10;
        private DT _onsetDate11;
        private ST _onsetDateText12;
        private DTM _reportedDateTime13;
        private XPN _reportedBy14;
        private CWE _relationshipToPatientCode15;
        private CWE _alertDeviceCode16;
        private CWE _allergyClinicalStatusCode17;
        private XCN _statusedByPerson18;
        private XON _statusedByOrganization19;
        private DTM _statusedAtDateTime20;

        /// <summary>
        /// The string passed to BaseSegment matches the class name. Each Position value must stay
        /// in step with its property's suffix: SetID_IAM_01 uses 1, and StatusedAtDateTime_20 uses
        /// 20.
        /// </summary>
        public IAM() : base("IAM") { }

        /// <summary>Set ID</summary>
        public SI SetID_IAM_01 { get { return _setID_IAM01 ?? (_setID_IAM01 = new SI {Position = 1, Segment = Segment}); } }

        /// <summary>Allergen Type Code</summary>
        public CWE AllergenTypeCode_02 { get { return _allergenTypeCode02 ?? (_allergenTypeCode02 = new CWE {Position = 2, Segment = Segment}); } }


        /// <summary>Allergen Code/Mnemonic/Description</summary>
        public CWE AllergenCodeMnemonicDescription_03 { get { return _allergenCodeMnemonicDescription03 ?? (_allergenCodeMnemonicDescription03 = new CWE {Position = 3, Segment = Segment}); } }


        /// <summary>Allergy Severity Code</summary>
        public CWE AllergySeverityCode_04 { get { return _allergySeverityCode04 ?? (_allergySeverityCode04 = new CWE {Position = 4, Segment = Segment}); } }

        /// <summary>Allergy Reaction Code</summary>
        public FieldNodeList<ST> AllergyReactionCode_05 { get { return _allergyReactionCode05 ?? (_allergyReactionCode05 = new FieldNodeList<ST>(Segment, 5)); } }

        
        /// <summary>Allergy Action Code</summary>
        public CNE AllergyActionCode_06 { get { return _allergyActionCode06 ?? (_allergyActionCode06 = new CNE {Position = 6, Segment = Segment}); } }


        /// <summary>Allergy Unique Identifier</summary>
        public EI AllergyUniqueIdentifier_07 { get { return _allergyUniqueIdentifier07 ?? (_allergyUniqueIdentifier07 = new EI {Position = 7, Segment = Segment}); } }

        
        /// <summary>Action Reason</summary>
        public ST ActionReason_08 { get { return _actionReason08 ?? (_actionReason08 = new ST {Position = 8, Segment = Segment}); } }


        /// <summary>Sensitivity to Causative Agent Code</summary>
        public CWE SensitivityToCausativeAgentCode_09 { get { return _sensitivityToCausativeAgentCode09 ?? (_sensitivityToCausativeAgentCode09 = new CWE {Position = 9, Segment = Segment}); } }

        
        /// <summary>Allergen Group Code/Mnemonic/Description</summary>
        public CWE AllergenGroupCodeMnemonicDescription_10 { get { return _allergenGroupCodeMnemonicDescription10 ?? (_allergenGroupCodeMnemonicDescription10 = new CWE {Position = 10, Segment = Segment}); } }


        /// <summary>Onset Date</summary>
        public DT OnsetDate_11 { get { return _onsetDate11 ?? (_onsetDate11 = new DT {Position = 11, Segment = Segment}); } }


        /// <summary>Onset Date Text</summary>
        public ST OnsetDateText_12 { get { return _onsetDateText12 ?? (_onsetDateText12 = new ST {Position = 12, Segment = Segment}); } }


        /// <summary>Reported Date/Time</summary>
        public DTM ReportedDateTime_13 { get { return _reportedDateTime13 ?? (_reportedDateTime13 = new DTM {Position = 13, Segment = Segment}); } }


        /// <summary>Reported By</summary>
        public XPN ReportedBy_14 { get { return _reportedBy14 ?? (_reportedBy14 = new XPN {Position = 14, Segment = Segment}); } }


        /// <summary>Relationship to Patient Code</summary>
        public CWE RelationshipToPatientCode_15 { get { return _relationshipToPatientCode15 ?? (_relationshipToPatientCode15 = new CWE {Position = 15, Segment = Segment}); } }


        /// <summary>Alert Device Code</summary>
        public CWE AlertDeviceCode_16 { get { return _alertDeviceCode16 ?? (_alertDeviceCode16 = new CWE {Position = 16, Segment = Segment}); } }


        /// <summary>Allergy Clinical Status Code</summary>
        public CWE AllergyClinicalStatusCode_17 { get { return _allergyClinicalStatusCode17 ?? (_allergyClinicalStatusCode17 = new CWE {Position = 17, Segment = Segment}); } }


        /// <summary>Statused by Person</summary>
        public XCN StatusedByPerson_18 { get { return _statusedByPerson18 ?? (_statusedByPerson18 = new XCN {Position = 18, Segment = Segment}); } }


        /// <summary>Statused by Organization</summary>
        public XON StatusedByOrganization_19 { get { return _statusedByOrganization19 ?? (_statusedByOrganization19 = new XON {Position = 19, Segment = Segment}); } }


        /// <summary>Statused at Date/Time</summary>
        public DTM StatusedAtDateTime_20 { get { return _statusedAtDateTime20 ?? (_statusedAtDateTime20 = new DTM {Position = 20, Segment = Segment}); } }
    }
}
