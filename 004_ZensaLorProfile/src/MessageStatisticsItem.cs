/*
 * Holds statistics for one message type and trigger event pair: how many messages fell into it and
 * one FieldStatisticsItem per HL7Path seen in them.
 */
using System.Collections.Generic;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    public class MessageStatisticsItem
    {
        private Dictionary<HL7Path, FieldStatisticsItem> _fieldStatistics;
        private int _count;
        private string _messageType;
        private string _triggerEvent;

        /// <summary>
        /// Created once in the constructor with capacity 500; the private setter means callers add
        /// to this dictionary but never replace it.
        /// </summary>
        public Dictionary<HL7Path, FieldStatisticsItem> FieldStatistics
        {
            get { return _fieldStatistics; }
            private set { _fieldStatistics = value; }
        }
        
        public MessageStatisticsItem()
        {
            FieldStatistics = new Dictionary<HL7Path, FieldStatisticsItem>(500);
        }

        public int Count
        {
            get { return _count; }
            internal set { _count = value; }
        }

        public string MessageType
        {
            get { return _messageType; }
            internal set { _messageType = value; }
        }

        public string TriggerEvent
        {
            get { return _triggerEvent; }
            internal set { _triggerEvent = value; }
        }
    }
}
