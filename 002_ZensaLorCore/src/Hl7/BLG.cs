/*
 * Wraps a segment built with the code "BLG" and exposes four positions. Each position is created
 * on first access with its 1-based Index and the inherited Segment, then cached for reuse.
 */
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
					(field = new CCD()).Index = 1;
					field.Segment = Segment;
					result = (whenToCharge = field);
				}
				else
				{
					result = whenToCharge;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 2 is typed as ID and is cached by the same null check as the other positions.
		/// </summary>
		public ID ChargeType_02
		{
			get
			{
				ID result;
				// Until this first read happens, chargeType stays null and no ID object exists for
				// position 2.
				if (chargeType == null)
				{
					ID field;
					(field = new ID()).Index = 2;
					field.Segment = Segment;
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
					(field = new CX()).Index = 3;
					field.Segment = Segment;
					result = (accountId = field);
				}
				else
				{
					result = accountId;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 4 is the last one exposed, so the class covers positions 1 through 4 with no
		/// gaps.
		/// </summary>
		public CWE ChargeTypeReason_04
		{
			get
			{
				CWE result;
				if (chargeTypeReason == null)
				{
					CWE field;
					(field = new CWE()).Index = 4;
					field.Segment = Segment;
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
