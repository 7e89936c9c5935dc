using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class RDT : BaseSegment
    {

        private Hl7.DataType.VARIES columnValue;

        public RDT() : base(Hl7.DataType.Hl7Strings.Rdt)
        {
        }

        public Hl7.DataType.VARIES ColumnValue_01 => columnValue ?? (columnValue = new Hl7.DataType.VARIES { Position = 1, Segment = Segment });
    }
}
