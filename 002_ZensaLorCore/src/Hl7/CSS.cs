/*
 * Gives lazy, cached access to the three positions of a CSS segment, and the constructor passes
 * "CSS" to BaseSegment. Positions 1 and 2 are single nodes built with FieldIndex and ParentSegment
 * taken from this.Segment. Position 3 is a FieldNodeList<CWE> built from the segment and its
 * index. Each getter creates its object on first read and returns the stored one afterwards.
 */
namespace ZensaLor.Core.Hl7 {
    using global::System.Collections.Generic;
    
    /// <summary>
    /// Represents an HL7 CSS message segment (Clinical Study Data Schedule).
    /// <para />
    /// This segment has the following fields:<br />
    /// StudyScheduledTimePoint (CWE) <br />
    /// StudyScheduledPatientTimePoint (DTM) <br />
    /// StudyQualityControlCodes (CWE) <br />
    /// </summary>
    public class CSS : BaseSegment {
        
        private CWE studyScheduledTimePoint;
        
        private DTM studyScheduledPatientTimePoint;
        
        private FieldNodeList<CWE> studyQualityControlCodes;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public CSS() : 
                base("CSS") {
        }
        
        /// <summary>
        /// The first read stores a CWE with FieldIndex 1. CTI has an accessor with this same name
        /// at position 3, so the index literal, not the name, decides which position this node
        /// refers to.
        /// </summary>
        public CWE StudyScheduledTimePoint_01 {
            get {
                if ((this.studyScheduledTimePoint != null)) {
                    return this.studyScheduledTimePoint;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 1, ParentSegment = this.Segment };
                    this.studyScheduledTimePoint = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 2, a DTM node cached after its first read.
        /// </summary>
        public DTM StudyScheduledPatientTimePoint_02 {
            get {
                if ((this.studyScheduledPatientTimePoint != null)) {
                    return this.studyScheduledPatientTimePoint;
                }
                else {
                    DTM returnValue = new DTM { FieldIndex = 2, ParentSegment = this.Segment };
                    this.studyScheduledPatientTimePoint = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// The only list-typed position in this segment. Reading it twice returns the same
        /// FieldNodeList object.
        /// </summary>
        public FieldNodeList<CWE> StudyQualityControlCodes_03 {
            get {
                if ((this.studyQualityControlCodes != null)) {
                    return this.studyQualityControlCodes;
                }
                else {
                    FieldNodeList<CWE> returnValue = new FieldNodeList<CWE>(this.Segment, 3);
                    this.studyQualityControlCodes = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
