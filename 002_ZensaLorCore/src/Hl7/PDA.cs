namespace ZensaLor.Core.Hl7
{
	/// <summary>Provides access to: 
	///   <list type="table">
	///     <listheader><term>Field</term><description>Description</description></listheader>
	///     <item><term>PDA-1</term><description>Death Cause Code</description></item>
	///     <item><term>PDA-2</term><description>Death Location</description></item>
	///     <item><term>PDA-3</term><description>Death Certified Indicator</description></item>
	///     <item><term>PDA-4</term><description>Death Certificate Signed Date/Time</description></item>
	///     <item><term>PDA-5</term><description>Death Certified By</description></item>
	///     <item><term>PDA-6</term><description>Autopsy Indicator</description></item>
	///     <item><term>PDA-7</term><description>Autopsy Start and End Date/Time</description></item>
	///     <item><term>PDA-8</term><description>Autopsy Performed By</description></item>
	///     <item><term>PDA-9</term><description>Coroner Indicator</description></item>
	///   </list>
	/// </summary>
	public class PDA : BaseSegment
	{
		/// <summary>Constructs the PDA access property object
		/// </summary>
		public PDA() : base(@"PDA") { }

		private FieldNodeList<global::ZensaLor.Core.Hl7.CWE> _deathCauseCode_01;
		/// <summary>PDA-1: Death Cause Code</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.CWE> DeathCauseCode_01
		{
			get
			{
				return _deathCauseCode_01 ?? (_deathCauseCode_01 = new FieldNodeList<global::ZensaLor.Core.Hl7.CWE>(this.Segment, 1));
			}
		}

		private global::ZensaLor.Core.Hl7.PL _deathLocation_02;
		/// <summary>PDA-2: Death Location</summary>
		public global::ZensaLor.Core.Hl7.PL DeathLocation_02
		{
			get
			{
				return _deathLocation_02 ?? (_deathLocation_02 = new global::ZensaLor.Core.Hl7.PL{ Index = 2, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _deathCertifiedIndicator_03;
		/// <summary>PDA-3: Death Certified Indicator</summary>
		public global::ZensaLor.Core.Hl7.ID DeathCertifiedIndicator_03
		{
			get
			{
				return _deathCertifiedIndicator_03 ?? (_deathCertifiedIndicator_03 = new global::ZensaLor.Core.Hl7.ID{ Index = 3, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _deathCertificateSignedDateTime_04;
		/// <summary>PDA-4: Death Certificate Signed Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM DeathCertificateSignedDateTime_04
		{
			get
			{
				return _deathCertificateSignedDateTime_04 ?? (_deathCertificateSignedDateTime_04 = new global::ZensaLor.Core.Hl7.DTM{ Index = 4, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.XCN _deathCertifiedBy_05;
		/// <summary>PDA-5: Death Certified By</summary>
		public global::ZensaLor.Core.Hl7.XCN DeathCertifiedBy_05
		{
			get
			{
				return _deathCertifiedBy_05 ?? (_deathCertifiedBy_05 = new global::ZensaLor.Core.Hl7.XCN{ Index = 5, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _autopsyIndicator_06;
		/// <summary>PDA-6: Autopsy Indicator</summary>
		public global::ZensaLor.Core.Hl7.ID AutopsyIndicator_06
		{
			get
			{
				return _autopsyIndicator_06 ?? (_autopsyIndicator_06 = new global::ZensaLor.Core.Hl7.ID{ Index = 6, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DR _autopsyStartAndEndDateTime_07;
		/// <summary>PDA-7: Autopsy Start and End Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DR AutopsyStartAndEndDateTime_07
		{
			get
			{
				return _autopsyStartAndEndDateTime_07 ?? (_autopsyStartAndEndDateTime_07 = new global::ZensaLor.Core.Hl7.DR{ Index = 7, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.XCN _autopsyPerformedBy_08;
		/// <summary>PDA-8: Autopsy Performed By</summary>
		public global::ZensaLor.Core.Hl7.XCN AutopsyPerformedBy_08
		{
			get
			{
				return _autopsyPerformedBy_08 ?? (_autopsyPerformedBy_08 = new global::ZensaLor.Core.Hl7.XCN{ Index = 8, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.ID _coronerIndicator_09;
		/// <summary>PDA-9: Coroner Indicator</summary>
		public global::ZensaLor.Core.Hl7.ID CoronerIndicator_09
		{
			get
			{
				return _coronerIndicator_09 ?? (_coronerIndicator_09 = new global::ZensaLor.Core.Hl7.ID{ Index = 9, Parent = this.Segment});
			}
		}

	}
}
