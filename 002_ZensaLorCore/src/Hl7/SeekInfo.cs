/*
 * Holds the result of a seek as five mutable properties: a path, the matched text, a result
 * status, a start offset and a next field index. Setters store values unchecked and nothing is
 * derived.
 */
namespace ZensaLor.Core.Hl7
{
    public class SeekInfo
    {
        private HL7Path path;
        private string value;
        private SeekResult seekResult;
        private int startOffset;
        private int nextField;

        public HL7Path Path { get { return path; } set { path = value; } }

        public string Value { get { return value; } set { this.value = value; } }

        public SeekResult SeekResult { get { return seekResult; } set { seekResult = value; } }

        public int StartOffset { get { return startOffset; } set { startOffset = value; } }

        public int NextField { get { return nextField; } set { nextField = value; } }
    }
}
