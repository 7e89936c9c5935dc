/*
 * Exposes the seven fields of an HL7 v2 MFE segment through lazily created accessors that share
 * the Segment inherited from BaseSegment. A first read of any property builds its accessor with
 * the field's position and caches it in the backing field, so reading EnteredBy_07 twice yields
 * one XCN object whose FieldNumber is 7. Positions 4 and 5 use FieldNodeList, built from (Segment,
 * position).
 */
namespace ZensaLor.Core.Hl7
{
    public class MFE : BaseSegment
    {
        public MFE() : base("MFE") { }
        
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
        private DTM _effectiveDateTime_03;
        public DTM EffectiveDateTime_03
        {
            get
            {
                return _effectiveDateTime_03 ?? (_effectiveDateTime_03 = new DTM{FieldNumber=3, Segment=Segment});
            }
        }
        private FieldNodeList<VARIES> _primaryKeyValue_MFE_04;
        public FieldNodeList<VARIES> PrimaryKeyValue_MFE_04
        {
            get
            {
                return _primaryKeyValue_MFE_04 ?? (_primaryKeyValue_MFE_04 = new FieldNodeList<VARIES>(Segment, 4));
            }
        }
        /// <summary>
        /// This backing field lacks the _MFE suffix used at position 4, yet both address the same
        /// segment; the number 5 passed below is what selects the field, not the name.
        /// </summary>
        private FieldNodeList<ID> _primaryKeyValueType_05;
        public FieldNodeList<ID> PrimaryKeyValueType_05
        {
            get
            {
                return _primaryKeyValueType_05 ?? (_primaryKeyValueType_05 = new FieldNodeList<ID>(Segment, 5));
            }
        }
        private DTM _enteredDateTime_06;
        public DTM EnteredDateTime_06
        {
            get
            {
                return _enteredDateTime_06 ?? (_enteredDateTime_06 = new DTM{FieldNumber=6, Segment=Segment});
            }
        }
        private XCN _enteredBy_07;
        public XCN EnteredBy_07
        {
            get
            {
                return _enteredBy_07 ?? (_enteredBy_07 = new XCN{FieldNumber=7, Segment=Segment});
            }
        }
    }
}
