namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// String data (ST), a primitive data type.
    /// </summary>
    public class ST : HL7ValueNode
    {
        public ST()
        {
        }

        public ST(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public ST(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
