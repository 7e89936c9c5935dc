/*
 * Provides cached, lazily built accessors for the four fields of an HL7 v2 NDS segment, each bound
 * to the inherited Segment and a position from 1 to 4.
 */
namespace ZensaLor.Core.Hl7
{
    public class NDS : BaseSegment
    {
        public NDS() : base("NDS") { }
        
        private NM _notificationReferenceNumber_01;
        public NM NotificationReferenceNumber_01
        {
            get
            {
                return _notificationReferenceNumber_01 ?? (_notificationReferenceNumber_01 = new NM{FieldNumber=1, Segment=Segment});
            }
        }
        private DTM _notificationDateTime_02;
        public DTM NotificationDateTime_02
        {
            get
            {
                return _notificationDateTime_02 ?? (_notificationDateTime_02 = new DTM{FieldNumber=2, Segment=Segment});
            }
        }
        private CWE _notificationAlertSeverity_03;
        public CWE NotificationAlertSeverity_03
        {
            get
            {
                return _notificationAlertSeverity_03 ?? (_notificationAlertSeverity_03 = new CWE{FieldNumber=3, Segment=Segment});
            }
        }
        /// <summary>
        /// Positions 3 and 4 share the CWE type, so the FieldNumber value alone decides which field
        /// each property reads.
        /// </summary>
        private CWE _notificationCode_04;
        public CWE NotificationCode_04
        {
            get
            {
                return _notificationCode_04 ?? (_notificationCode_04 = new CWE{FieldNumber=4, Segment=Segment});
            }
        }
    }
}
