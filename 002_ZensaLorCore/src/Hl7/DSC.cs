/*
 * Exposes the two fields of the DSC segment, positions 1 and 2, as lazily built wrappers that take
 * this segment's Segment value and are cached after the first read.
 */
namespace ZensaLor.Core.Hl7
{
	public class DSC : BaseSegment
	{

		public DSC () : base ("DSC")
		{

		}

		#region ContinuationPointer

		private ST fContinuationPointer;
		public ST ContinuationPointer_01
		{
			get
			{
				ST lContinuationPointer = this.fContinuationPointer;
				if (lContinuationPointer == null)
				{
					ST r = new ST();
					// Index 1 for the ST, then Index 2 for the ID below; each is created once and
					// returned unchanged afterwards.
					r.Index = 1;
					r.Segment = this.Segment;
					ST ContinuationPointer = r;
					this.fContinuationPointer = ContinuationPointer;
					lContinuationPointer = ContinuationPointer;
				}
				return lContinuationPointer;
			}
		}

		#endregion

		#region ContinuationStyle

		private ID fContinuationStyle;
		public ID ContinuationStyle_02
		{
			get
			{
				ID lContinuationStyle = this.fContinuationStyle;
				if (lContinuationStyle == null)
				{
					ID r = new ID();
					r.Index = 2;
					r.Segment = this.Segment;
					ID ContinuationStyle = r;
					this.fContinuationStyle = ContinuationStyle;
					lContinuationStyle = ContinuationStyle;
				}
				return lContinuationStyle;
			}
		}

		#endregion

	}

}
