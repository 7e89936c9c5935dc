
/*
 * Exposes the seven PKG segment fields as typed field objects, each created on first access and
 * bound to the segment at its field position.
 */
namespace ZensaLor.Core.Hl7
{
    public class PKG : BaseSegment
    {
        /// <summary>
        /// Hands the segment name "PKG" to the base constructor.
        /// </summary>
        public PKG() : base("PKG")
        {
        }

        private SI _setIdPkg01;
        /// <summary>
        /// The backing field caches the object, so repeated reads return the same instance; Index
        /// is the field's position, here 1.
        /// </summary>
        public SI SetId_PKG_01 => _setIdPkg01 ?? (_setIdPkg01 = new SI { Index = 1, Parent = Segment });
        private CWE _packagingUnits02;
        public CWE PackagingUnits_02 => _packagingUnits02 ?? (_packagingUnits02 = new CWE() { Index = 2, Parent = Segment });
        private CNE _defaultOrderUnitOfMeasureIndicator03;
        public CNE DefaultOrderUnitOfMeasureIndicator_03 => _defaultOrderUnitOfMeasureIndicator03 ?? (_defaultOrderUnitOfMeasureIndicator03 = new CNE() { Index = 3, Parent = Segment });
        private NM _packageQuantity04;
        public NM PackageQuantity_04 => _packageQuantity04 ?? (_packageQuantity04 = new NM() { Index = 4, Parent = Segment });
        private CP _price05;
        /// <summary>
        /// Fields 5 and 6 share the CP type but are separate objects at indexes 5 and 6.
        /// </summary>
        public CP Price_05 => _price05 ?? (_price05 = new CP() { Index = 5, Parent = Segment });
        private CP _futureItemPrice06;
        public CP FutureItemPrice_06 => _futureItemPrice06 ?? (_futureItemPrice06 = new CP() { Index = 6, Parent = Segment });
        private DTM _futureItemPriceEffectiveDate07;
        public DTM FutureItemPriceEffectiveDate_07 => _futureItemPriceEffectiveDate07 ?? (_futureItemPriceEffectiveDate07 = new DTM() { Index = 7, Parent = Segment });

    }
}
