/*
 * Lazy, cached access to the six fields of a PSG segment, whose code "PSG" goes to BaseSegment.
 * None of the fields repeat. On first read, each property creates one typed node with its position
 * as idx and Segment as parent, then returns that stored node.
 */
namespace ZensaLor.Core.Hl7 {
  public class PSG : BaseSegment {
    private EI providerProductServiceGroupNumber;
    private EI payerProductServiceGroupNumber;
    private SI productServiceGroupSequenceNumber;
    private ID adjudicateAsGroup;
    private CP productServiceGroupBilledAmount;
    private ST productServiceGroupDescription;

    public PSG() : base("PSG") {}

    public EI ProviderProductServiceGroupNumber_01 {
      get { return providerProductServiceGroupNumber = providerProductServiceGroupNumber ?? new EI() { idx = 1, parent = Segment }; }
    }

    public EI PayerProductServiceGroupNumber_02 {
      get { return payerProductServiceGroupNumber = payerProductServiceGroupNumber ?? new EI() { idx = 2, parent = Segment }; }
    }

    public SI ProductServiceGroupSequenceNumber_03 {
      // Field 3 is an SI node at idx 3. Its getter follows the same create-once pattern as the EI,
      // ID, CP and ST fields around it.
      get { return productServiceGroupSequenceNumber = productServiceGroupSequenceNumber ?? new SI() { idx = 3, parent = Segment }; }
    }

    public ID AdjudicateAsGroup_04 {
      get { return adjudicateAsGroup = adjudicateAsGroup ?? new ID() { idx = 4, parent = Segment }; }
    }

    public CP ProductServiceGroupBilledAmount_05 {
      get { return productServiceGroupBilledAmount = productServiceGroupBilledAmount ?? new CP() { idx = 5, parent = Segment }; }
    }

    public ST ProductServiceGroupDescription_06 {
      get { return productServiceGroupDescription = productServiceGroupDescription ?? new ST() { idx = 6, parent = Segment }; }
    }
  }
}
