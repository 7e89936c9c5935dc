namespace ZensaLor.Core.Hl7
{
	public class BHS : BaseSegment
	{
		private ST batchFieldSeparator;

		private ST batchEncodingCharacters;

		private HD batchSendingApplication;

		private HD batchSendingFacility;

		private HD batchReceivingApplication;

		private HD batchReceivingFacility;

		private DTM batchCreationDateTime;

		private ST batchSecurity;

		private ST batchNameIdType;

		private ST batchComment;

		private ST batchControlId;

		private ST referenceBatchControlId;

		private HD batchSendingNetworkAddress;

		private HD batchReceivingNetworkAddress;

		public BHS() : base("BHS")
		{

		}

		public ST BatchFieldSeparator_01
		{
			get
			{
				ST result;
				if (batchFieldSeparator == null)
				{
					ST field;
					(field = new ST()).gdc = 1;
					field.gde = Segment;
					result = (batchFieldSeparator = field);
				}
				else
				{
					result = batchFieldSeparator;
				}
				return result;
			}
		}

		public ST BatchEncodingCharacters_02
		{
			get
			{
				ST result;
				if (batchEncodingCharacters == null)
				{
					ST field;
					(field = new ST()).gdc = 2;
					field.gde = Segment;
					result = (batchEncodingCharacters = field);
				}
				else
				{
					result = batchEncodingCharacters;
				}
				return result;
			}
		}

		public HD BatchSendingApplication_03
		{
			get
			{
				HD result;
				if (batchSendingApplication == null)
				{
					HD field;
					(field = new HD()).gdc = 3;
					field.gde = Segment;
					result = (batchSendingApplication = field);
				}
				else
				{
					result = batchSendingApplication;
				}
				return result;
			}
		}

		public HD BatchSendingFacility_04
		{
			get
			{
				HD result;
				if (batchSendingFacility == null)
				{
					HD field;
					(field = new HD()).gdc = 4;
					field.gde = Segment;
					result = (batchSendingFacility = field);
				}
				else
				{
					result = batchSendingFacility;
				}
				return result;
			}
		}

		public HD BatchReceivingApplication_05
		{
			get
			{
				HD result;
				if (batchReceivingApplication == null)
				{
					HD field;
					(field = new HD()).gdc = 5;
					field.gde = Segment;
					result = (batchReceivingApplication = field);
				}
				else
				{
					result = batchReceivingApplication;
				}
				return result;
			}
		}

		public HD BatchReceivingFacility_06
		{
			get
			{
				HD result;
				if (batchReceivingFacility == null)
				{
					HD field;
					(field = new HD()).gdc = 6;
					field.gde = Segment;
					result = (batchReceivingFacility = field);
				}
				else
				{
					result = batchReceivingFacility;
				}
				return result;
			}
		}

		public DTM BatchCreationDateTime_07
		{
			get
			{
				DTM result;
				if (batchCreationDateTime == null)
				{
					DTM field;
					(field = new DTM()).gdc = 7;
					field.gde = Segment;
					result = (batchCreationDateTime = field);
				}
				else
				{
					result = batchCreationDateTime;
				}
				return result;
			}
		}

		public ST BatchSecurity_08
		{
			get
			{
				ST result;
				if (batchSecurity == null)
				{
					ST field;
					(field = new ST()).gdc = 8;
					field.gde = Segment;
					result = (batchSecurity = field);
				}
				else
				{
					result = batchSecurity;
				}
				return result;
			}
		}

		public ST BatchNameIDType_09
		{
			get
			{
				ST result;
				if (batchNameIdType == null)
				{
					ST field;
					(field = new ST()).gdc = 9;
					field.gde = Segment;
					result = (batchNameIdType = field);
				}
				else
				{
					result = batchNameIdType;
				}
				return result;
			}
		}

		public ST BatchComment_10
		{
			get
			{
				ST result;
				if (batchComment == null)
				{
					ST field;
					(field = new ST()).gdc = 10;
					field.gde = Segment;
					result = (batchComment = field);
				}
				else
				{
					result = batchComment;
				}
				return result;
			}
		}

		public ST BatchControlID_11
		{
			get
			{
				ST result;
				if (batchControlId == null)
				{
					ST field;
					(field = new ST()).gdc = 11;
					field.gde = Segment;
					result = (batchControlId = field);
				}
				else
				{
					result = batchControlId;
				}
				return result;
			}
		}

		public ST ReferenceBatchControlID_12
		{
			get
			{
				ST result;
				if (referenceBatchControlId == null)
				{
					ST field;
					(field = new ST()).gdc = 12;
					field.gde = Segment;
					result = (referenceBatchControlId = field);
				}
				else
				{
					result = referenceBatchControlId;
				}
				return result;
			}
		}

		public HD BatchSendingNetworkAddress_13
		{
			get
			{
				HD result;
				if (batchSendingNetworkAddress == null)
				{
					HD field;
					(field = new HD()).gdc = 13;
					field.gde = Segment;
					result = (batchSendingNetworkAddress = field);
				}
				else
				{
					result = batchSendingNetworkAddress;
				}
				return result;
			}
		}

		public HD BatchReceivingNetworkAddress_14
		{
			get
			{
				HD result;
				if (batchReceivingNetworkAddress == null)
				{
					HD field;
					(field = new HD()).gdc = 14;
					field.gde = Segment;
					result = (batchReceivingNetworkAddress = field);
				}
				else
				{
					result = batchReceivingNetworkAddress;
				}
				return result;
			}
		}
	}
}
