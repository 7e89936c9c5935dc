/*
 * Maps the segment with code "CON" to 25 read-only properties, one for each field position from 1
 * to 25. Each property builds its typed wrapper over the inherited Segment on first read and
 * caches it in the matching backing field. Seven positions, 5 through 9, 24 and 25, are wrapped in
 * FieldNodeList and receive the segment before the position. The other eighteen use single-field
 * wrappers that take the position first. Nothing is parsed or validated here; the class only
 * routes each named property to a position, so correctness rests on the numbers in the constructor
 * calls.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents the CONSegment
    /// </summary>
    public class CON : BaseSegment
    {
        /// <summary>
        /// The code "CON" goes to BaseSegment, and the 25 positions below only have meaning inside
        /// a segment with that code.
        /// </summary>
        public CON()
            : base("CON")
        {
        }

        #region Private Fields 
        /// <summary>
        /// There are twenty-five backing fields, one per position, declared in position order. Each
        /// starts null and is filled by its own property.
        /// </summary>
        private ZensaLor.Core.Hl7.SI setID;
        private ZensaLor.Core.Hl7.CWE consentType;
        private ZensaLor.Core.Hl7.ST consentFormIDAndVersion;
        private ZensaLor.Core.Hl7.EI consentFormNumber;
        /// <summary>
        /// Five consecutive fields, positions 5 to 9, share the FT element type, and each is held
        /// in its own FieldNodeList.
        /// </summary>
        private FieldNodeList<ZensaLor.Core.Hl7.FT> consentText;
        private FieldNodeList<ZensaLor.Core.Hl7.FT> subjectSpecificConsentText;
        private FieldNodeList<ZensaLor.Core.Hl7.FT> consentBackgroundInformation;
        private FieldNodeList<ZensaLor.Core.Hl7.FT> subjectSpecificConsentBackgroundText;
        private FieldNodeList<ZensaLor.Core.Hl7.FT> consenterImposedLimitations;
        private ZensaLor.Core.Hl7.CNE consentMode;
        private ZensaLor.Core.Hl7.CNE consentStatus;
        private ZensaLor.Core.Hl7.DTM consentDiscussionDateTime;
        private ZensaLor.Core.Hl7.DTM consentDecisionDateTime;
        private ZensaLor.Core.Hl7.DTM consentEffectiveDateTime;
        private ZensaLor.Core.Hl7.DTM consentEndDateTime;
        private ZensaLor.Core.Hl7.ID subjectCompetenceIndicator;
        private ZensaLor.Core.Hl7.ID translatorAssistanceIndicator;
        private ZensaLor.Core.Hl7.CWE languageTranslatedTo;
        private ZensaLor.Core.Hl7.ID informationalMaterialSuppliedIndicator;
        private ZensaLor.Core.Hl7.CWE consentBypassReason;
        private ZensaLor.Core.Hl7.ID consentDisclosureLevel;
        private ZensaLor.Core.Hl7.CWE consentNonDisclosureReason;
        private ZensaLor.Core.Hl7.CWE nonSubjectConsenterReason;
        private FieldNodeList<ZensaLor.Core.Hl7.XPN> consenterID;
        private FieldNodeList<ZensaLor.Core.Hl7.IS> relationshipToSubject;
        #endregion
         
        /// <summary>
        /// The segment code in this name separates this position-1 accessor from the SetID
        /// properties of CM0, CM1 and CM2, which map the same position in their own segments.
        /// </summary>
        public ZensaLor.Core.Hl7.SI SetID_CON_01
        {
            get
            {
                if (setID == null)
                {
                    setID = new ZensaLor.Core.Hl7.SI(1, Segment);
                }
                return setID;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE ConsentType_02
        {
            get
            {
                if (consentType == null)
                {
                    consentType = new ZensaLor.Core.Hl7.CWE(2, Segment);
                }
                return consentType;
            }
        } 
        

        public ZensaLor.Core.Hl7.ST ConsentFormIDAndVersion_03
        {
            get
            {
                if (consentFormIDAndVersion == null)
                {
                    consentFormIDAndVersion = new ZensaLor.Core.Hl7.ST(3, Segment);
                }
                return consentFormIDAndVersion;
            }
        } 
        

        public ZensaLor.Core.Hl7.EI ConsentFormNumber_04
        {
            get
            {
                if (consentFormNumber == null)
                {
                    consentFormNumber = new ZensaLor.Core.Hl7.EI(4, Segment);
                }
                return consentFormNumber;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT> ConsentText_05
        {
            get
            {
                if (consentText == null)
                {
                    // Worked case: the first read of ConsentText_05 finds consentText null, builds
                    // a list over Segment for position 5 and stores it. Every later read returns
                    // that stored list without constructing anything.
                    consentText = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT>(Segment, 5);
                }
                return consentText;
            }
        } 
        

        /// <summary>
        /// Some property names carry an inner underscore (Subject_Specific, Consenter_Imposed,
        /// ConsentNon_Disclosure, Non_Subject) while their backing fields have none, so a search
        /// for one spelling misses the other.
        /// </summary>
        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT> Subject_SpecificConsentText_06
        {
            get
            {
                if (subjectSpecificConsentText == null)
                {
                    subjectSpecificConsentText = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT>(Segment, 6);
                }
                return subjectSpecificConsentText;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT> ConsentBackgroundInformation_07
        {
            get
            {
                if (consentBackgroundInformation == null)
                {
                    consentBackgroundInformation = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT>(Segment, 7);
                }
                return consentBackgroundInformation;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT> Subject_SpecificConsentBackgroundText_08
        {
            get
            {
                if (subjectSpecificConsentBackgroundText == null)
                {
                    subjectSpecificConsentBackgroundText = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT>(Segment, 8);
                }
                return subjectSpecificConsentBackgroundText;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT> Consenter_ImposedLimitations_09
        {
            get
            {
                if (consenterImposedLimitations == null)
                {
                    consenterImposedLimitations = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.FT>(Segment, 9);
                }
                return consenterImposedLimitations;
            }
        } 
        

        /// <summary>
        /// Positions 10 and 11 use CNE, while the coded fields at 2, 18, 20, 22 and 23 use CWE.
        /// Changing either type changes the property's return type for every caller.
        /// </summary>
        public ZensaLor.Core.Hl7.CNE ConsentMode_10
        {
            get
            {
                if (consentMode == null)
                {
                    consentMode = new ZensaLor.Core.Hl7.CNE(10, Segment);
                }
                return consentMode;
            }
        } 
        

        public ZensaLor.Core.Hl7.CNE ConsentStatus_11
        {
            get
            {
                if (consentStatus == null)
                {
                    consentStatus = new ZensaLor.Core.Hl7.CNE(11, Segment);
                }
                return consentStatus;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM ConsentDiscussionDateTime_12
        {
            get
            {
                if (consentDiscussionDateTime == null)
                {
                    // The four DTM wrappers at positions 12 to 15 are independent of one another.
                    // Nothing here checks that one date-time comes before another.
                    consentDiscussionDateTime = new ZensaLor.Core.Hl7.DTM(12, Segment);
                }
                return consentDiscussionDateTime;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM ConsentDecisionDateTime_13
        {
            get
            {
                if (consentDecisionDateTime == null)
                {
                    consentDecisionDateTime = new ZensaLor.Core.Hl7.DTM(13, Segment);
                }
                return consentDecisionDateTime;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM ConsentEffectiveDateTime_14
        {
            get
            {
                if (consentEffectiveDateTime == null)
                {
                    consentEffectiveDateTime = new ZensaLor.Core.Hl7.DTM(14, Segment);
                }
                return consentEffectiveDateTime;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM ConsentEndDateTime_15
        {
            get
            {
                if (consentEndDateTime == null)
                {
                    consentEndDateTime = new ZensaLor.Core.Hl7.DTM(15, Segment);
                }
                return consentEndDateTime;
            }
        } 
        

        public ZensaLor.Core.Hl7.ID SubjectCompetenceIndicator_16
        {
            get
            {
                if (subjectCompetenceIndicator == null)
                {
                    // Positions 16, 17, 19 and 21 are the ID-typed fields, interleaved with CWE
                    // fields. Check the number passed here against the property name rather than
                    // inferring it from a neighbouring property.
                    subjectCompetenceIndicator = new ZensaLor.Core.Hl7.ID(16, Segment);
                }
                return subjectCompetenceIndicator;
            }
        } 
        

        public ZensaLor.Core.Hl7.ID TranslatorAssistanceIndicator_17
        {
            get
            {
                if (translatorAssistanceIndicator == null)
                {
                    translatorAssistanceIndicator = new ZensaLor.Core.Hl7.ID(17, Segment);
                }
                return translatorAssistanceIndicator;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE LanguageTranslatedTo_18
        {
            get
            {
                if (languageTranslatedTo == null)
                {
                    languageTranslatedTo = new ZensaLor.Core.Hl7.CWE(18, Segment);
                }
                return languageTranslatedTo;
            }
        } 
        

        public ZensaLor.Core.Hl7.ID InformationalMaterialSuppliedIndicator_19
        {
            get
            {
                if (informationalMaterialSuppliedIndicator == null)
                {
                    informationalMaterialSuppliedIndicator = new ZensaLor.Core.Hl7.ID(19, Segment);
                }
                return informationalMaterialSuppliedIndicator;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE ConsentBypassReason_20
        {
            get
            {
                if (consentBypassReason == null)
                {
                    consentBypassReason = new ZensaLor.Core.Hl7.CWE(20, Segment);
                }
                return consentBypassReason;
            }
        } 
        

        public ZensaLor.Core.Hl7.ID ConsentDisclosureLevel_21
        {
            get
            {
                if (consentDisclosureLevel == null)
                {
                    consentDisclosureLevel = new ZensaLor.Core.Hl7.ID(21, Segment);
                }
                return consentDisclosureLevel;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE ConsentNon_DisclosureReason_22
        {
            get
            {
                if (consentNonDisclosureReason == null)
                {
                    // Position 22 follows the ID field at 21 and precedes another CWE at 23, so
                    // the types here alternate between neighbouring positions.
                    consentNonDisclosureReason = new ZensaLor.Core.Hl7.CWE(22, Segment);
                }
                return consentNonDisclosureReason;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE Non_SubjectConsenterReason_23
        {
            get
            {
                if (nonSubjectConsenterReason == null)
                {
                    nonSubjectConsenterReason = new ZensaLor.Core.Hl7.CWE(23, Segment);
                }
                return nonSubjectConsenterReason;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XPN> ConsenterID_24
        {
            get
            {
                if (consenterID == null)
                {
                    // The argument order, Segment then 24, follows the FieldNodeList pattern, not
                    // the position-first order of the single-field wrappers above it.
                    consenterID = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.XPN>(Segment, 24);
                }
                return consenterID;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.IS> RelationshipToSubject_25
        {
            get
            {
                if (relationshipToSubject == null)
                {
                    // Position 25 is the highest in the class. Adding a field 26 needs a new
                    // backing field, a new property and a constructor call with 26, using the same
                    // null-check-then-create pattern.
                    relationshipToSubject = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.IS>(Segment, 25);
                }
                return relationshipToSubject;
            }
        } 
        
    }
}
