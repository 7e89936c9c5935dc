namespace ZensaLor.Core.Hl7
{
	public class BLG : BaseSegment
	{
		private CCD whenToCharge;

		private ID chargeType;

		private CX accountId;

		private CWE chargeTypeReason;

		public BLG() : base("BLG")
		{

		}

		public CCD WhenToCharge_01
		{
			get
			{
				CCD result;
				if (whenToCharge == null)
				{
					CCD field;
					(field = new CCD()).gdc = 1;
					field.gde = Segment;
					result = (whenToCharge = field);
				}
				else
				{
					result = whenToCharge;
				}
				return result;
			}
		}

		public ID ChargeType_02
		{
			get
			{
				ID result;
				if (chargeType == null)
				{
					ID field;
					(field = new ID()).gdc = 2;
					field.gde = Segment;
					result = (chargeType = field);
				}
				else
				{
					result = chargeType;
				}
				return result;
			}
		}

		public CX AccountID_03
		{
			get
			{
				CX result;
				if (accountId == null)
				{
					CX field;
					(field = new CX()).gdc = 3;
					field.gde = Segment;
					result = (accountId = field);
				}
				else
				{
					result = accountId;
				}
				return result;
			}
		}

		public CWE ChargeTypeReason_04
		{
			get
			{
				CWE result;
				if (chargeTypeReason == null)
				{
					CWE field;
					(field = new CWE()).gdc = 4;
					field.gde = Segment;
					result = (chargeTypeReason = field);
				}
				else
				{
					result = chargeTypeReason;
				}
				return result;
			}
		}
	}
}
