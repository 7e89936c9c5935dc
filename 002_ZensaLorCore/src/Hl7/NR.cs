namespace ZensaLor.Core.Hl7
{
    public class NR : HL7Node
    {
        private NM _lowValue_01;
        private NM _highValue_02;

        /// <summary>
        /// NR.1: Low Value
        /// </summary>
        public NM LowValue_01 => _lowValue_01 ?? (_lowValue_01 = new NM { Parent = this, Id = 1 });

        /// <summary>
        /// NR.2: High Value
        /// </summary>
        public NM HighValue_02 => _highValue_02 ?? (_highValue_02 = new NM { Parent = this, Id = 2 });
    }
}
