/*
 * Gives typed access to the seven positions of an "OM3" segment, creating each field node lazily
 * from the inherited Segment and caching it in a private field. Positions 3 to 6 repeat and are
 * served by FieldNodeList instances built with their position number, while positions 1, 2 and 7
 * are single nodes set up through Index and Segment initializers.
 */
namespace ZensaLor.Core.Hl7
{
    public class OM3 : BaseSegment
    {
        public OM3() : base("OM3")
        {

        }

        NM sequenceNumber;

        public NM SequenceNumber_TestObservationMasterFile_01
        {
            get
            {
                return (sequenceNumber == null) ? (sequenceNumber = new NM
                {
                    Index = 1,
                    Segment = Segment
                }) : sequenceNumber;
            }
        }

        CWE preferredCodingSystem;

        public CWE PreferredCodingSystem_02
        {
            get
            {
                // Segment is read only on this first access, and later calls return the cached CWE
                // without looking at Segment again.
                return (preferredCodingSystem == null) ? (preferredCodingSystem = new CWE
                {
                    Index = 2,
                    Segment = Segment
                }) : preferredCodingSystem;
            }
        }

        FieldNodeList<CWE> validCodedAnswers;

        public FieldNodeList<CWE> ValidCodedAnswers_03
        {
            get
            {
                // The four list properties differ only in the position passed in, so reusing a
                // number would map two properties onto one position.
                return (validCodedAnswers == null) ? (validCodedAnswers = new FieldNodeList<CWE>(Segment, 3)) : validCodedAnswers;
            }
        }

        FieldNodeList<CWE> normalTextCodes;

        public FieldNodeList<CWE> NormalTextCodesForCategoricalObservations_04
        {
            get
            {
                return (normalTextCodes == null) ? (normalTextCodes = new FieldNodeList<CWE>(Segment, 4)) : normalTextCodes;
            }
        }

        FieldNodeList<CWE> abnormalTextCodes;

        public FieldNodeList<CWE> AbnormalTextCodesForCategoricalObservations_05
        {
            get
            {
                return (abnormalTextCodes == null) ? (abnormalTextCodes = new FieldNodeList<CWE>(Segment, 5)) : abnormalTextCodes;
            }
        }

        FieldNodeList<CWE> criticalTextCodes;

        public FieldNodeList<CWE> CriticalTextCodesForCategoricalObservations_06
        {
            get
            {
                return (criticalTextCodes == null) ? (criticalTextCodes = new FieldNodeList<CWE>(Segment, 6)) : criticalTextCodes;
            }
        }

        ID valueType;

        public ID ValueType_07
        {
            get
            {
                // Index 7 is the highest position this class maps, and no property exists for any
                // later position.
                return (valueType == null) ? (valueType = new ID
                {
                    Index = 7,
                    Segment = Segment
                }) : valueType;
            }
        }
    }
}
