
/*
 * Holds a single VARIES field at position 1 for the segment coded "RDT", created on first read.
 */
namespace ZensaLor.Core.Hl7
{
    public class RDT : BaseSegment
    {

        private VARIES columnValue;

        public RDT() : base("RDT")
        {
        }

        public VARIES ColumnValue_01 => columnValue ?? (columnValue = new VARIES { Position = 1, Segment = Segment });
    }
}
