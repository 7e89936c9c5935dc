/*
 * Maps the LOC segment onto BaseSegment. Field 1 is a single PL, field 2 a single ST, and field 9
 * a single IS. Fields 3 through 8 all repeat and use FieldNodeList instances keyed by Segment and
 * their field number. Each object is created on first read and cached in its backing field.
 */
namespace ZensaLor.Core.Hl7;


public class LOC : BaseSegment {
       private PL primaryKeyValue;
       private ST locationDescription;
       /// <summary>
       /// Fields 3 and 8 are both FieldNodeList&lt;IS&gt; but have separate backing fields, so the
       /// field number given at creation is what tells them apart.
       /// </summary>
       private FieldNodeList<IS> locationType;
       private FieldNodeList<XON> organizationName;
       private FieldNodeList<XAD> locationAddress;
       private FieldNodeList<XTN> locationPhone;
       private FieldNodeList<CWE> licenseNumber;
       private FieldNodeList<IS> locationEquipment;
       private IS locationServiceCode;

       public LOC() : base(@"LOC") {
       }

       public PL PrimaryKeyValue_LOC_01 => primaryKeyValue ?? (primaryKeyValue = new PL { FieldNumber = 1, ParentSegment = Segment }); 
       public ST LocationDescription_02 => locationDescription ?? (locationDescription = new ST { FieldNumber = 2, ParentSegment = Segment }); 
       public FieldNodeList<IS> LocationType_LOC_03 {
           get { return locationType ?? (locationType = new FieldNodeList<IS>(Segment, 3)); }
       }
       public FieldNodeList<XON> OrganizationName_LOC_04 {
           get { return organizationName ?? (organizationName = new FieldNodeList<XON>(Segment, 4)); }
       }
       public FieldNodeList<XAD> LocationAddress_05 {
           get { return locationAddress ?? (locationAddress = new FieldNodeList<XAD>(Segment, 5)); }
       }
       public FieldNodeList<XTN> LocationPhone_06 {
           get { return locationPhone ?? (locationPhone = new FieldNodeList<XTN>(Segment, 6)); }
       }
       public FieldNodeList<CWE> LicenseNumber_07 {
           get { return licenseNumber ?? (licenseNumber = new FieldNodeList<CWE>(Segment, 7)); }
       }
       public FieldNodeList<IS> LocationEquipment_08 {
           get { return locationEquipment ?? (locationEquipment = new FieldNodeList<IS>(Segment, 8)); }
       }
       /// <summary>
       /// Field 9 uses the single IS type rather than a list, unlike the IS-typed fields 3 and 8.
       /// </summary>
       public IS LocationServiceCode_09 => locationServiceCode ?? (locationServiceCode = new IS { FieldNumber = 9, ParentSegment = Segment }); 
}
