/*
 * Exposes the two fields of an HL7 QID segment, the query tag in field 1 and the message query
 * name in field 2. Each is created on first read, bound to the base Segment, and cached.
 */
namespace ZensaLor.Core.Hl7
{

    public class QID : BaseSegment
    {
        private ST queryTag;
        private CWE messageQueryName;

        public QID()
            : base("QID")
        {
        }

        public ST QueryTag_01
        {
            get
            {
                if (queryTag == null)
                    queryTag = new ST { FieldIndex = 1, ParentSegment = Segment };

                return queryTag;
            }
        }

        public CWE MessageQueryName_02
        {
            get
            {
                if (messageQueryName == null)
                    messageQueryName = new CWE { FieldIndex = 2, ParentSegment = Segment };

                return messageQueryName;
            }
        }
    }
}
