namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Numeric (NM), a primitive data type.
    /// </summary>
    public class NM : HL7ValueNode
    {
        public NM()
        {
        }

        public NM(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public NM(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
