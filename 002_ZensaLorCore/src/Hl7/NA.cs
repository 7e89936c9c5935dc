namespace ZensaLor.Core.Hl7
{
    public class NA : HL7Node
    {
        private NM _value1_01;
        private NM _value2_02;
        private NM _value3_03;
        private NM _value4_04;

        /// <summary>
        /// NA.1: Value 1
        /// </summary>
        public NM Value1_01 => _value1_01 ?? (_value1_01 = new NM { Parent = this, Id = 1 });

        /// <summary>
        /// NA.2: Value 2
        /// </summary>
        public NM Value2_02 => _value2_02 ?? (_value2_02 = new NM { Parent = this, Id = 2 });

        /// <summary>
        /// NA.3: Value 3
        /// </summary>
        public NM Value3_03 => _value3_03 ?? (_value3_03 = new NM { Parent = this, Id = 3 });

        /// <summary>
        /// NA.4: Value 4
        /// </summary>
        public NM Value4_04 => _value4_04 ?? (_value4_04 = new NM { Parent = this, Id = 4 });
    }
}
