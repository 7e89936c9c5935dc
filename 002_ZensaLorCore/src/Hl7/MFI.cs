/*
 * Wraps an HL7 v2 MFI segment, giving each of its six fields a cached accessor bound to the
 * inherited Segment and a fixed position from 1 to 6. An accessor is created only when its
 * property is first read, so an untouched field costs no allocation. Position 2 is a FieldNodeList
 * built from the segment and the number 2.
 */
namespace ZensaLor.Core.Hl7
{
    public class MFI : BaseSegment
    {
        public MFI() : base("MFI") { }
        
        private CWE _masterFileIdentifier_01;
        public CWE MasterFileIdentifier_01
        {
            get
            {
                return _masterFileIdentifier_01 ?? (_masterFileIdentifier_01 = new CWE{FieldNumber=1, Segment=Segment});
            }
        }
        private FieldNodeList<HD> _masterFileApplicationIdentifier_02;
        public FieldNodeList<HD> MasterFileApplicationIdentifier_02
        {
            get
            {
                return _masterFileApplicationIdentifier_02 ?? (_masterFileApplicationIdentifier_02 = new FieldNodeList<HD>(Segment, 2));
            }
        }
        private ID _file_LevelEventCode_03;
        public ID File_LevelEventCode_03
        {
            get
            {
                return _file_LevelEventCode_03 ?? (_file_LevelEventCode_03 = new ID{FieldNumber=3, Segment=Segment});
            }
        }
        private DTM _enteredDateTime_04;
        public DTM EnteredDateTime_04
        {
            get
            {
                return _enteredDateTime_04 ?? (_enteredDateTime_04 = new DTM{FieldNumber=4, Segment=Segment});
            }
        }
        private DTM _effectiveDateTime_05;
        public DTM EffectiveDateTime_05
        {
            get
            {
                return _effectiveDateTime_05 ?? (_effectiveDateTime_05 = new DTM{FieldNumber=5, Segment=Segment});
            }
        }
        /// <summary>
        /// The null-coalescing assignment stores the new accessor before returning it, so later
        /// reads skip construction and keep any state held on that same instance.
        /// </summary>
        private ID _responseLevelCode_06;
        public ID ResponseLevelCode_06
        {
            get
            {
                return _responseLevelCode_06 ?? (_responseLevelCode_06 = new ID{FieldNumber=6, Segment=Segment});
            }
        }
    }
}
