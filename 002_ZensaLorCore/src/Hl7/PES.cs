/*
 * Exposes the thirteen fields of an HL7 PES segment as properties that build their accessor on
 * first read and cache it in a private field. The constructor passes "PES" to the base class, and
 * every accessor is then bound to this.Segment. List-typed fields get a FieldNodeList built from
 * the segment and the field number. Single fields get one object of type EI, NM, FT, DTM or ID,
 * with Index and Parent set in an initializer. Getters are independent and can be read in any
 * order.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>Provides access to: 
	///   <list type="table">
	///     <listheader><term>Field</term><description>Description</description></listheader>
	///     <item><term>PES-1</term><description>Sender Organization Name</description></item>
	///     <item><term>PES-2</term><description>Sender Individual Name</description></item>
	///     <item><term>PES-3</term><description>Sender Address</description></item>
	///     <item><term>PES-4</term><description>Sender Telephone</description></item>
	///     <item><term>PES-5</term><description>Sender Event Identifier</description></item>
	///     <item><term>PES-6</term><description>Sender Sequence Number</description></item>
	///     <item><term>PES-7</term><description>Sender Event Description</description></item>
	///     <item><term>PES-8</term><description>Sender Comment</description></item>
	///     <item><term>PES-9</term><description>Sender Aware Date/Time</description></item>
	///     <item><term>PES-10</term><description>Event Report Date</description></item>
	///     <item><term>PES-11</term><description>Event Report Timing Type</description></item>
	///     <item><term>PES-12</term><description>Event Report Source </description></item>
	///     <item><term>PES-13</term><description>Event Reported To</description></item>
	///   </list>
	/// </summary>
	public class PES : BaseSegment
	{
		/// <summary>Constructs the PES access property object
		/// </summary>
		public PES() : base(@"PES") { }

		/// <summary>
		/// Stays null until SenderOrganizationName_01 is read, then keeps the same list for the
		/// object's lifetime.
		/// </summary>
		private FieldNodeList<global::ZensaLor.Core.Hl7.XON> _senderOrganizationName_01;
		/// <summary>PES-1: Sender Organization Name</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XON> SenderOrganizationName_01
		{
			get
			{
				// The first call builds an XON list over field 1. Later calls find it cached and
				// return it.
				return _senderOrganizationName_01 ?? (_senderOrganizationName_01 = new FieldNodeList<global::ZensaLor.Core.Hl7.XON>(this.Segment, 1));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.XCN> _senderIndividualName_02;
		/// <summary>PES-2: Sender Individual Name</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XCN> SenderIndividualName_02
		{
			get
			{
				// Individual name is an XCN list at position 2.
				return _senderIndividualName_02 ?? (_senderIndividualName_02 = new FieldNodeList<global::ZensaLor.Core.Hl7.XCN>(this.Segment, 2));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.XAD> _senderAddress_03;
		/// <summary>PES-3: Sender Address</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XAD> SenderAddress_03
		{
			get
			{
				// Position 3 carries the sender address list.
				return _senderAddress_03 ?? (_senderAddress_03 = new FieldNodeList<global::ZensaLor.Core.Hl7.XAD>(this.Segment, 3));
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.XTN> _senderTelephone_04;
		/// <summary>PES-4: Sender Telephone</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.XTN> SenderTelephone_04
		{
			get
			{
				// Telephone is an XTN list bound to field 4, the last of four leading list fields.
				return _senderTelephone_04 ?? (_senderTelephone_04 = new FieldNodeList<global::ZensaLor.Core.Hl7.XTN>(this.Segment, 4));
			}
		}

		private global::ZensaLor.Core.Hl7.EI _senderEventIdentifier_05;
		/// <summary>PES-5: Sender Event Identifier</summary>
		public global::ZensaLor.Core.Hl7.EI SenderEventIdentifier_05
		{
			get
			{
				// First single-value field, an EI with Index 5 and Parent taken from this.Segment
				// at first read.
				return _senderEventIdentifier_05 ?? (_senderEventIdentifier_05 = new global::ZensaLor.Core.Hl7.EI{ Index = 5, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.NM _senderSequenceNumber_06;
		/// <summary>PES-6: Sender Sequence Number</summary>
		public global::ZensaLor.Core.Hl7.NM SenderSequenceNumber_06
		{
			get
			{
				// NM at Index 6. The cached instance keeps the Parent captured when it was
				// created.
				return _senderSequenceNumber_06 ?? (_senderSequenceNumber_06 = new global::ZensaLor.Core.Hl7.NM{ Index = 6, Parent = this.Segment});
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.FT> _senderEventDescription_07;
		/// <summary>PES-7: Sender Event Description</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.FT> SenderEventDescription_07
		{
			get
			{
				// Description at 7 is an FT list, while the comment at 8 is a single FT.
				return _senderEventDescription_07 ?? (_senderEventDescription_07 = new FieldNodeList<global::ZensaLor.Core.Hl7.FT>(this.Segment, 7));
			}
		}

		private global::ZensaLor.Core.Hl7.FT _senderComment_08;
		/// <summary>PES-8: Sender Comment</summary>
		public global::ZensaLor.Core.Hl7.FT SenderComment_08
		{
			get
			{
				// Single FT bound to position 8, cached separately from the FT list at field 7.
				return _senderComment_08 ?? (_senderComment_08 = new global::ZensaLor.Core.Hl7.FT{ Index = 8, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _senderAwareDateTime_09;
		/// <summary>PES-9: Sender Aware Date/Time</summary>
		public global::ZensaLor.Core.Hl7.DTM SenderAwareDateTime_09
		{
			get
			{
				// Index 9 binds this DTM to the sender aware time.
				return _senderAwareDateTime_09 ?? (_senderAwareDateTime_09 = new global::ZensaLor.Core.Hl7.DTM{ Index = 9, Parent = this.Segment});
			}
		}

		private global::ZensaLor.Core.Hl7.DTM _eventReportDate_10;
		/// <summary>PES-10: Event Report Date</summary>
		public global::ZensaLor.Core.Hl7.DTM EventReportDate_10
		{
			get
			{
				// Second DTM, at position 10, with its own cached object.
				return _eventReportDate_10 ?? (_eventReportDate_10 = new global::ZensaLor.Core.Hl7.DTM{ Index = 10, Parent = this.Segment});
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.ID> _eventReportTimingType_11;
		/// <summary>PES-11: Event Report Timing Type</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.ID> EventReportTimingType_11
		{
			get
			{
				// Timing type at 11 is an ID list, while field 12 is a single ID.
				return _eventReportTimingType_11 ?? (_eventReportTimingType_11 = new FieldNodeList<global::ZensaLor.Core.Hl7.ID>(this.Segment, 11));
			}
		}

		private global::ZensaLor.Core.Hl7.ID _eventReportSource_12;
		/// <summary>PES-12: Event Report Source </summary>
		public global::ZensaLor.Core.Hl7.ID EventReportSource_12
		{
			get
			{
				// Index 12 must stay in step with the PES-12 entry in the summary table.
				return _eventReportSource_12 ?? (_eventReportSource_12 = new global::ZensaLor.Core.Hl7.ID{ Index = 12, Parent = this.Segment});
			}
		}

		private FieldNodeList<global::ZensaLor.Core.Hl7.ID> _eventReportedTo_13;
		/// <summary>PES-13: Event Reported To</summary>
		public FieldNodeList<global::ZensaLor.Core.Hl7.ID> EventReportedTo_13
		{
			get
			{
				// Last accessor, an ID list bound to field 13 through the list constructor.
				return _eventReportedTo_13 ?? (_eventReportedTo_13 = new FieldNodeList<global::ZensaLor.Core.Hl7.ID>(this.Segment, 13));
			}
		}

	}
}
