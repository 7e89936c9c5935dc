
/*
 * Wraps the two fields of the segment coded "RDF": a numeric count at position 1 and a repeating
 * list of RCD at position 2. Nothing here checks the count against the list's length.
 */
namespace ZensaLor.Core.Hl7
{
    public class RDF : BaseSegment
    {

        private NM numberOfColumnsPerRow;
        private FieldNodeList<RCD> columnDescription;

        public RDF() : base("RDF")
        {
        }

        public NM NumberOfColumnsPerRow_01 => numberOfColumnsPerRow ?? (numberOfColumnsPerRow = new NM { Position = 1, Segment = Segment });
        public FieldNodeList<RCD> ColumnDescription_02 => columnDescription ?? (columnDescription = new FieldNodeList<RCD>(Segment, 2));
    }
}
