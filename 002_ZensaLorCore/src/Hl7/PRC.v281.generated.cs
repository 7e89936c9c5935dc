/*
 * Lazy, cached access to the 18 fields of a PRC segment, whose code "PRC" is passed to
 * BaseSegment. Each property builds its node on first read, with its 1-based position and the
 * current Segment as parent, and stores it for reuse. Fields 2 through 6 and field 14 repeat and
 * are wrapped in FieldNodeList; the rest are single nodes of types such as CWE, NM, MO, DTM, IS
 * and ID.
 */
namespace ZensaLor.Core.Hl7 {
  public class PRC : BaseSegment {
    private CWE primaryKeyValue;
    private FieldNodeList<CWE> facilityID;
    private FieldNodeList<CWE> department;
    private FieldNodeList<IS> validPatientClasses;
    private FieldNodeList<CP> price;
    private FieldNodeList<ST> formula;
    private NM minimumQuantity;
    private NM maximumQuantity;
    private MO minimumPrice;
    private MO maximumPrice;
    private DTM effectiveStartDate;
    private DTM effectiveEndDate;
    private IS priceOverrideFlag;
    private FieldNodeList<CWE> billingCategory;
    private ID chargeableFlag;
    private ID activeInactiveFlag;
    private MO cost;
    private IS chargeOnIndicator;

    public PRC() : base("PRC") {}

    public CWE PrimaryKeyValue_PRC_01 {
      // The first two property names carry an extra _PRC before their number. The number still
      // equals the position passed, here idx 1, so callers reach field 1 through
      // PrimaryKeyValue_PRC_01.
      get { return primaryKeyValue = primaryKeyValue ?? new CWE() { idx = 1, parent = Segment }; }
    }

    public FieldNodeList<CWE> FacilityID_PRC_02 {
      get { return facilityID = facilityID ?? new FieldNodeList<CWE>(Segment, 2); }
    }

    public FieldNodeList<CWE> Department_03 {
      get { return department = department ?? new FieldNodeList<CWE>(Segment, 3); }
    }

    public FieldNodeList<IS> ValidPatientClasses_04 {
      get { return validPatientClasses = validPatientClasses ?? new FieldNodeList<IS>(Segment, 4); }
    }

    public FieldNodeList<CP> Price_05 {
      get { return price = price ?? new FieldNodeList<CP>(Segment, 5); }
    }

    public FieldNodeList<ST> Formula_06 {
      get { return formula = formula ?? new FieldNodeList<ST>(Segment, 6); }
    }

    public NM MinimumQuantity_07 {
      get { return minimumQuantity = minimumQuantity ?? new NM() { idx = 7, parent = Segment }; }
    }

    public NM MaximumQuantity_08 {
      get { return maximumQuantity = maximumQuantity ?? new NM() { idx = 8, parent = Segment }; }
    }

    public MO MinimumPrice_09 {
      get { return minimumPrice = minimumPrice ?? new MO() { idx = 9, parent = Segment }; }
    }

    public MO MaximumPrice_10 {
      get { return maximumPrice = maximumPrice ?? new MO() { idx = 10, parent = Segment }; }
    }

    public DTM EffectiveStartDate_11 {
      get { return effectiveStartDate = effectiveStartDate ?? new DTM() { idx = 11, parent = Segment }; }
    }

    public DTM EffectiveEndDate_12 {
      get { return effectiveEndDate = effectiveEndDate ?? new DTM() { idx = 12, parent = Segment }; }
    }

    public IS PriceOverrideFlag_13 {
      get { return priceOverrideFlag = priceOverrideFlag ?? new IS() { idx = 13, parent = Segment }; }
    }

    public FieldNodeList<CWE> BillingCategory_14 {
      // Field 14 is the only repeating field after position 6. Positions 7 through 13 therefore
      // sit as single nodes between the two groups of FieldNodeList properties.
      get { return billingCategory = billingCategory ?? new FieldNodeList<CWE>(Segment, 14); }
    }

    public ID ChargeableFlag_15 {
      get { return chargeableFlag = chargeableFlag ?? new ID() { idx = 15, parent = Segment }; }
    }

    public ID ActiveInactiveFlag_16 {
      get { return activeInactiveFlag = activeInactiveFlag ?? new ID() { idx = 16, parent = Segment }; }
    }

    public MO Cost_17 {
      get { return cost = cost ?? new MO() { idx = 17, parent = Segment }; }
    }

    public IS ChargeOnIndicator_18 {
      // As with every getter here, reading ChargeOnIndicator_18 never returns null. If the cached
      // node is missing, it is created with idx 18 and stored before being returned.
      get { return chargeOnIndicator = chargeOnIndicator ?? new IS() { idx = 18, parent = Segment }; }
    }
  }
}
