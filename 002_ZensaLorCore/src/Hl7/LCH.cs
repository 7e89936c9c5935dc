/*
 * Maps the LCH segment onto BaseSegment with five single-valued fields, numbered 1 to 5. Each
 * field object is built on first read, with its field number and Segment as parent, then cached.
 */
namespace ZensaLor.Core.Hl7;


public class LCH : BaseSegment {
       private PL primaryKeyValue;
       private ID segmentActionCode;
       private EI segmentUniqueKey;
       private CWE locationCharacteristicId;
       private CWE locationCharacteristicValue;

       public LCH() : base(@"LCH") {
       }

       public PL PrimaryKeyValue_LCH_01 => primaryKeyValue ?? (primaryKeyValue = new PL { FieldNumber = 1, ParentSegment = Segment }); 
       /// <summary>
       /// The ??-assignment means every read after the first returns the same ID object, so changes
       /// made through it persist between reads.
       /// </summary>
       public ID SegmentActionCode_02 => segmentActionCode ?? (segmentActionCode = new ID { FieldNumber = 2, ParentSegment = Segment }); 
       public EI SegmentUniqueKey_03 => segmentUniqueKey ?? (segmentUniqueKey = new EI { FieldNumber = 3, ParentSegment = Segment }); 
       public CWE LocationCharacteristicID_04 => locationCharacteristicId ?? (locationCharacteristicId = new CWE { FieldNumber = 4, ParentSegment = Segment }); 
       /// <summary>
       /// The property name carries an _LCH_ tag, but the field number is still 5, taken from the
       /// suffix.
       /// </summary>
       public CWE LocationCharacteristicValue_LCH_05 => locationCharacteristicValue ?? (locationCharacteristicValue = new CWE { FieldNumber = 5, ParentSegment = Segment }); 
}
