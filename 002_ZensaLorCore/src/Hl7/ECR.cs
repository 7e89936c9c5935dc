/*
 * Exposes three ECR fields: a CWE at position 1 and a DTM at position 2 as single wrappers, and
 * position 3 as a FieldNodeList of TX, each built on first read and cached.
 */
namespace ZensaLor.Core.Hl7
{
	public class ECR : BaseSegment
	{

		public ECR () : base ("ECR")
		{

		}

		#region CommandResponse

		private CWE fCommandResponse;
		public CWE CommandResponse_01
		{
			get
			{
				CWE lCommandResponse = this.fCommandResponse;
				if (lCommandResponse == null)
				{
					CWE r = new CWE();
					// Index 1 is set before Segment; both stay fixed once the CWE is cached.
					r.Index = 1;
					r.Segment = this.Segment;
					CWE CommandResponse = r;
					this.fCommandResponse = CommandResponse;
					lCommandResponse = CommandResponse;
				}
				return lCommandResponse;
			}
		}

		#endregion

		#region DateTimeCompleted

		private DTM fDateTimeCompleted;
		public DTM DateTimeCompleted_02
		{
			get
			{
				DTM lDateTimeCompleted = this.fDateTimeCompleted;
				if (lDateTimeCompleted == null)
				{
					DTM r = new DTM();
					r.Index = 2;
					r.Segment = this.Segment;
					DTM DateTimeCompleted = r;
					this.fDateTimeCompleted = DateTimeCompleted;
					lDateTimeCompleted = DateTimeCompleted;
				}
				return lDateTimeCompleted;
			}
		}

		#endregion

		#region CommandResponseParameters

		private FieldNodeList<TX> fCommandResponseParameters;
		public FieldNodeList<TX> CommandResponseParameters_03
		{
			get
			{
				FieldNodeList<TX> lCommandResponseParameters = this.fCommandResponseParameters;
				if (lCommandResponseParameters == null)
				{
					FieldNodeList<TX> r;
					// The list is built with this.Segment and 3 and stored in both the backing
					// field and r; a later read returns the same list.
					this.fCommandResponseParameters = r = new FieldNodeList<TX>(this.Segment, 3);
					lCommandResponseParameters = r;
				}
				return lCommandResponseParameters;
			}
		}

		#endregion

	}

}
