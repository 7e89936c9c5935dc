
/*
 * Wraps the seven RQ1 fields in properties that build their typed object on first read and cache
 * it. Each passes the field position as ExpectNext and the inherited Segment as SegmentManager.
 */
namespace ZensaLor.Core.Hl7
{
    public class RQ1 : BaseSegment
    {
        public RQ1() : base("RQ1")
        { }

        /// <summary>
        /// Positions 1, 3 and 5 use ST, 2 and 4 use CWE, and 6 and 7 use ID; only the class
        /// constructed and the ExpectNext number differ, while the construction pattern is
        /// identical.
        /// </summary>
        private ST anticipatedPrice;
        /// <summary>
        /// Anticipated Price.
        /// </summary>
        public ST AnticipatedPrice_01 => anticipatedPrice ?? (anticipatedPrice = new ST { ExpectNext = 1, SegmentManager = Segment });
        private CWE manufacturerIdentifier;
        /// <summary>
        /// Manufacturer Identifier.
        /// </summary>
        public CWE ManufacturerIdentifier_02 => manufacturerIdentifier ?? (manufacturerIdentifier = new CWE { ExpectNext = 2, SegmentManager = Segment });
        private ST manufacturersCatalog;
        /// <summary>
        /// Manufacturer's Catalog.
        /// </summary>
        public ST ManufacturerSCatalog_03 => manufacturersCatalog ?? (manufacturersCatalog = new ST { ExpectNext = 3, SegmentManager = Segment });
        private CWE vendorId;
        /// <summary>
        /// Vendor ID.
        /// </summary>
        public CWE VendorID_04 => vendorId ?? (vendorId = new CWE { ExpectNext = 4, SegmentManager = Segment });
        private ST vendorCatalog;
        /// <summary>
        /// Vendor Catalog.
        /// </summary>
        public ST VendorCatalog_05 => vendorCatalog ?? (vendorCatalog = new ST { ExpectNext = 5, SegmentManager = Segment });
        /// <summary>
        /// Taxable_06 and SubstituteAllowed_07 each keep their own ID instance, so reading one
        /// never creates the other.
        /// </summary>
        private ID taxable;
        /// <summary>
        /// Taxable.
        /// </summary>
        public ID Taxable_06 => taxable ?? (taxable = new ID { ExpectNext = 6, SegmentManager = Segment });
        private ID substituteAllowed;
        /// <summary>
        /// Substitute Allowed.
        /// </summary>
        public ID SubstituteAllowed_07 => substituteAllowed ?? (substituteAllowed = new ID { ExpectNext = 7, SegmentManager = Segment });
    }
}
