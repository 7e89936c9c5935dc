using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class RDF : BaseSegment
    {

        private Hl7.DataType.NM numberOfColumnsPerRow;
        private FieldNodeList<Hl7.DataType.RCD> columnDescription;

        public RDF() : base(Hl7.DataType.Hl7Strings.Rdf)
        {
        }

        public Hl7.DataType.NM NumberOfColumnsPerRow_01 => numberOfColumnsPerRow ?? (numberOfColumnsPerRow = new Hl7.DataType.NM { Position = 1, Segment = Segment });
        public FieldNodeList<Hl7.DataType.RCD> ColumnDescription_02 => columnDescription ?? (columnDescription = new FieldNodeList<Hl7.DataType.RCD>(Segment, 2));
    }
}
