/*
 * Exposes three positions of a segment built with the code "BTS". Positions 1 and 2 are single ST
 * values created on first read with their Index and the inherited Segment. Position 3 is a
 * FieldNodeList of NM that is built with Segment and the number 3. All three are cached after the
 * first read.
 */
namespace ZensaLor.Core.Hl7
{
	public class BTS : BaseSegment
	{
		private ST batchMessageCount;

		private ST batchComment;

		private FieldNodeList<NM> batchTotals;

		public BTS() : base("BTS")
		{

		}

		/// <summary>
		/// Position 1 is typed as ST, not NM, so any value read through it comes back in the ST
		/// form.
		/// </summary>
		public ST BatchMessageCount_01
		{
			get
			{
				ST result;
				if (batchMessageCount == null)
				{
					ST field;
					(field = new ST()).Index = 1;
					field.Segment = Segment;
					result = (batchMessageCount = field);
				}
				else
				{
					result = batchMessageCount;
				}
				return result;
			}
		}

		public ST BatchComment_02
		{
			get
			{
				ST result;
				if (batchComment == null)
				{
					ST field;
					(field = new ST()).Index = 2;
					field.Segment = Segment;
					result = (batchComment = field);
				}
				else
				{
					result = batchComment;
				}
				return result;
			}
		}

		public FieldNodeList<NM> BatchTotals_03
		{
			get
			{
				FieldNodeList<NM> result;
				// The list is created only once; later reads return the same FieldNodeList, so the
				// Segment captured at creation is kept.
				if (batchTotals == null)
				{
					FieldNodeList<NM> fieldNodeList;
					batchTotals = (fieldNodeList = new FieldNodeList<NM>(Segment, 3));
					result = fieldNodeList;
				}
				else
				{
					result = batchTotals;
				}
				return result;
			}
		}
	}
}
