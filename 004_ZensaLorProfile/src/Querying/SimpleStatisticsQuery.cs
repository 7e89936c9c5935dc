using System;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    /// <summary>
    /// A query for the values one path takes in a collection of messages, over the messages of one
    /// type (MSH-9.1, MSH-9.2) or those that hold a value at another path; no type and no value: all.
    /// </summary>
    public class SimpleStatisticsQuery
    {
        public SimpleStatisticsQuery(MessageCollection messageCollection, HL7Path path, string messageType, string triggerEvent)
        {
            MessageCollection = messageCollection;
            Path = path;
            MessageType = messageType;
            TriggerEvent = triggerEvent;
        }

        public SimpleStatisticsQuery(MessageCollection messageCollection, HL7Path path, HL7Path conditionPath, string conditionValue)
        {
            MessageCollection = messageCollection;
            Path = path;
            ConditionPath = conditionPath;
            ConditionValue = conditionValue;
        }

        public MessageCollection MessageCollection { get; }

        public HL7Path Path { get; }

        public string MessageType { get; }

        public string TriggerEvent { get; }

        public HL7Path ConditionPath { get; }

        /// <summary>
        /// The value (any case) a message must hold at <see cref="ConditionPath"/>, or null.
        /// </summary>
        public string ConditionValue { get; }

        /// <summary>
        /// Whether a message is one the query counts.
        /// </summary>
        public bool Includes(HL7Message message)
        {
            if (!string.IsNullOrEmpty(MessageType) && message[new HL7Path("MSH", 1, 9, 1, 1, 1)] != MessageType)
                return false;
            if (!string.IsNullOrEmpty(TriggerEvent) && message[new HL7Path("MSH", 1, 9, 1, 2, 1)] != TriggerEvent)
                return false;
            return ConditionValue == null || string.Equals(message[ConditionPath], ConditionValue, StringComparison.OrdinalIgnoreCase);
        }
    }
}
