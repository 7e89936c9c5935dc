namespace ZensaLor.Core.Hl7
{
    public class MA : HL7Node
    {
        private NM _sampleYFromChannel1_01;
        private NM _sampleYFromChannel2_02;
        private NM _sampleYFromChannel3_03;
        private NM _sampleYFromChannel4_04;

        /// <summary>
        /// MA.1: Sample Y From Channel 1
        /// </summary>
        public NM SampleYFromChannel1_01 => _sampleYFromChannel1_01 ?? (_sampleYFromChannel1_01 = new NM { Parent = this, Id = 1 });

        /// <summary>
        /// MA.2: Sample Y From Channel 2
        /// </summary>
        public NM SampleYFromChannel2_02 => _sampleYFromChannel2_02 ?? (_sampleYFromChannel2_02 = new NM { Parent = this, Id = 2 });

        /// <summary>
        /// MA.3: Sample Y From Channel 3
        /// </summary>
        public NM SampleYFromChannel3_03 => _sampleYFromChannel3_03 ?? (_sampleYFromChannel3_03 = new NM { Parent = this, Id = 3 });

        /// <summary>
        /// MA.4: Sample Y From Channel 4
        /// </summary>
        public NM SampleYFromChannel4_04 => _sampleYFromChannel4_04 ?? (_sampleYFromChannel4_04 = new NM { Parent = this, Id = 4 });
    }
}
