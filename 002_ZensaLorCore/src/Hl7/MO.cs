/*
 * Holds a quantity and a denomination child, each created on first access with this node as parent
 * and its position as Id.
 */
namespace ZensaLor.Core.Hl7
{
    public class MO : HL7Node
    {
        public MO()
        {
        }

        public MO(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Same as the overload above with its arguments reversed; both reach the base as field,
        /// segment.
        /// </summary>
        public MO(HL7Segment segment, int field)
            : base(field, segment)
        {
        }

        private NM _quantity_01;
        private ID _denomination_02;

        /// <summary>
        /// MO.1: Quantity
        /// </summary>
        public NM Quantity_01 => _quantity_01 ?? (_quantity_01 = new NM { Parent = this, Id = 1 });

        /// <summary>
        /// MO.2: Denomination
        /// </summary>
        public ID Denomination_02 => _denomination_02 ?? (_denomination_02 = new ID { Parent = this, Id = 2 });
    }
}
