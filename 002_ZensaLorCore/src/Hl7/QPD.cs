/*
 * Exposes the three fields of an HL7 QPD segment as cached properties over BaseSegment, each built
 * on first read with its field number. The field order differs from QID and QAK, with the message
 * query name first and the query tag second.
 */
namespace ZensaLor.Core.Hl7
{

    public class QPD : BaseSegment
    {
        private CWE messageQueryName;
        private ST queryTag;
        private VARIES userParameters;

        public QPD()
            : base("QPD")
        {
        }

        public CWE MessageQueryName_01
        {
            get
            {
                if (messageQueryName == null)
                    messageQueryName = new CWE { FieldIndex = 1, ParentSegment = Segment };

                return messageQueryName;
            }
        }

        public ST QueryTag_02
        {
            get
            {
                if (queryTag == null)
                    queryTag = new ST { FieldIndex = 2, ParentSegment = Segment };

                return queryTag;
            }
        }

        /// <summary>
        /// Field 3 is typed VARIES rather than a fixed type, matching HL7's QPD, where the user
        /// parameters depend on the query named in field 1. Like the other fields, it is one node
        /// created once and reused.
        /// </summary>
        public VARIES UserParameters_03
        {
            get
            {
                if (userParameters == null)
                    userParameters = new VARIES { FieldIndex = 3, ParentSegment = Segment };

                return userParameters;
            }
        }
    }
}
