/*
 * Models a segment tagged "GP2" whose fourteen fields are exposed as properties that are created
 * lazily. Each getter builds its field object on first read, sets its FieldNumber and
 * ParentSegment, and caches it in the matching private field, so every later read returns that
 * same instance. Fields 6 and 8 are repeating and are held as FieldNodeList<IS> built from Segment
 * and the field number. A field never read stays null in its backing field.
 */
namespace ZensaLor.Core.Hl7
{
	public class GP2 : BaseSegment
	{
		private IS revenueCode;

		private NM numberOfServiceUnits;

		private CP charge;

		private IS reimbursementActionCode;

		private IS denialOrRejectionCode;

		private FieldNodeList<IS> oceEditCode;

		private CWE ambulatoryPaymentClassificationCode;

		private FieldNodeList<IS> modifierEditCode;

		private IS paymentAdjustmentCode;

		private IS packagingStatusCode;

		private CP expectedCmsPaymentAmount;

		private IS reimbursementTypeCode;

		private CP coPayAmount;

		private NM payRatePerServiceUnit;

		/// <summary>
		/// Passes the tag "GP2" to BaseSegment. No field objects are built here; each one waits for
		/// its getter.
		/// </summary>
		public GP2() : 
				base("GP2")
		{
		}

		public IS RevenueCode_01
		{
			get
			{
				// The null check makes creation happen once. A value set on the returned IS stays
				// on the cached instance, and the next read of RevenueCode_01 returns that
				// instance with the value still set.
				if (revenueCode == null)
				{
					var field = new IS();
					// FieldNumber matches the numeric suffix of the property name. The getters use
					// 1 through 14 in order, with no gaps or repeats.
					field.FieldNumber = 1;
					// ParentSegment takes whatever Segment holds at the moment of first access,
					// not at construction.
					field.ParentSegment = Segment;
					revenueCode = field;
				}

				return revenueCode;
			}
		}

		public NM NumberOfServiceUnits_02
		{
			get
			{
				if (numberOfServiceUnits == null)
				{
					var field = new NM();
					field.FieldNumber = 2;
					field.ParentSegment = Segment;
					numberOfServiceUnits = field;
				}

				return numberOfServiceUnits;
			}
		}

		public CP Charge_03
		{
			get
			{
				if (charge == null)
				{
					var field = new CP();
					field.FieldNumber = 3;
					field.ParentSegment = Segment;
					charge = field;
				}

				return charge;
			}
		}

		public IS ReimbursementActionCode_04
		{
			get
			{
				if (reimbursementActionCode == null)
				{
					var field = new IS();
					field.FieldNumber = 4;
					field.ParentSegment = Segment;
					reimbursementActionCode = field;
				}

				return reimbursementActionCode;
			}
		}

		public IS DenialOrRejectionCode_05
		{
			get
			{
				if (denialOrRejectionCode == null)
				{
					var field = new IS();
					field.FieldNumber = 5;
					field.ParentSegment = Segment;
					denialOrRejectionCode = field;
				}

				return denialOrRejectionCode;
			}
		}

		public FieldNodeList<IS> OCEEditCode_06
		{
			get
			{
				if (oceEditCode == null)
				{
					// A repeating field takes Segment and its number through the list constructor
					// instead of single-field assignments.
					oceEditCode = new FieldNodeList<IS>(Segment, 6);
				}

				return oceEditCode;
			}
		}

		public CWE AmbulatoryPaymentClassificationCode_07
		{
			get
			{
				if (ambulatoryPaymentClassificationCode == null)
				{
					// Field 7 is the only field typed CWE.
					var field = new CWE();
					field.FieldNumber = 7;
					field.ParentSegment = Segment;
					ambulatoryPaymentClassificationCode = field;
				}

				return ambulatoryPaymentClassificationCode;
			}
		}

		public FieldNodeList<IS> ModifierEditCode_08
		{
			get
			{
				if (modifierEditCode == null)
				{
					// Field 8 repeats like field 6 and is set up the same way.
					modifierEditCode = new FieldNodeList<IS>(Segment, 8);
				}

				return modifierEditCode;
			}
		}

		public IS PaymentAdjustmentCode_09
		{
			get
			{
				if (paymentAdjustmentCode == null)
				{
					var field = new IS();
					field.FieldNumber = 9;
					field.ParentSegment = Segment;
					paymentAdjustmentCode = field;
				}

				return paymentAdjustmentCode;
			}
		}

		public IS PackagingStatusCode_10
		{
			get
			{
				if (packagingStatusCode == null)
				{
					var field = new IS();
					field.FieldNumber = 10;
					field.ParentSegment = Segment;
					packagingStatusCode = field;
				}

				return packagingStatusCode;
			}
		}

		public CP ExpectedCMSPaymentAmount_11
		{
			get
			{
				if (expectedCmsPaymentAmount == null)
				{
					// Amounts use CP for fields 3, 11 and 13, while counts and rates use NM for
					// fields 2 and 14.
					var field = new CP();
					field.FieldNumber = 11;
					field.ParentSegment = Segment;
					expectedCmsPaymentAmount = field;
				}

				return expectedCmsPaymentAmount;
			}
		}

		public IS ReimbursementTypeCode_12
		{
			get
			{
				if (reimbursementTypeCode == null)
				{
					var field = new IS();
					field.FieldNumber = 12;
					field.ParentSegment = Segment;
					reimbursementTypeCode = field;
				}

				return reimbursementTypeCode;
			}
		}

		public CP Co_PayAmount_13
		{
			get
			{
				if (coPayAmount == null)
				{
					var field = new CP();
					field.FieldNumber = 13;
					field.ParentSegment = Segment;
					coPayAmount = field;
				}

				return coPayAmount;
			}
		}

		public NM PayRatePerServiceUnit_14
		{
			get
			{
				if (payRatePerServiceUnit == null)
				{
					var field = new NM();
					// Field 14 is the highest number in this segment.
					field.FieldNumber = 14;
					field.ParentSegment = Segment;
					payRatePerServiceUnit = field;
				}

				return payRatePerServiceUnit;
			}
		}
	}
}
