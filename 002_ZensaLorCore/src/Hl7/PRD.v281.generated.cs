/*
 * Lazy, cached access to the 14 fields of a PRD segment, whose code "PRD" is passed to
 * BaseSegment. Most fields repeat, so eleven properties return a FieldNodeList built from Segment
 * and the field position. Only fields 4, 6 and 8 are single nodes created with idx and parent.
 * Each getter stores what it builds, so repeated reads share one object.
 */
namespace ZensaLor.Core.Hl7 {
  public class PRD : BaseSegment {
    private FieldNodeList<CWE> providerRole;
    private FieldNodeList<XPN> providerName;
    private FieldNodeList<XAD> providerAddress;
    private PL providerLocation;
    private FieldNodeList<XTN> providerCommunicationInformation;
    private CWE preferredMethodOfContact;
    private FieldNodeList<PLN> providerIdentifiers;
    private DTM effectiveStartDateOfProviderRole;
    private FieldNodeList<DTM> effectiveEndDateOfProviderRole;
    private FieldNodeList<XON> providerOrganizationNameAndIdentifier;
    private FieldNodeList<XAD> providerOrganizationAddress;
    private FieldNodeList<PL> providerOrganizationLocationInformation;
    private FieldNodeList<XTN> providerOrganizationCommunicationInformation;
    private FieldNodeList<CWE> providerOrganizationMethodOfContact;

    public PRD() : base("PRD") {}

    public FieldNodeList<CWE> ProviderRole_01 {
      get { return providerRole = providerRole ?? new FieldNodeList<CWE>(Segment, 1); }
    }

    public FieldNodeList<XPN> ProviderName_02 {
      get { return providerName = providerName ?? new FieldNodeList<XPN>(Segment, 2); }
    }

    public FieldNodeList<XAD> ProviderAddress_03 {
      get { return providerAddress = providerAddress ?? new FieldNodeList<XAD>(Segment, 3); }
    }

    public PL ProviderLocation_04 {
      // Field 4 holds one PL location, while field 12 holds a list of PL. The same node type is
      // wrapped differently depending on whether its position repeats.
      get { return providerLocation = providerLocation ?? new PL() { idx = 4, parent = Segment }; }
    }

    public FieldNodeList<XTN> ProviderCommunicationInformation_05 {
      get { return providerCommunicationInformation = providerCommunicationInformation ?? new FieldNodeList<XTN>(Segment, 5); }
    }

    public CWE PreferredMethodOfContact_06 {
      get { return preferredMethodOfContact = preferredMethodOfContact ?? new CWE() { idx = 6, parent = Segment }; }
    }

    public FieldNodeList<PLN> ProviderIdentifiers_07 {
      get { return providerIdentifiers = providerIdentifiers ?? new FieldNodeList<PLN>(Segment, 7); }
    }

    public DTM EffectiveStartDateOfProviderRole_08 {
      get { return effectiveStartDateOfProviderRole = effectiveStartDateOfProviderRole ?? new DTM() { idx = 8, parent = Segment }; }
    }

    public FieldNodeList<DTM> EffectiveEndDateOfProviderRole_09 {
      // The role's end date (field 9) repeats, but its start date (field 8) does not. Callers read
      // field 8 as a single DTM and field 9 through a FieldNodeList<DTM>.
      get { return effectiveEndDateOfProviderRole = effectiveEndDateOfProviderRole ?? new FieldNodeList<DTM>(Segment, 9); }
    }

    public FieldNodeList<XON> ProviderOrganizationNameAndIdentifier_10 {
      get { return providerOrganizationNameAndIdentifier = providerOrganizationNameAndIdentifier ?? new FieldNodeList<XON>(Segment, 10); }
    }

    public FieldNodeList<XAD> ProviderOrganizationAddress_11 {
      get { return providerOrganizationAddress = providerOrganizationAddress ?? new FieldNodeList<XAD>(Segment, 11); }
    }

    public FieldNodeList<PL> ProviderOrganizationLocationInformation_12 {
      get { return providerOrganizationLocationInformation = providerOrganizationLocationInformation ?? new FieldNodeList<PL>(Segment, 12); }
    }

    public FieldNodeList<XTN> ProviderOrganizationCommunicationInformation_13 {
      get { return providerOrganizationCommunicationInformation = providerOrganizationCommunicationInformation ?? new FieldNodeList<XTN>(Segment, 13); }
    }

    public FieldNodeList<CWE> ProviderOrganizationMethodOfContact_14 {
      // Position 14 is the last one built. Like every cached node in this class, a FieldNodeList
      // created here keeps the Segment value it saw on its first read.
      get { return providerOrganizationMethodOfContact = providerOrganizationMethodOfContact ?? new FieldNodeList<CWE>(Segment, 14); }
    }
  }
}
