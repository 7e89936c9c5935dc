namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Text data (TX), a primitive data type.
    /// </summary>
    public class TX : HL7ValueNode
    {
        public TX()
        {
        }

        public TX(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public TX(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
