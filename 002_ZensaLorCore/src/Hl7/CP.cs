/*
 * Holds six lazily built child components whose types vary by slot: MO at 1, ID at 2 and 6, NM at
 * 3 and 4, and CWE at 5. Like CNE and CWE, it offers constructors that pass a field number and an
 * HL7Segment to HL7Node in either argument order.
 */
namespace ZensaLor.Core.Hl7
{
    public class CP : HL7Node
    {
        public CP()
        {
        }

        public CP(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public CP(HL7Segment segment, int field)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Each field is null until its first read, when the getter replaces null with a new child
        /// tied to this CP.
        /// </summary>
        private MO _price_01;
        private ID _priceType_02;
        private NM _fromValue_03;
        private NM _toValue_04;
        private CWE _rangeUnits_05;
        private ID _rangeType_06;

        public MO Price_01
        {
            get {
                if (_price_01 == null)
                {
                    _price_01 = new MO { Parent = this, Position = 1 };
                }
                return _price_01;
            }
        }

        public ID PriceType_02
        {
            get {
                if (_priceType_02 == null)
                {
                    _priceType_02 = new ID { Parent = this, Position = 2 };
                }
                return _priceType_02;
            }
        }

        public NM FromValue_03
        {
            get {
                if (_fromValue_03 == null)
                {
                    _fromValue_03 = new NM { Parent = this, Position = 3 };
                }
                return _fromValue_03;
            }
        }

        public NM ToValue_04
        {
            get {
                if (_toValue_04 == null)
                {
                    _toValue_04 = new NM { Parent = this, Position = 4 };
                }
                return _toValue_04;
            }
        }

        public CWE RangeUnits_05
        {
            get {
                if (_rangeUnits_05 == null)
                {
                    // The child here is a full CWE. So RangeUnits_05.Identifier_01 yields an ST
                    // whose Parent is this CWE, and that CWE has Parent this CP and Position 5.
                    _rangeUnits_05 = new CWE { Parent = this, Position = 5 };
                }
                return _rangeUnits_05;
            }
        }

        public ID RangeType_06
        {
            get {
                if (_rangeType_06 == null)
                {
                    _rangeType_06 = new ID { Parent = this, Position = 6 };
                }
                return _rangeType_06;
            }
        }

    }
}
