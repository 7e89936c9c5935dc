namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Sequence ID (SI), a primitive data type.
    /// </summary>
    public class SI : HL7ValueNode
    {
        public SI()
        {
        }

        public SI(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public SI(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
