namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// General timing specification (GTS), a primitive data type.
    /// </summary>
    public class GTS : HL7ValueNode
    {
        public GTS()
        {
        }

        public GTS(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        public GTS(HL7Segment segment, int field)
            : base(field, segment)
        {
        }
    }
}
