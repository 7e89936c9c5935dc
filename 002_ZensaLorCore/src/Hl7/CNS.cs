/*
 * Maps the segment with code "CNS" to six field wrappers arranged as three start/end pairs.
 * Reference numbers sit at positions 1 and 2, date-times at 3 and 4, and codes at 5 and 6. None of
 * the fields is a list, and each wrapper is created on the first read of its property and cached
 * for later reads.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents the CNSSegment
    /// </summary>
    public class CNS : BaseSegment
    {
        public CNS()
            : base("CNS")
        {
        }

        #region Private Fields 
        /// <summary>
        /// Every backing field is null until its property runs, and no member of this class resets
        /// one, so a wrapper lives as long as the CNS instance.
        /// </summary>
        private ZensaLor.Core.Hl7.NM startingNotificationReferenceNumber;
        private ZensaLor.Core.Hl7.NM endingNotificationReferenceNumber;
        private ZensaLor.Core.Hl7.DTM startingNotificationDateTime;
        private ZensaLor.Core.Hl7.DTM endingNotificationDateTime;
        private ZensaLor.Core.Hl7.CWE startingNotificationCode;
        private ZensaLor.Core.Hl7.CWE endingNotificationCode;
        #endregion
         
        public ZensaLor.Core.Hl7.NM StartingNotificationReferenceNumber_01
        {
            get
            {
                if (startingNotificationReferenceNumber == null)
                {
                    // Starting and ending values are separate wrappers over the same Segment, so
                    // reading one never creates the other; they are paired only by position, 1
                    // with 2.
                    startingNotificationReferenceNumber = new ZensaLor.Core.Hl7.NM(1, Segment);
                }
                return startingNotificationReferenceNumber;
            }
        } 
        

        public ZensaLor.Core.Hl7.NM EndingNotificationReferenceNumber_02
        {
            get
            {
                if (endingNotificationReferenceNumber == null)
                {
                    endingNotificationReferenceNumber = new ZensaLor.Core.Hl7.NM(2, Segment);
                }
                return endingNotificationReferenceNumber;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM StartingNotificationDateTime_03
        {
            get
            {
                if (startingNotificationDateTime == null)
                {
                    // Date-times here use the DTM type, not the DT type that CM0 uses for its
                    // dates.
                    startingNotificationDateTime = new ZensaLor.Core.Hl7.DTM(3, Segment);
                }
                return startingNotificationDateTime;
            }
        } 
        

        public ZensaLor.Core.Hl7.DTM EndingNotificationDateTime_04
        {
            get
            {
                if (endingNotificationDateTime == null)
                {
                    endingNotificationDateTime = new ZensaLor.Core.Hl7.DTM(4, Segment);
                }
                return endingNotificationDateTime;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE StartingNotificationCode_05
        {
            get
            {
                if (startingNotificationCode == null)
                {
                    startingNotificationCode = new ZensaLor.Core.Hl7.CWE(5, Segment);
                }
                return startingNotificationCode;
            }
        } 
        

        public ZensaLor.Core.Hl7.CWE EndingNotificationCode_06
        {
            get
            {
                if (endingNotificationCode == null)
                {
                    // Position 6 is the highest number used in this class and closes the third
                    // start/end pair.
                    endingNotificationCode = new ZensaLor.Core.Hl7.CWE(6, Segment);
                }
                return endingNotificationCode;
            }
        } 
        
    }
}
