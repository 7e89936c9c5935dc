namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Date/time (DTM), a primitive data type.
    /// </summary>
    public class DTM : HL7ValueNode
    {
        public DTM()
        {
        }

        public DTM(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public DTM(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
