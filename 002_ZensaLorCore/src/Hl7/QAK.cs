/*
 * Exposes the six fields of an HL7 QAK segment as cached properties over BaseSegment. Each getter
 * creates its node on the first read with its field number and the base Segment, then returns that
 * same node on every later read.
 */
namespace ZensaLor.Core.Hl7
{

    public class QAK : BaseSegment
    {
        private ST queryTag;
        private ID queryResponseStatus;
        private CWE messageQueryName;
        private NM hitCountTotal;
        private NM thisPayload;
        private NM hitsRemaining;

        public QAK()
            : base("QAK")
        {
        }

        /// <summary>
        /// Query tag is field 1 here and in QID, but field 2 in QPD. The message query name is
        /// field 3 here, 2 in QID and 1 in QPD. Copying code between these classes must keep each
        /// class's own numbers.
        /// </summary>
        public ST QueryTag_01
        {
            get
            {
                if (queryTag == null)
                    queryTag = new ST { FieldIndex = 1, ParentSegment = Segment };

                return queryTag;
            }
        }

        public ID QueryResponseStatus_02
        {
            get
            {
                if (queryResponseStatus == null)
                    queryResponseStatus = new ID { FieldIndex = 2, ParentSegment = Segment };

                return queryResponseStatus;
            }
        }

        public CWE MessageQueryName_03
        {
            get
            {
                if (messageQueryName == null)
                    messageQueryName = new CWE { FieldIndex = 3, ParentSegment = Segment };

                return messageQueryName;
            }
        }

        /// <summary>
        /// Fields 4, 5 and 6 are single NM nodes. Each is created independently, so reading one
        /// does not create the others.
        /// </summary>
        public NM HitCountTotal_04
        {
            get
            {
                if (hitCountTotal == null)
                    hitCountTotal = new NM { FieldIndex = 4, ParentSegment = Segment };

                return hitCountTotal;
            }
        }

        public NM ThisPayload_05
        {
            get
            {
                if (thisPayload == null)
                    thisPayload = new NM { FieldIndex = 5, ParentSegment = Segment };

                return thisPayload;
            }
        }

        public NM HitsRemaining_06
        {
            get
            {
                if (hitsRemaining == null)
                    hitsRemaining = new NM { FieldIndex = 6, ParentSegment = Segment };

                return hitsRemaining;
            }
        }
    }
}
