/*
 * Exposes the two positions of a segment built with the code "BLC", creating each typed field on
 * first read and caching it, with Index 1 or 2 and the inherited Segment.
 */
namespace ZensaLor.Core.Hl7
{
	public class BLC : BaseSegment
	{
		private CWE bloodProductCode;

		private CQ bloodAmount;

		public BLC() : base("BLC")
		{

		}

		public CWE BloodProductCode_01
		{
			get
			{
				CWE result;
				// The first read builds the CWE for position 1, and every later read returns that
				// cached object.
				if (bloodProductCode == null)
				{
					CWE field;
					(field = new CWE()).Index = 1;
					field.Segment = Segment;
					result = (bloodProductCode = field);
				}
				else
				{
					result = bloodProductCode;
				}
				return result;
			}
		}

		public CQ BloodAmount_02
		{
			get
			{
				CQ result;
				if (bloodAmount == null)
				{
					CQ field;
					(field = new CQ()).Index = 2;
					field.Segment = Segment;
					result = (bloodAmount = field);
				}
				else
				{
					result = bloodAmount;
				}
				return result;
			}
		}
	}
}
