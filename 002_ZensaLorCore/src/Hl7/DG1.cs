/*
 * Presents a DG1 segment, with "DG1" passed to BaseSegment, as twenty-one positional getters
 * numbered 1 to 21. Each getter returns its private backing field when that field is set.
 * Otherwise it builds a node whose FieldIndex equals the property's numeric suffix and whose
 * ParentSegment is this.Segment, then stores and returns it. Position 16 is the only one built as
 * a FieldNodeList, taking the segment and index as constructor arguments; every other position is
 * a single node. Nothing resets the caches, so each position is allocated at most once per
 * instance.
 */
namespace ZensaLor.Core.Hl7 {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Xml.Serialization;
    
    /// <summary>
    /// Represents an HL7 DG1 message segment (Diagnosis ).
    /// <para />
    /// This segment has the following fields:<br />
    /// SetID_DG1 (SI) <br />
    /// DiagnosisCodingMethod (ID) <br />
    /// DiagnosisCode_DG1 (CWE) <br />
    /// DiagnosisDescription (ST) <br />
    /// DiagnosisDateTime (DTM) <br />
    /// DiagnosisType (IS) <br />
    /// MajorDiagnosticCategory (CE) <br />
    /// DiagnosticRelatedGroup (CE) <br />
    /// DRGApprovalIndicator (ID) <br />
    /// DRGGrouperReviewCode (IS) <br />
    /// OutlierType (CE) <br />
    /// OutlierDays (NM) <br />
    /// OutlierCost (CP) <br />
    /// GrouperVersionAndType (ST) <br />
    /// DiagnosisPriority (ID) <br />
    /// DiagnosingClinician (XCN) <br />
    /// DiagnosisClassification (IS) <br />
    /// ConfidentialIndicator (ID) <br />
    /// AttestationDateTime (DTM) <br />
    /// DiagnosisIdentifier (EI) <br />
    /// DiagnosisActionCode (ID) <br />
    /// </summary>
    public class DG1 : BaseSegment {
        
        /// <summary>
        /// Backs SetID_DG1_01 and stays null until that property is read.
        /// </summary>
        private SI setID;

        private ID diagnosisCodingMethod;

        /// <summary>
        /// Backs DiagnosisCode_DG1_03, which is typed CWE even though positions 7, 8 and 11 use CE.
        /// Each position's node type is fixed by its field declaration.
        /// </summary>
        private CWE diagnosisCode;

        private ST diagnosisDescription;

        private DTM diagnosisDateTime;

        private IS diagnosisType;

        private CE majorDiagnosticCategory;

        private CE diagnosticRelatedGroup;

        /// <summary>
        /// Positions 9 and 10 are cached in drgApprovalIndicator and drgGrouperReviewCode, as ID
        /// and IS nodes respectively.
        /// </summary>
        private ID drgApprovalIndicator;

        private IS drgGrouperReviewCode;

        private CE outlierType;

        private NM outlierDays;

        private CP outlierCost;

        private ST grouperVersionAndType;

        private ID diagnosisPriority;

        /// <summary>
        /// The only list-typed backing field in the class, for position 16.
        /// </summary>
        private FieldNodeList<XCN> diagnosingClinician;

        private IS diagnosisClassification;

        private ID confidentialIndicator;

        private DTM attestationDateTime;

        private EI diagnosisIdentifier;

        /// <summary>
        /// Cache for the last position, 21. Like every backing field here, it starts null because
        /// it has no initializer.
        /// </summary>
        private ID diagnosisActionCode;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public DG1() : 
                base("DG1") {
        }
        
        /// <summary>
        /// Trace on a fresh DG1: reading SetID_DG1_01 finds setID null, creates an SI with
        /// FieldIndex 1, stores it and returns it. Reading it again returns that same stored SI.
        /// </summary>
        public SI SetID_DG1_01 {
            get {
                if ((this.setID != null)) {
                    return this.setID;
                }
                else {
                    SI returnValue = new SI { FieldIndex = 1, ParentSegment = this.Segment };
                    this.setID = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// ID node at position 2. Like every getter here it is read-only, so the stored node cannot
        /// be replaced from outside the class.
        /// </summary>
        public ID DiagnosisCodingMethod_02 {
            get {
                if ((this.diagnosisCodingMethod != null)) {
                    return this.diagnosisCodingMethod;
                }
                else {
                    ID returnValue = new ID { FieldIndex = 2, ParentSegment = this.Segment };
                    this.diagnosisCodingMethod = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 3, typed CWE. The _DG1 suffix only sets the name apart; the index literal 3
        /// ties the node to its position.
        /// </summary>
        public CWE DiagnosisCode_DG1_03 {
            get {
                if ((this.diagnosisCode != null)) {
                    return this.diagnosisCode;
                }
                else {
                    // The initializer runs before the assignment, so the stored CWE already
                    // carries index 3 and this.Segment by the time diagnosisCode becomes non-null.
                    CWE returnValue = new CWE { FieldIndex = 3, ParentSegment = this.Segment };
                    this.diagnosisCode = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// ST node at position 4. GrouperVersionAndType_14 is also ST but is cached separately, in
        /// grouperVersionAndType.
        /// </summary>
        public ST DiagnosisDescription_04 {
            get {
                if ((this.diagnosisDescription != null)) {
                    return this.diagnosisDescription;
                }
                else {
                    ST returnValue = new ST { FieldIndex = 4, ParentSegment = this.Segment };
                    this.diagnosisDescription = returnValue;
                    return returnValue;
                }
            }
        }
        
        public DTM DiagnosisDateTime_05 {
            get {
                if ((this.diagnosisDateTime != null)) {
                    return this.diagnosisDateTime;
                }
                else {
                    DTM returnValue = new DTM { FieldIndex = 5, ParentSegment = this.Segment };
                    this.diagnosisDateTime = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 6 is an IS node. Positions 10 and 17 are IS too, each with its own cache field.
        /// </summary>
        public IS DiagnosisType_06 {
            get {
                if ((this.diagnosisType != null)) {
                    return this.diagnosisType;
                }
                else {
                    IS returnValue = new IS { FieldIndex = 6, ParentSegment = this.Segment };
                    this.diagnosisType = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Positions 7, 8 and 11 share the CE type and the same getter pattern. Only the backing
        /// field and the index literal set them apart, so copying one getter to make another
        /// requires changing both.
        /// </summary>
        public CE MajorDiagnosticCategory_07 {
            get {
                if ((this.majorDiagnosticCategory != null)) {
                    return this.majorDiagnosticCategory;
                }
                else {
                    CE returnValue = new CE { FieldIndex = 7, ParentSegment = this.Segment };
                    this.majorDiagnosticCategory = returnValue;
                    return returnValue;
                }
            }
        }
        
        public CE DiagnosticRelatedGroup_08 {
            get {
                if ((this.diagnosticRelatedGroup != null)) {
                    return this.diagnosticRelatedGroup;
                }
                else {
                    CE returnValue = new CE { FieldIndex = 8, ParentSegment = this.Segment };
                    this.diagnosticRelatedGroup = returnValue;
                    return returnValue;
                }
            }
        }
        
        public ID DRGApprovalIndicator_09 {
            get {
                if ((this.drgApprovalIndicator != null)) {
                    return this.drgApprovalIndicator;
                }
                else {
                    ID returnValue = new ID { FieldIndex = 9, ParentSegment = this.Segment };
                    this.drgApprovalIndicator = returnValue;
                    return returnValue;
                }
            }
        }
        
        public IS DRGGrouperReviewCode_10 {
            get {
                if ((this.drgGrouperReviewCode != null)) {
                    return this.drgGrouperReviewCode;
                }
                else {
                    IS returnValue = new IS { FieldIndex = 10, ParentSegment = this.Segment };
                    this.drgGrouperReviewCode = returnValue;
                    return returnValue;
                }
            }
        }
        
        public CE OutlierType_11 {
            get {
                if ((this.outlierType != null)) {
                    return this.outlierType;
                }
                else {
                    CE returnValue = new CE { FieldIndex = 11, ParentSegment = this.Segment };
                    this.outlierType = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 12 is an NM node. The getter does not parse or check any number; it only
        /// creates and caches the node.
        /// </summary>
        public NM OutlierDays_12 {
            get {
                if ((this.outlierDays != null)) {
                    return this.outlierDays;
                }
                else {
                    NM returnValue = new NM { FieldIndex = 12, ParentSegment = this.Segment };
                    this.outlierDays = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 13, a CP node built and cached like the rest.
        /// </summary>
        public CP OutlierCost_13 {
            get {
                if ((this.outlierCost != null)) {
                    return this.outlierCost;
                }
                else {
                    CP returnValue = new CP { FieldIndex = 13, ParentSegment = this.Segment };
                    this.outlierCost = returnValue;
                    return returnValue;
                }
            }
        }
        
        public ST GrouperVersionAndType_14 {
            get {
                if ((this.grouperVersionAndType != null)) {
                    return this.grouperVersionAndType;
                }
                else {
                    ST returnValue = new ST { FieldIndex = 14, ParentSegment = this.Segment };
                    this.grouperVersionAndType = returnValue;
                    return returnValue;
                }
            }
        }
        
        public ID DiagnosisPriority_15 {
            get {
                if ((this.diagnosisPriority != null)) {
                    return this.diagnosisPriority;
                }
                else {
                    ID returnValue = new ID { FieldIndex = 15, ParentSegment = this.Segment };
                    this.diagnosisPriority = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 16 builds a FieldNodeList&lt;XCN&gt;, passing this.Segment and 16 to its
        /// constructor. Because the list is cached, every caller of DiagnosingClinician_16 shares
        /// one list instance.
        /// </summary>
        public FieldNodeList<XCN> DiagnosingClinician_16 {
            get {
                if ((this.diagnosingClinician != null)) {
                    return this.diagnosingClinician;
                }
                else {
                    FieldNodeList<XCN> returnValue = new FieldNodeList<XCN>(this.Segment, 16);
                    this.diagnosingClinician = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// IS node at position 17, allocated the first time it is read.
        /// </summary>
        public IS DiagnosisClassification_17 {
            get {
                if ((this.diagnosisClassification != null)) {
                    return this.diagnosisClassification;
                }
                else {
                    IS returnValue = new IS { FieldIndex = 17, ParentSegment = this.Segment };
                    this.diagnosisClassification = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// ID node at position 18. The ID type appears at positions 2, 9, 15, 18 and 21, each
        /// cached in its own field.
        /// </summary>
        public ID ConfidentialIndicator_18 {
            get {
                if ((this.confidentialIndicator != null)) {
                    return this.confidentialIndicator;
                }
                else {
                    ID returnValue = new ID { FieldIndex = 18, ParentSegment = this.Segment };
                    this.confidentialIndicator = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// DTM node at position 19. Positions 5 and 19 both hold DTM nodes and differ only by
        /// FieldIndex and backing field.
        /// </summary>
        public DTM AttestationDateTime_19 {
            get {
                if ((this.attestationDateTime != null)) {
                    return this.attestationDateTime;
                }
                else {
                    DTM returnValue = new DTM { FieldIndex = 19, ParentSegment = this.Segment };
                    this.attestationDateTime = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// EI node at position 20, created on first read.
        /// </summary>
        public EI DiagnosisIdentifier_20 {
            get {
                if ((this.diagnosisIdentifier != null)) {
                    return this.diagnosisIdentifier;
                }
                else {
                    EI returnValue = new EI { FieldIndex = 20, ParentSegment = this.Segment };
                    this.diagnosisIdentifier = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 21 is the highest index any getter in this class assigns.
        /// </summary>
        public ID DiagnosisActionCode_21 {
            get {
                if ((this.diagnosisActionCode != null)) {
                    return this.diagnosisActionCode;
                }
                else {
                    // The literal 21 matches the _21 suffix, just as every getter's literal
                    // matches its suffix across positions 1 to 21.
                    ID returnValue = new ID { FieldIndex = 21, ParentSegment = this.Segment };
                    this.diagnosisActionCode = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
