namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Coded value for HL7-defined tables (ID), a primitive data type.
    /// </summary>
    public class ID : HL7ValueNode
    {
        public ID()
        {
        }

        public ID(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public ID(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
