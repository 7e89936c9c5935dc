/*
 * Maps the LCC segment onto BaseSegment with cached accessors for four fields. Fields 3 and 4
 * repeat and use FieldNodeList<CWE>. Fields 1 and 2 are single objects built on first read.
 */
namespace ZensaLor.Core.Hl7;


public class LCC : BaseSegment {
       private PL primaryKeyValue;
       private CWE locationDepartment;
       private FieldNodeList<CWE> accommodationType;
       private FieldNodeList<CWE> chargeCode;

       public LCC() : base(@"LCC") {
       }

       public PL PrimaryKeyValue_LCC_01 => primaryKeyValue ?? (primaryKeyValue = new PL { FieldNumber = 1, ParentSegment = Segment }); 
       public CWE LocationDepartment_02 => locationDepartment ?? (locationDepartment = new CWE { FieldNumber = 2, ParentSegment = Segment }); 
       public FieldNodeList<CWE> AccommodationType_03 {
           get { return accommodationType ?? (accommodationType = new FieldNodeList<CWE>(Segment, 3)); }
       }
       /// <summary>
       /// As with field 3, the list is created once and bound to Segment and field number 4.
       /// </summary>
       public FieldNodeList<CWE> ChargeCode_04 {
           get { return chargeCode ?? (chargeCode = new FieldNodeList<CWE>(Segment, 4)); }
       }
}
