namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Formatted text data (FT), a primitive data type.
    /// </summary>
    public class FT : HL7ValueNode
    {
        public FT()
        {
        }

        public FT(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public FT(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
