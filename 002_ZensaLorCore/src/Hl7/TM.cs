namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Time (TM), a primitive data type.
    /// </summary>
    public class TM : HL7ValueNode
    {
        public TM()
        {
        }

        public TM(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public TM(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
