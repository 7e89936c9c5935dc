/*
 * Maps positions 1 through 20 of an INV segment onto lazily created, cached field wrappers built
 * on BaseSegment. The constructor passes the segment ID to the base class. Each getter creates its
 * wrapper once, sets ItemNumber to the field's position and Segment to this.Segment, and returns
 * that cached instance on every later read. Only positions 2 and 15 are list-typed; both build a
 * FieldNodeList<CWE> from the segment and the position instead.
 */
namespace ZensaLor.Core.Hl7
{
public class INV : BaseSegment
{
	/// <summary>
	/// The ID string given to base must match this class, since no other member repeats it.
	/// </summary>
	public INV()
		:
		base ("INV")
	{
	}

		private CWE _SubstanceIdentifierINV01;

        public CWE SubstanceIdentifier_01
		{
            get { return this._SubstanceIdentifierINV01 ?? (this._SubstanceIdentifierINV01 = new CWE { ItemNumber = 1, Segment = this.Segment }); }
		}
		/// <summary>
		/// Position 2 is list-typed, so SubstanceStatus_02 returns a FieldNodeList&lt;CWE&gt;,
		/// whereas positions 1 and 3 around it return single CWE wrappers.
		/// </summary>
		private FieldNodeList<CWE> _SubstanceStatusINV02;

		public FieldNodeList<CWE> SubstanceStatus_02
		{
			get { return this._SubstanceStatusINV02 ?? (this._SubstanceStatusINV02 = new FieldNodeList<CWE>(this.Segment, 2)); }
		}
		private CWE _SubstanceTypeINV03;

        public CWE SubstanceType_03
		{
            get { return this._SubstanceTypeINV03 ?? (this._SubstanceTypeINV03 = new CWE { ItemNumber = 3, Segment = this.Segment }); }
		}
		private CWE _InventoryContainerIdentifierINV04;

        public CWE InventoryContainerIdentifier_04
		{
            get { return this._InventoryContainerIdentifierINV04 ?? (this._InventoryContainerIdentifierINV04 = new CWE { ItemNumber = 4, Segment = this.Segment }); }
		}
		private CWE _ContainerCarrierIdentifierINV05;

        public CWE ContainerCarrierIdentifier_05
		{
            get { return this._ContainerCarrierIdentifierINV05 ?? (this._ContainerCarrierIdentifierINV05 = new CWE { ItemNumber = 5, Segment = this.Segment }); }
		}
		private CWE _PositionOnCarrierINV06;

        public CWE PositionOnCarrier_06
		{
            get { return this._PositionOnCarrierINV06 ?? (this._PositionOnCarrierINV06 = new CWE { ItemNumber = 6, Segment = this.Segment }); }
		}
		private NM _InitialQuantityINV07;

        /// <summary>
        /// Positions 7 through 10 all use NM; the ItemNumber in each initializer is the only thing
        /// that separates them, so it must stay equal to the property's suffix.
        /// </summary>
        public NM InitialQuantity_07
		{
            get { return this._InitialQuantityINV07 ?? (this._InitialQuantityINV07 = new NM { ItemNumber = 7, Segment = this.Segment }); }
		}
		private NM _CurrentQuantityINV08;

        public NM CurrentQuantity_08
		{
            get { return this._CurrentQuantityINV08 ?? (this._CurrentQuantityINV08 = new NM { ItemNumber = 8, Segment = this.Segment }); }
		}
		private NM _AvailableQuantityINV09;

        public NM AvailableQuantity_09
		{
            get { return this._AvailableQuantityINV09 ?? (this._AvailableQuantityINV09 = new NM { ItemNumber = 9, Segment = this.Segment }); }
		}
		private NM _ConsumptionQuantityINV10;

        public NM ConsumptionQuantity_10
		{
            get { return this._ConsumptionQuantityINV10 ?? (this._ConsumptionQuantityINV10 = new NM { ItemNumber = 10, Segment = this.Segment }); }
		}
		private CWE _QuantityUnitsINV11;

        public CWE QuantityUnits_11
		{
            get { return this._QuantityUnitsINV11 ?? (this._QuantityUnitsINV11 = new CWE { ItemNumber = 11, Segment = this.Segment }); }
		}
		private DTM _ExpirationDateTimeINV12;

        public DTM ExpirationDateTime_12
		{
            // Reading ExpirationDateTime_12 creates a DTM with ItemNumber 12 on the first call and
            // returns that same object afterwards.
            get { return this._ExpirationDateTimeINV12 ?? (this._ExpirationDateTimeINV12 = new DTM { ItemNumber = 12, Segment = this.Segment }); }
		}
		private DTM _FirstUsedDateTimeINV13;

        public DTM FirstUsedDateTime_13
		{
            get { return this._FirstUsedDateTimeINV13 ?? (this._FirstUsedDateTimeINV13 = new DTM { ItemNumber = 13, Segment = this.Segment }); }
		}
		private TQ _OnBoardStabilityDurationINV14;

        public TQ OnBoardStabilityDuration_14
		{
            // Position 14 is the only TQ in the class.
            get { return this._OnBoardStabilityDurationINV14 ?? (this._OnBoardStabilityDurationINV14 = new TQ { ItemNumber = 14, Segment = this.Segment }); }
		}
		private FieldNodeList<CWE> _TestFluidIdentifierINV15;

		public FieldNodeList<CWE> TestFluidIdentifier_15
		{
			// The second constructor argument, 15, is the position; it plays the role ItemNumber
			// has in the single-field getters.
			get { return this._TestFluidIdentifierINV15 ?? (this._TestFluidIdentifierINV15 = new FieldNodeList<CWE>(this.Segment, 15)); }
		}
		private ST _ManufacturerLotNumberINV16;

        public ST ManufacturerLotNumber_16
		{
            get { return this._ManufacturerLotNumberINV16 ?? (this._ManufacturerLotNumberINV16 = new ST { ItemNumber = 16, Segment = this.Segment }); }
		}
		private CWE _ManufacturerIdentifierINV17;

        public CWE ManufacturerIdentifier_17
		{
            get { return this._ManufacturerIdentifierINV17 ?? (this._ManufacturerIdentifierINV17 = new CWE { ItemNumber = 17, Segment = this.Segment }); }
		}
		private CWE _SupplierIdentifierINV18;

        public CWE SupplierIdentifier_18
		{
            get { return this._SupplierIdentifierINV18 ?? (this._SupplierIdentifierINV18 = new CWE { ItemNumber = 18, Segment = this.Segment }); }
		}
		private CQ _OnBoardStabilityTimeINV19;

        public CQ OnBoardStabilityTime_19
		{
            // Positions 19 and 20 are both CQ wrappers, kept apart only by their ItemNumber
            // values.
            get { return this._OnBoardStabilityTimeINV19 ?? (this._OnBoardStabilityTimeINV19 = new CQ { ItemNumber = 19, Segment = this.Segment }); }
		}
		private CQ _TargetValueINV20;

        public CQ TargetValue_20
		{
            // Position 20 is the last accessor defined for INV.
            get { return this._TargetValueINV20 ?? (this._TargetValueINV20 = new CQ { ItemNumber = 20, Segment = this.Segment }); }
		}
	}
}
