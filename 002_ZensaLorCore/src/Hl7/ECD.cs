/*
 * Exposes five ECD fields: positions 1 to 4 as single wrappers and position 5 as a FieldNodeList
 * of TX. Single wrappers get Index and Segment set by property assignment on first read, while the
 * list receives the Segment value and position 5 through its constructor. In both cases the object
 * is cached in a backing field and returned again on later reads.
 */
namespace ZensaLor.Core.Hl7
{
	public class ECD : BaseSegment
	{

		public ECD () : base ("ECD")
		{

		}

		#region ReferenceCommandNumber

		private NM fReferenceCommandNumber;
		public NM ReferenceCommandNumber_01
		{
			get
			{
				NM lReferenceCommandNumber = this.fReferenceCommandNumber;
				if (lReferenceCommandNumber == null)
				{
					NM r = new NM();
					r.Index = 1;
					r.Segment = this.Segment;
					NM ReferenceCommandNumber = r;
					this.fReferenceCommandNumber = ReferenceCommandNumber;
					lReferenceCommandNumber = ReferenceCommandNumber;
				}
				return lReferenceCommandNumber;
			}
		}

		#endregion

		#region RemoteControlCommand

		private CWE fRemoteControlCommand;
		public CWE RemoteControlCommand_02
		{
			get
			{
				CWE lRemoteControlCommand = this.fRemoteControlCommand;
				if (lRemoteControlCommand == null)
				{
					CWE r = new CWE();
					r.Index = 2;
					r.Segment = this.Segment;
					CWE RemoteControlCommand = r;
					this.fRemoteControlCommand = RemoteControlCommand;
					lRemoteControlCommand = RemoteControlCommand;
				}
				return lRemoteControlCommand;
			}
		}

		#endregion

		#region ResponseRequired

		private ID fResponseRequired;
		public ID ResponseRequired_03
		{
			get
			{
				ID lResponseRequired = this.fResponseRequired;
				if (lResponseRequired == null)
				{
					ID r = new ID();
					r.Index = 3;
					r.Segment = this.Segment;
					ID ResponseRequired = r;
					this.fResponseRequired = ResponseRequired;
					lResponseRequired = ResponseRequired;
				}
				return lResponseRequired;
			}
		}

		#endregion

		#region RequestedCompletionTime

		private TQ fRequestedCompletionTime;
		public TQ RequestedCompletionTime_04
		{
			get
			{
				TQ lRequestedCompletionTime = this.fRequestedCompletionTime;
				if (lRequestedCompletionTime == null)
				{
					TQ r = new TQ();
					// TQ is used only here; the wrapper is created with Index 4 and the current
					// Segment value.
					r.Index = 4;
					r.Segment = this.Segment;
					TQ RequestedCompletionTime = r;
					this.fRequestedCompletionTime = RequestedCompletionTime;
					lRequestedCompletionTime = RequestedCompletionTime;
				}
				return lRequestedCompletionTime;
			}
		}

		#endregion

		#region Parameters

		private FieldNodeList<TX> fParameters;
		public FieldNodeList<TX> Parameters_05
		{
			get
			{
				FieldNodeList<TX> lParameters = this.fParameters;
				if (lParameters == null)
				{
					FieldNodeList<TX> r;
					// The chained assignment stores the new list in fParameters and in r in one
					// step; the Segment value and 5 pass through the constructor instead of
					// through Index and Segment setters.
					this.fParameters = r = new FieldNodeList<TX>(this.Segment, 5);
					lParameters = r;
				}
				return lParameters;
			}
		}

		#endregion

	}

}
