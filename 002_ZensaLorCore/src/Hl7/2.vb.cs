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
				if (bloodProductCode == null)
				{
					CWE field;
					(field = new CWE()).gdc = 1;
					field.gde = Segment;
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
					(field = new CQ()).gdc = 2;
					field.gde = Segment;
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
