/*
 * Maps the segment with code "CM2" to four lazily created field wrappers at positions 1 to 4. The
 * last one, position 4, is a FieldNodeList, so its constructor receives Segment before the
 * position. The other three wrappers receive the position first.
 */
namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Represents the CM2Segment
    /// </summary>
    public class CM2 : BaseSegment
    {
        public CM2()
            : base("CM2")
        {
        }

        #region Private Fields 
        private ZensaLor.Core.Hl7.SI setID;
        private ZensaLor.Core.Hl7.CWE scheduledTimePoint;
        private ZensaLor.Core.Hl7.ST descriptionOfTimePoint;
        private FieldNodeList<ZensaLor.Core.Hl7.CWE> eventsScheduledThisTimePoint;
        #endregion
         
        public ZensaLor.Core.Hl7.SI SetID_CM2_01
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
        

        public ZensaLor.Core.Hl7.CWE ScheduledTimePoint_02
        {
            get
            {
                if (scheduledTimePoint == null)
                {
                    // Position 2 is wrapped as CWE. Changing this number would point the property
                    // at a different field of the same segment while its name still says 02.
                    scheduledTimePoint = new ZensaLor.Core.Hl7.CWE(2, Segment);
                }
                return scheduledTimePoint;
            }
        } 
        

        public ZensaLor.Core.Hl7.ST DescriptionOfTimePoint_03
        {
            get
            {
                if (descriptionOfTimePoint == null)
                {
                    descriptionOfTimePoint = new ZensaLor.Core.Hl7.ST(3, Segment);
                }
                return descriptionOfTimePoint;
            }
        } 
        

        public ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.CWE> EventsScheduledThisTimePoint_04
        {
            get
            {
                if (eventsScheduledThisTimePoint == null)
                {
                    // Reading this property twice yields one list instance: the first read sees
                    // null and constructs the list for position 4, and the second read skips
                    // construction.
                    eventsScheduledThisTimePoint = new ZensaLor.Core.Hl7.FieldNodeList<ZensaLor.Core.Hl7.CWE>(Segment, 4);
                }
                return eventsScheduledThisTimePoint;
            }
        } 
        
    }
}
