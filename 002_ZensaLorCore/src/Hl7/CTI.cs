/*
 * Exposes the three positions of a CTI segment, with "CTI" passed to BaseSegment, and gives each
 * position one lazily built node: an EI at position 1 and CWE nodes at positions 2 and 3. Each
 * getter builds its node on first read, taking FieldIndex from the getter and ParentSegment from
 * this.Segment, caches it, and returns the cached node afterwards.
 */
namespace ZensaLor.Core.Hl7 {
    
    
    /// <summary>
    /// Represents an HL7 CTI message segment (Clinical Trial Identification).
    /// <para />
    /// This segment has the following fields:<br />
    /// SponsorStudyID (EI) <br />
    /// StudyPhaseIdentifier (CWE) <br />
    /// StudyScheduledTimePoint (CWE) <br />
    /// </summary>
    public class CTI : BaseSegment {
        
        private EI sponsorStudyID;
        
        private CWE studyPhaseIdentifier;
        
        private CWE studyScheduledTimePoint;
        
        /// <summary>
        /// Default ctor.
        /// <summary>
        public CTI() : 
                base("CTI") {
        }
        
        /// <summary>
        /// Same shape and index as CSR's SponsorStudyID_01, but the node's parent is this
        /// instance's own this.Segment value.
        /// </summary>
        public EI SponsorStudyID_01 {
            get {
                if ((this.sponsorStudyID != null)) {
                    return this.sponsorStudyID;
                }
                else {
                    EI returnValue = new EI { FieldIndex = 1, ParentSegment = this.Segment };
                    this.sponsorStudyID = returnValue;
                    return returnValue;
                }
            }
        }
        
        public CWE StudyPhaseIdentifier_02 {
            get {
                if ((this.studyPhaseIdentifier != null)) {
                    return this.studyPhaseIdentifier;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 2, ParentSegment = this.Segment };
                    this.studyPhaseIdentifier = returnValue;
                    return returnValue;
                }
            }
        }
        
        /// <summary>
        /// Position 3 here, whereas CSS has an accessor with this name at position 1. The
        /// FieldIndex literal decides which position the node refers to.
        /// </summary>
        public CWE StudyScheduledTimePoint_03 {
            get {
                if ((this.studyScheduledTimePoint != null)) {
                    return this.studyScheduledTimePoint;
                }
                else {
                    CWE returnValue = new CWE { FieldIndex = 3, ParentSegment = this.Segment };
                    this.studyScheduledTimePoint = returnValue;
                    return returnValue;
                }
            }
        }
    }
}
