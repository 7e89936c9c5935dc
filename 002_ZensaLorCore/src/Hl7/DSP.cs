/*
 * Exposes the five positioned fields of the DSP segment as read-only properties. Each getter
 * creates its wrapper on first read with the matching Index and the current Segment value, caches
 * it, and returns the cached object on every later read.
 */
namespace ZensaLor.Core.Hl7
{
	public class  DSP : BaseSegment
	{


		public DSP () : base ("DSP")
		{
		}

		#region SetID_DSP

		private SI fSetID_DSP;
		public SI SetID_DSP_01
		{
			get
			{
				SI lSetID_DSP = this.fSetID_DSP;
				if (lSetID_DSP == null)
				{
					SI r = new SI();
					// SI is used at positions 1 and 2; this one gets Index 1 and is cached apart
					// from fDisplayLevel.
					r.Index = 1;
					r.Segment = this.Segment;
					SI SetID_DSP = r;
					this.fSetID_DSP = SetID_DSP;
					lSetID_DSP = SetID_DSP;
				}
				return lSetID_DSP;
			}
		}

		#endregion
		#region DisplayLevel

		private SI fDisplayLevel;
		public SI DisplayLevel_02
		{
			get
			{
				SI lDisplayLevel = this.fDisplayLevel;
				if (lDisplayLevel == null)
				{
					SI r = new SI();
					r.Index = 2;
					r.Segment = this.Segment;
					SI DisplayLevel = r;
					this.fDisplayLevel = DisplayLevel;
					lDisplayLevel = DisplayLevel;
				}
				return lDisplayLevel;
			}
		}

		#endregion
		#region DataLine

		private TX fDataLine;
		public TX DataLine_03
		{
			get
			{
				TX lDataLine = this.fDataLine;
				if (lDataLine == null)
				{
					TX r = new TX();
					// TX appears at positions 3 and 5; the wrapper built here carries Index 3.
					r.Index = 3;
					r.Segment = this.Segment;
					TX DataLine = r;
					this.fDataLine = DataLine;
					lDataLine = DataLine;
				}
				return lDataLine;
			}
		}

		#endregion
		#region LogicalBreakPoint

		private ST fLogicalBreakPoint;
		public ST LogicalBreakPoint_04
		{
			get
			{
				ST lLogicalBreakPoint = this.fLogicalBreakPoint;
				if (lLogicalBreakPoint == null)
				{
					ST r = new ST();
					r.Index = 4;
					r.Segment = this.Segment;
					ST LogicalBreakPoint = r;
					this.fLogicalBreakPoint = LogicalBreakPoint;
					lLogicalBreakPoint = LogicalBreakPoint;
				}
				return lLogicalBreakPoint;
			}
		}

		#endregion
		#region ResultID

		private TX fResultID;
		public TX ResultID_05
		{
			get
			{
				TX lResultID = this.fResultID;
				if (lResultID == null)
				{
					TX r = new TX();
					// Index 5 is the last position; reading ResultID_05 does not create the TX at
					// 3.
					r.Index = 5;
					r.Segment = this.Segment;
					TX ResultID = r;
					this.fResultID = ResultID;
					lResultID = ResultID;
				}
				return lResultID;
			}
		}

		#endregion

	}

}
