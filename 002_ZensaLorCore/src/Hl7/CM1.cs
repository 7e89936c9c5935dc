/*
 * Maps the segment with code "CM1" to three read-only properties for positions 1 to 3. Each
 * property creates its field wrapper over the inherited Segment on first read and returns the
 * cached wrapper afterwards.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents the CM1Segment
    /// </summary>
    public class CM1 : BaseSegment
    {
        public CM1()
            : base("CM1")
        {
        }

        #region Private Fields 
        private ZensaLor.Core.Hl7.SI setID;
        private ZensaLor.Core.Hl7.CWE studyPhaseIdentifier;
        private ZensaLor.Core.Hl7.ST descriptionOfStudyPhase;
        #endregion
         
        public ZensaLor.Core.Hl7.SI SetID_CM1_01
        {
            get
            {
                if (setID == null)
                {
                    // This position-1 wrapper belongs to this CM1 instance alone, because each
                    // class keeps its own backing field and Segment even though CM0 also reads
                    // position 1.
                    setID = new ZensaLor.Core.Hl7.SI(1, Segment);
                }
                return setID;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE StudyPhaseIdentifier_02
        {
            get
            {
                if (studyPhaseIdentifier == null)
                {
                    studyPhaseIdentifier = new ZensaLor.Core.Hl7.CWE(2, Segment);
                }
                return studyPhaseIdentifier;
            }
        } 
        

        public ZensaLor.Core.Hl7.ST DescriptionOfStudyPhase_03
        {
            get
            {
                if (descriptionOfStudyPhase == null)
                {
                    descriptionOfStudyPhase = new ZensaLor.Core.Hl7.ST(3, Segment);
                }
                return descriptionOfStudyPhase;
            }
        } 
        
    }
}
