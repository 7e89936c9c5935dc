/*
 * Maps the LAN segment onto BaseSegment. Each property creates its field object on first read,
 * caches it, and returns the same instance afterward.
 */
namespace ZensaLor.Core.Hl7;


public class LAN : BaseSegment {
       private SI setId;
       private CWE languageCode;
       private FieldNodeList<CWE> languageAbilityCode;
       private CWE languageProficiencyCode;

       public LAN() : base(@"LAN") {
       }

       public SI SetID_LAN_01 => setId ?? (setId = new SI { FieldNumber = 1, ParentSegment = Segment }); 
       public CWE LanguageCode_02 => languageCode ?? (languageCode = new CWE { FieldNumber = 2, ParentSegment = Segment }); 
       /// <summary>
       /// Field 3 repeats, so it is held as a FieldNodeList&lt;CWE&gt; bound to Segment and field
       /// number 3.
       /// </summary>
       public FieldNodeList<CWE> LanguageAbilityCode_03 {
           get { return languageAbilityCode ?? (languageAbilityCode = new FieldNodeList<CWE>(Segment, 3)); }
       }
       public CWE LanguageProficiencyCode_04 => languageProficiencyCode ?? (languageProficiencyCode = new CWE { FieldNumber = 4, ParentSegment = Segment }); 
}
