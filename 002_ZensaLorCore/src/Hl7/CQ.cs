/*
 * Holds two lazily created children, an NM at position 1 and a CWE at position 2. Each has this CQ
 * as Parent and is reused on later reads.
 */
namespace ZensaLor.Core.Hl7
{
    public class CQ : HL7Node
    {
        private NM _quantity_01;
        private CWE _units_02;

        public NM Quantity_01
        {
            get {
                if (_quantity_01 == null)
                {
                    _quantity_01 = new NM { Parent = this, Position = 1 };
                }
                return _quantity_01;
            }
        }

        public CWE Units_02
        {
            get {
                if (_units_02 == null)
                {
                    _units_02 = new CWE { Parent = this, Position = 2 };
                }
                return _units_02;
            }
        }

    }
}
