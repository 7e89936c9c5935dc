/*
 * Gives a DMI segment, with "DMI" passed to BaseSegment, five cached getters for positions 1 to 5:
 * two CNE nodes, one NR node and two NM nodes. Each getter builds its node on first read, taking
 * FieldIndex from the getter and ParentSegment from this.Segment. It keeps the node in a private
 * field and returns that object on each later read. No position here uses FieldNodeList.
 */
namespace ZensaLor.Core.Hl7 {
    
    
    /// <summary>
    /// Represents an HL7 DMI message segment (DRG Master File).
    /// <para />
    /// This segment has the following fields:<br />
    /// DiagnosticRelatedGroup (CNE) <br />
    /// MajorDiagnosticCategory (CNE) <br />
    /// LowerAndUpperTrimPoints (NR) <br />
    /// AverageLengthOfStay (NM) <br />
    /// RelativeWeight (NM) <br />
    /// </summary>
    public class DMI : BaseSegment {
        
        private CNE diagnosticRelatedGroup;

        private CNE majorDiagnosticCategory;

        private NR lowerAndUpperTrimPoints;

        private NM averageLengthOfStay;

        private NM relativeWeight;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public DMI() : 
                base("DMI") {
        }
        
        /// <summary>
        /// Position 1, typed CNE. DG1 has a getter with this name at position 8 typed CE, so the
        /// two classes do not share node types for it.
        /// </summary>
        public CNE DiagnosticRelatedGroup_01 {
            get {
                if ((this.diagnosticRelatedGroup != null)) {
                    return this.diagnosticRelatedGroup;
                }
                else {
                    CNE returnValue = new CNE { FieldIndex = 1, ParentSegment = this.Segment };
                    this.diagnosticRelatedGroup = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 2, typed CNE. In DG1 the same name sits at position 7 as a CE.
        /// </summary>
        public CNE MajorDiagnosticCategory_02 {
            get {
                if ((this.majorDiagnosticCategory != null)) {
                    return this.majorDiagnosticCategory;
                }
                else {
                    CNE returnValue = new CNE { FieldIndex = 2, ParentSegment = this.Segment };
                    this.majorDiagnosticCategory = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// NR node at position 3, created once and reused on every later read.
        /// </summary>
        public NR LowerAndUpperTrimPoints_03 {
            get {
                if ((this.lowerAndUpperTrimPoints != null)) {
                    return this.lowerAndUpperTrimPoints;
                }
                else {
                    NR returnValue = new NR { FieldIndex = 3, ParentSegment = this.Segment };
                    this.lowerAndUpperTrimPoints = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Positions 4 and 5 are both NM. Apart from the backing field, the index literal 4 or 5 is
        /// the only difference between the two getters.
        /// </summary>
        public NM AverageLengthOfStay_04 {
            get {
                if ((this.averageLengthOfStay != null)) {
                    return this.averageLengthOfStay;
                }
                else {
                    NM returnValue = new NM { FieldIndex = 4, ParentSegment = this.Segment };
                    this.averageLengthOfStay = returnValue;
                    return returnValue;
                }
            }
        }
        
        public NM RelativeWeight_05 {
            get {
                if ((this.relativeWeight != null)) {
                    return this.relativeWeight;
                }
                else {
                    // Index 5 is the highest position this class creates.
                    NM returnValue = new NM { FieldIndex = 5, ParentSegment = this.Segment };
                    this.relativeWeight = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
