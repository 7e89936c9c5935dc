/*
 * Maps the LDP segment onto BaseSegment with twelve cached field accessors. Fields 3, 4, 5 and 10
 * repeat and are exposed as FieldNodeList instances bound to Segment and their field number. The
 * remaining fields are single objects that receive their FieldNumber and ParentSegment when first
 * read.
 */
namespace ZensaLor.Core.Hl7;


public class LDP : BaseSegment {
       private PL primaryKeyValue;
       private CWE locationDepartment;
       private FieldNodeList<IS> locationService;
       private FieldNodeList<CWE> specialtyType;
       private FieldNodeList<IS> validPatientClasses;
       private ID activeInactiveFlag;
       private DTM activationDate;
       private DTM inactivationDate;
       private ST inactivatedReason;
       private FieldNodeList<VH> visitingHours;
       private XTN contactPhone;
       private CWE locationCostCenter;

       public LDP() : base(@"LDP") {
       }

       public PL PrimaryKeyValue_LDP_01 => primaryKeyValue ?? (primaryKeyValue = new PL { FieldNumber = 1, ParentSegment = Segment }); 
       public CWE LocationDepartment_02 => locationDepartment ?? (locationDepartment = new CWE { FieldNumber = 2, ParentSegment = Segment }); 
       /// <summary>
       /// Fields 3 and 5 both use FieldNodeList&lt;IS&gt;. Each getter keeps its own backing field,
       /// so the two lists never share an instance.
       /// </summary>
       public FieldNodeList<IS> LocationService_03 {
           get { return locationService ?? (locationService = new FieldNodeList<IS>(Segment, 3)); }
       }
       public FieldNodeList<CWE> SpecialtyType_04 {
           get { return specialtyType ?? (specialtyType = new FieldNodeList<CWE>(Segment, 4)); }
       }
       public FieldNodeList<IS> ValidPatientClasses_05 {
           get { return validPatientClasses ?? (validPatientClasses = new FieldNodeList<IS>(Segment, 5)); }
       }
       /// <summary>
       /// Field 6 is a single ID object, not a list, and is created only on first access like the
       /// others.
       /// </summary>
       public ID ActiveInactiveFlag_06 => activeInactiveFlag ?? (activeInactiveFlag = new ID { FieldNumber = 6, ParentSegment = Segment }); 
       public DTM ActivationDate_LDP_07 => activationDate ?? (activationDate = new DTM { FieldNumber = 7, ParentSegment = Segment }); 
       public DTM InactivationDate_LDP_08 => inactivationDate ?? (inactivationDate = new DTM { FieldNumber = 8, ParentSegment = Segment }); 
       public ST InactivatedReason_09 => inactivatedReason ?? (inactivatedReason = new ST { FieldNumber = 9, ParentSegment = Segment }); 
       /// <summary>
       /// Field 10 is the one repeating field here built from VH, again bound to Segment and its
       /// field number.
       /// </summary>
       public FieldNodeList<VH> VisitingHours_10 {
           get { return visitingHours ?? (visitingHours = new FieldNodeList<VH>(Segment, 10)); }
       }
       public XTN ContactPhone_11 => contactPhone ?? (contactPhone = new XTN { FieldNumber = 11, ParentSegment = Segment }); 
       /// <summary>
       /// Field 12 is the highest field number in this class.
       /// </summary>
       public CWE LocationCostCenter_12 => locationCostCenter ?? (locationCostCenter = new CWE { FieldNumber = 12, ParentSegment = Segment }); 
}
