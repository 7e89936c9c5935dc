/*
 * Models a CSR segment as sixteen getters numbered 1 to 16, and the constructor passes "CSR" to
 * BaseSegment. Each getter returns its private backing field once that field is set. On the first
 * read the field is null, so the getter builds a node bound to this.Segment and the getter's
 * position, stores it, and returns it. Positions 1 to 6, 9, 10 and 14 to 16 are single nodes set
 * up through FieldIndex and ParentSegment initializers. Positions 7, 8, 11, 12 and 13 are
 * FieldNodeList instances built from the segment and index. No property has a setter, so callers
 * work only with the returned objects.
 */
namespace ZensaLor.Core.Hl7 {
    using global::System;
    using global::System.Collections.Generic;
    
    
    /// <summary>
    /// Represents an HL7 CSR message segment (Clinical Study Registration).
    /// <para />
    /// This segment has the following fields:<br />
    /// SponsorStudyID (EI) <br />
    /// AlternateStudyID (EI) <br />
    /// InstitutionRegisteringThePatient (CWE) <br />
    /// SponsorPatientID (CX) <br />
    /// AlternatePatientID_CSR (CX) <br />
    /// DateTimeOfPatientStudyRegistration (DTM) <br />
    /// PersonPerformingStudyRegistration (XCN) <br />
    /// StudyAuthorizingProvider (XCN) <br />
    /// DateTimePatientStudyConsentSigned (DTM) <br />
    /// PatientStudyEligibilityStatus (CWE) <br />
    /// StudyRandomizationDateTime (DTM) <br />
    /// RandomizedStudyArm (CWE) <br />
    /// StratumForStudyRandomization (CWE) <br />
    /// PatientEvaluabilityStatus (CWE) <br />
    /// DateTimeEndedStudy (DTM) <br />
    /// ReasonEndedStudy (CWE) <br />
    /// </summary>
    public class CSR : BaseSegment {
        
        /// <summary>
        /// Cache for position 1. It stays null until SponsorStudyID_01 is first read, and from then
        /// on it holds the node that every later read returns.
        /// </summary>
        private EI sponsorStudyID;
        
        private EI alternateStudyID;
        
        private CWE institutionRegisteringThePatient;
        
        private CX sponsorPatientID;
        
        /// <summary>
        /// Backs AlternatePatientID_CSR_05 even though the field name has no _CSR part. The index
        /// literal 5 in the getter, not the name, ties it to its position.
        /// </summary>
        private CX alternatePatientID;
        
        private DTM dateTimeOfPatientStudyRegistration;
        
        /// <summary>
        /// Cached FieldNodeList for position 7, created at most once. Callers that read
        /// PersonPerformingStudyRegistration_07 twice get the same list object back.
        /// </summary>
        private FieldNodeList<XCN> personPerformingStudyRegistration;
        
        private FieldNodeList<XCN> studyAuthorizingProvider;
        
        private DTM dateTimePatientStudyConsentSigned;
        
        private CWE patientStudyEligibilityStatus;
        
        /// <summary>
        /// Position 11 is stored as a list of DTM, while the DTM positions 6, 9 and 15 are single
        /// nodes. Each position's shape is fixed by this field's declared type.
        /// </summary>
        private FieldNodeList<DTM> studyRandomizationDateTime;
        
        private FieldNodeList<CWE> randomizedStudyArm;
        
        private FieldNodeList<CWE> stratumForStudyRandomization;
        
        private CWE patientEvaluabilityStatus;
        
        private DTM dateTimeEndedStudy;
        
        private CWE reasonEndedStudy;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public CSR() : 
                base("CSR") {
        }
        
        /// <summary>
        /// Position 1, typed EI. Reading it has a side effect: the first get allocates and caches a
        /// node, so even a read-only pass over every getter leaves all sixteen backing fields
        /// populated.
        /// </summary>
        public EI SponsorStudyID_01 {
            get {
                // A plain reference check against null is the only guard. Nothing in this class
                // sets the field back to null, so once assigned, the same node is returned for the
                // object's lifetime.
                if ((this.sponsorStudyID != null)) {
                    return this.sponsorStudyID;
                }
                else {
                    // The initializer runs before the assignment below, so the node already
                    // carries FieldIndex 1 and the current this.Segment when it becomes visible
                    // through the field. The literal 1 matches the _01 suffix, and every getter in
                    // the class keeps that match.
                    EI returnValue = new EI { FieldIndex = 1, ParentSegment = this.Segment };
                    // Storing before returning is what makes a second read of SponsorStudyID_01
                    // yield the identical EI instead of a fresh one. For example, two reads on a
                    // new CSR allocate one node, not two.
                    this.sponsorStudyID = returnValue;
                    return returnValue;
                }
            }
        }
        
        public EI AlternateStudyID_02 {
            get {
                if ((this.alternateStudyID != null)) {
                    return this.alternateStudyID;
                }
                else {
                    EI returnValue = new EI { FieldIndex = 2, ParentSegment = this.Segment };
                    this.alternateStudyID = returnValue;
                    return returnValue;
                }
            }
        }
        
        public CWE InstitutionRegisteringThePatient_03 {
            get {
                if ((this.institutionRegisteringThePatient != null)) {
                    return this.institutionRegisteringThePatient;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 3, ParentSegment = this.Segment };
                    this.institutionRegisteringThePatient = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 4, a single CX node. It follows the same null-check, create, store and return
        /// sequence as position 1, with index 4.
        /// </summary>
        public CX SponsorPatientID_04 {
            get {
                if ((this.sponsorPatientID != null)) {
                    return this.sponsorPatientID;
                }
                else {
                    CX returnValue = new CX { FieldIndex = 4, ParentSegment = this.Segment };
                    this.sponsorPatientID = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 5, also a CX node, cached separately from position 4 in alternatePatientID.
        /// </summary>
        public CX AlternatePatientID_CSR_05 {
            get {
                if ((this.alternatePatientID != null)) {
                    return this.alternatePatientID;
                }
                else {
                    CX returnValue = new CX { FieldIndex = 5, ParentSegment = this.Segment };
                    this.alternatePatientID = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 6, a single DTM node created on first read with FieldIndex 6.
        /// </summary>
        public DTM DateTimeOfPatientStudyRegistration_06 {
            get {
                if ((this.dateTimeOfPatientStudyRegistration != null)) {
                    return this.dateTimeOfPatientStudyRegistration;
                }
                else {
                    DTM returnValue = new DTM { FieldIndex = 6, ParentSegment = this.Segment };
                    this.dateTimeOfPatientStudyRegistration = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 7 is a FieldNodeList&lt;XCN&gt;. Unlike the single-node getters, it receives
        /// this.Segment and 7 as constructor arguments rather than through FieldIndex and
        /// ParentSegment initializers.
        /// </summary>
        public FieldNodeList<XCN> PersonPerformingStudyRegistration_07 {
            get {
                if ((this.personPerformingStudyRegistration != null)) {
                    return this.personPerformingStudyRegistration;
                }
                else {
                    // The constructor argument order is segment first, then index. The same order
                    // is used at positions 8, 11, 12 and 13.
                    FieldNodeList<XCN> returnValue = new FieldNodeList<XCN>(this.Segment, 7);
                    this.personPerformingStudyRegistration = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 8, another FieldNodeList&lt;XCN&gt;. It is cached in its own field, so it is
        /// never the same object as position 7's list.
        /// </summary>
        public FieldNodeList<XCN> StudyAuthorizingProvider_08 {
            get {
                if ((this.studyAuthorizingProvider != null)) {
                    return this.studyAuthorizingProvider;
                }
                else {
                    FieldNodeList<XCN> returnValue = new FieldNodeList<XCN>(this.Segment, 8);
                    this.studyAuthorizingProvider = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 9, a single DTM node with its own cache field.
        /// </summary>
        public DTM DateTimePatientStudyConsentSigned_09 {
            get {
                if ((this.dateTimePatientStudyConsentSigned != null)) {
                    return this.dateTimePatientStudyConsentSigned;
                }
                else {
                    DTM returnValue = new DTM { FieldIndex = 9, ParentSegment = this.Segment };
                    this.dateTimePatientStudyConsentSigned = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 10, a single CWE node.
        /// </summary>
        public CWE PatientStudyEligibilityStatus_10 {
            get {
                if ((this.patientStudyEligibilityStatus != null)) {
                    return this.patientStudyEligibilityStatus;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 10, ParentSegment = this.Segment };
                    this.patientStudyEligibilityStatus = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 11 builds a FieldNodeList&lt;DTM&gt; with index 11 on first read and reuses it
        /// after that.
        /// </summary>
        public FieldNodeList<DTM> StudyRandomizationDateTime_11 {
            get {
                if ((this.studyRandomizationDateTime != null)) {
                    return this.studyRandomizationDateTime;
                }
                else {
                    FieldNodeList<DTM> returnValue = new FieldNodeList<DTM>(this.Segment, 11);
                    this.studyRandomizationDateTime = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Positions 12 and 13 both build FieldNodeList&lt;CWE&gt;. Only the backing field and the
        /// index literal differ, so any edit to one getter must change both of those together.
        /// </summary>
        public FieldNodeList<CWE> RandomizedStudyArm_12 {
            get {
                if ((this.randomizedStudyArm != null)) {
                    return this.randomizedStudyArm;
                }
                else {
                    FieldNodeList<CWE> returnValue = new FieldNodeList<CWE>(this.Segment, 12);
                    this.randomizedStudyArm = returnValue;
                    return returnValue;
                }
            }
        }
        
        public FieldNodeList<CWE> StratumForStudyRandomization_13 {
            get {
                if ((this.stratumForStudyRandomization != null)) {
                    return this.stratumForStudyRandomization;
                }
                else {
                    FieldNodeList<CWE> returnValue = new FieldNodeList<CWE>(this.Segment, 13);
                    this.stratumForStudyRandomization = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 14, a single CWE node cached in patientEvaluabilityStatus.
        /// </summary>
        public CWE PatientEvaluabilityStatus_14 {
            get {
                if ((this.patientEvaluabilityStatus != null)) {
                    return this.patientEvaluabilityStatus;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 14, ParentSegment = this.Segment };
                    this.patientEvaluabilityStatus = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 15, a single DTM node created with FieldIndex 15.
        /// </summary>
        public DTM DateTimeEndedStudy_15 {
            get {
                if ((this.dateTimeEndedStudy != null)) {
                    return this.dateTimeEndedStudy;
                }
                else {
                    DTM returnValue = new DTM { FieldIndex = 15, ParentSegment = this.Segment };
                    this.dateTimeEndedStudy = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 16 is the highest index any getter in this class assigns.
        /// </summary>
        public CWE ReasonEndedStudy_16 {
            get {
                if ((this.reasonEndedStudy != null)) {
                    return this.reasonEndedStudy;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 16, ParentSegment = this.Segment };
                    this.reasonEndedStudy = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
