/*
 * Exposes five EQP fields as read-only properties whose wrappers are built on first read, given
 * the matching Index and the current Segment value, and cached for every later read.
 */
namespace ZensaLor.Core.Hl7
{
	public class EQP : BaseSegment
	{

		public EQP () : base ("EQP")
		{

		}

		#region EventType

		private CWE fEventType;
		public CWE EventType_01
		{
			get
			{
				CWE lEventType = this.fEventType;
				if (lEventType == null)
				{
					CWE r = new CWE();
					r.Index = 1;
					r.Segment = this.Segment;
					CWE EventType = r;
					this.fEventType = EventType;
					lEventType = EventType;
				}
				return lEventType;
			}
		}

		#endregion

		#region FileName

		private ST fFileName;
		public ST FileName_02
		{
			get
			{
				ST lFileName = this.fFileName;
				if (lFileName == null)
				{
					ST r = new ST();
					// ST with Index 2; it is only created when FileName_02 is read.
					r.Index = 2;
					r.Segment = this.Segment;
					ST FileName = r;
					this.fFileName = FileName;
					lFileName = FileName;
				}
				return lFileName;
			}
		}

		#endregion

		#region StartDateTime

		private DTM fStartDateTime;
		public DTM StartDateTime_03
		{
			get
			{
				DTM lStartDateTime = this.fStartDateTime;
				if (lStartDateTime == null)
				{
					DTM r = new DTM();
					// DTM is used at positions 3 and 4; this wrapper gets Index 3, and reading it
					// leaves fEndDateTime null.
					r.Index = 3;
					r.Segment = this.Segment;
					DTM StartDateTime = r;
					this.fStartDateTime = StartDateTime;
					lStartDateTime = StartDateTime;
				}
				return lStartDateTime;
			}
		}

		#endregion

		#region EndDateTime

		private DTM fEndDateTime;
		public DTM EndDateTime_04
		{
			get
			{
				DTM lEndDateTime = this.fEndDateTime;
				if (lEndDateTime == null)
				{
					DTM r = new DTM();
					// Index 4 separates this DTM from the one at position 3; both copy the same
					// Segment value if created while it is unchanged.
					r.Index = 4;
					r.Segment = this.Segment;
					DTM EndDateTime = r;
					this.fEndDateTime = EndDateTime;
					lEndDateTime = EndDateTime;
				}
				return lEndDateTime;
			}
		}

		#endregion

		#region TransactionData

		private FT fTransactionData;
		public FT TransactionData_05
		{
			get
			{
				FT lTransactionData = this.fTransactionData;
				if (lTransactionData == null)
				{
					FT r = new FT();
					// FT with Index 5, the last field this class exposes.
					r.Index = 5;
					r.Segment = this.Segment;
					FT TransactionData = r;
					this.fTransactionData = TransactionData;
					lTransactionData = TransactionData;
				}
				return lTransactionData;
			}
		}

		#endregion

	}

}
