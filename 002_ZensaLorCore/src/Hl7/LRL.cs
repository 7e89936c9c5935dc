/*
 * Maps the LRL segment onto BaseSegment with six cached accessors. Fields 1 and 6 are both single
 * PL objects. Field 5 repeats as a FieldNodeList<XON>.
 */
namespace ZensaLor.Core.Hl7;


public class LRL : BaseSegment {
       private PL primaryKeyValue;
       private ID segmentActionCode;
       private EI segmentUniqueKey;
       private CWE locationRelationshipId;
       private FieldNodeList<XON> organizationalLocationRelationshipValue;
       private PL patientLocationRelationshipValue;

       public LRL() : base(@"LRL") {
       }

       public PL PrimaryKeyValue_LRL_01 => primaryKeyValue ?? (primaryKeyValue = new PL { FieldNumber = 1, ParentSegment = Segment }); 
       public ID SegmentActionCode_02 => segmentActionCode ?? (segmentActionCode = new ID { FieldNumber = 2, ParentSegment = Segment }); 
       public EI SegmentUniqueKey_03 => segmentUniqueKey ?? (segmentUniqueKey = new EI { FieldNumber = 3, ParentSegment = Segment }); 
       public CWE LocationRelationshipID_04 => locationRelationshipId ?? (locationRelationshipId = new CWE { FieldNumber = 4, ParentSegment = Segment }); 
       /// <summary>
       /// The list is built once from Segment and field number 5, then returned on every later
       /// read.
       /// </summary>
       public FieldNodeList<XON> OrganizationalLocationRelationshipValue_05 {
           get { return organizationalLocationRelationshipValue ?? (organizationalLocationRelationshipValue = new FieldNodeList<XON>(Segment, 5)); }
       }
       /// <summary>
       /// This getter uses the same PL type as field 1 but a separate backing field and field
       /// number 6, so the two never return the same object.
       /// </summary>
       public PL PatientLocationRelationshipValue_06 => patientLocationRelationshipValue ?? (patientLocationRelationshipValue = new PL { FieldNumber = 6, ParentSegment = Segment }); 
}
