namespace ZensaLor.Core.Hl7
{
    public class MSG : HL7Node
    {
        private ID _messageCode_01;
        private ID _triggerEvent_02;
        private ID _messageStructure_03;

        /// <summary>
        /// MSG.1: Message Code
        /// </summary>
        public ID MessageCode_01 => _messageCode_01 ?? (_messageCode_01 = new ID { Parent = this, Id = 1 });

        /// <summary>
        /// MSG.2: Trigger Event
        /// </summary>
        public ID TriggerEvent_02 => _triggerEvent_02 ?? (_triggerEvent_02 = new ID { Parent = this, Id = 2 });

        /// <summary>
        /// MSG.3: Message Structure
        /// </summary>
        public ID MessageStructure_03 => _messageStructure_03 ?? (_messageStructure_03 = new ID { Parent = this, Id = 3 });
    }
}
