/*
 * Maps the segment with code "CSP" to four single-field wrappers at positions 1 to 4. Each wrapper
 * is created over the inherited Segment on its first read and returned from its cache afterwards.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents the CSPSegment
    /// </summary>
    public class CSP : BaseSegment
    {
        public CSP()
            : base("CSP")
        {
        }

        #region Private Fields 
        /// <summary>
        /// Unlike CM1, where the study phase identifier sits at position 2 after a SetID, this
        /// class has no SetID and places it at position 1.
        /// </summary>
        private ZensaLor.Core.Hl7.CWE studyPhaseIdentifier;
        private ZensaLor.Core.Hl7.DTM dateTimeStudyPhaseBegan;
        private ZensaLor.Core.Hl7.DTM dateTimeStudyPhaseEnded;
        private ZensaLor.Core.Hl7.CWE studyPhaseEvaluability;
        #endregion
         
        public ZensaLor.Core.Hl7.CWE StudyPhaseIdentifier_01
        {
            get
            {
                if (studyPhaseIdentifier == null)
                {
                    studyPhaseIdentifier = new ZensaLor.Core.Hl7.CWE(1, Segment);
                }
                return studyPhaseIdentifier;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM DateTimeStudyPhaseBegan_02
        {
            get
            {
                if (dateTimeStudyPhaseBegan == null)
                {
                    // The begin and end date-times at positions 2 and 3 are separate DTM wrappers,
                    // and nothing here relates or orders them.
                    dateTimeStudyPhaseBegan = new ZensaLor.Core.Hl7.DTM(2, Segment);
                }
                return dateTimeStudyPhaseBegan;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM DateTimeStudyPhaseEnded_03
        {
            get
            {
                if (dateTimeStudyPhaseEnded == null)
                {
                    dateTimeStudyPhaseEnded = new ZensaLor.Core.Hl7.DTM(3, Segment);
                }
                return dateTimeStudyPhaseEnded;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE StudyPhaseEvaluability_04
        {
            get
            {
                if (studyPhaseEvaluability == null)
                {
                    // Position 4 is the last field mapped here, and like the others it is built at
                    // most once per CSP instance.
                    studyPhaseEvaluability = new ZensaLor.Core.Hl7.CWE(4, Segment);
                }
                return studyPhaseEvaluability;
            }
        } 
        
    }
}
