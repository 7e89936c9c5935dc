/*
 * Models an HL7 v2 MFA segment as a set of field accessors over the segment held by BaseSegment.
 * Each property builds its accessor on first read, tags it with a 1-based field position and the
 * current Segment, and caches it so later reads return the same instance. Fields 5 and 6 are
 * FieldNodeList collections, which take the segment and position as constructor arguments instead
 * of through an object initializer.
 */
namespace ZensaLor.Core.Hl7
{
    public class MFA : BaseSegment
    {
        /// <summary>
        /// The string handed to BaseSegment is the three-letter segment name this class stands for.
        /// </summary>
        public MFA() : base("MFA") { }
        
        private ID _recordLevelEventCode_01;
        public ID Record_LevelEventCode_01
        {
            get
            {
                return _recordLevelEventCode_01 ?? (_recordLevelEventCode_01 = new ID{FieldNumber=1, Segment=Segment});
            }
        }
        private ST _mfnControlID_02;
        public ST MFNControlID_02
        {
            get
            {
                return _mfnControlID_02 ?? (_mfnControlID_02 = new ST{FieldNumber=2, Segment=Segment});
            }
        }
        private DTM _eventCompletionDateTime_03;
        public DTM EventCompletionDateTime_03
        {
            get
            {
                return _eventCompletionDateTime_03 ?? (_eventCompletionDateTime_03 = new DTM{FieldNumber=3, Segment=Segment});
            }
        }
        private CWE _mfnRecordLevelErrorReturn_04;
        public CWE MFNRecordLevelErrorReturn_04
        {
            get
            {
                return _mfnRecordLevelErrorReturn_04 ?? (_mfnRecordLevelErrorReturn_04 = new CWE{FieldNumber=4, Segment=Segment});
            }
        }
        private FieldNodeList<VARIES> _primaryKeyValue_MFA_05;
        public FieldNodeList<VARIES> PrimaryKeyValue_MFA_05
        {
            get
            {
                return _primaryKeyValue_MFA_05 ?? (_primaryKeyValue_MFA_05 = new FieldNodeList<VARIES>(Segment, 5));
            }
        }
        private FieldNodeList<ID> _primaryKeyValueType_MFA_06;
        public FieldNodeList<ID> PrimaryKeyValueType_MFA_06
        {
            get
            {
                return _primaryKeyValueType_MFA_06 ?? (_primaryKeyValueType_MFA_06 = new FieldNodeList<ID>(Segment, 6));
            }
        }
    }
}
