namespace ZensaLor.Core.Hl7
{
    public class MOC : HL7Node
    {
        private MO _monetaryAmount_01;
        private CWE _chargeCode_02;

        /// <summary>
        /// MOC.1: Monetary Amount
        /// </summary>
        public MO MonetaryAmount_01 => _monetaryAmount_01 ?? (_monetaryAmount_01 = new MO { Parent = this, Id = 1 });

        /// <summary>
        /// MOC.2: Charge Code
        /// </summary>
        public CWE ChargeCode_02 => _chargeCode_02 ?? (_chargeCode_02 = new CWE { Parent = this, Id = 2 });
    }
}
