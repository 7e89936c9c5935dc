namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Date (DT), a primitive data type.
    /// </summary>
    public class DT : HL7ValueNode
    {
        public DT()
        {
        }

        public DT(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public DT(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
