/*
 * Gives typed access to the eight fields of an HL7 v2 MSA segment. Every property follows one
 * pattern: on first read it constructs an accessor, sets FieldNumber to the field's 1-based
 * position and Segment to the instance inherited from BaseSegment, stores it in a private field
 * and returns it; later reads return the stored object. No FieldNodeList is used here, so each
 * field is a single accessor.
 */
namespace ZensaLor.Core.Hl7
{
    public class MSA : BaseSegment
    {
        /// <summary>
        /// Segment is copied into each accessor when that accessor is created, so one built before
        /// Segment is assigned keeps whatever value Segment had at that moment.
        /// </summary>
        public MSA() : base("MSA") { }
        
        private ID _acknowledgmentCode_01;
        public ID AcknowledgmentCode_01
        {
            get
            {
                return _acknowledgmentCode_01 ?? (_acknowledgmentCode_01 = new ID{FieldNumber=1, Segment=Segment});
            }
        }
        private ST _messageControlID_02;
        public ST MessageControlID_02
        {
            get
            {
                return _messageControlID_02 ?? (_messageControlID_02 = new ST{FieldNumber=2, Segment=Segment});
            }
        }
        private ST _textMessage_03;
        public ST TextMessage_03
        {
            get
            {
                return _textMessage_03 ?? (_textMessage_03 = new ST{FieldNumber=3, Segment=Segment});
            }
        }
        private NM _expectedSequenceNumber_04;
        public NM ExpectedSequenceNumber_04
        {
            get
            {
                return _expectedSequenceNumber_04 ?? (_expectedSequenceNumber_04 = new NM{FieldNumber=4, Segment=Segment});
            }
        }
        private ST _delayedAcknowledgmentType_05;
        public ST DelayedAcknowledgmentType_05
        {
            get
            {
                return _delayedAcknowledgmentType_05 ?? (_delayedAcknowledgmentType_05 = new ST{FieldNumber=5, Segment=Segment});
            }
        }
        private CNE _errorCondition_06;
        public CNE ErrorCondition_06
        {
            get
            {
                return _errorCondition_06 ?? (_errorCondition_06 = new CNE{FieldNumber=6, Segment=Segment});
            }
        }
        private NM _messageWaitingNumber_07;
        public NM MessageWaitingNumber_07
        {
            get
            {
                return _messageWaitingNumber_07 ?? (_messageWaitingNumber_07 = new NM{FieldNumber=7, Segment=Segment});
            }
        }
        /// <summary>
        /// Positions run without gaps from 1 to 8, and this is the highest.
        /// </summary>
        private ID _messageWaitingPriority_08;
        public ID MessageWaitingPriority_08
        {
            get
            {
                return _messageWaitingPriority_08 ?? (_messageWaitingPriority_08 = new ID{FieldNumber=8, Segment=Segment});
            }
        }
    }
}
