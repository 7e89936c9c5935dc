namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Coded value for user-defined tables (IS), a primitive data type.
    /// </summary>
    public class IS : HL7ValueNode
    {
        public IS()
        {
        }

        public IS(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public IS(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
