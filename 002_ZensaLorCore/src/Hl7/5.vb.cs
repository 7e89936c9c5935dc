namespace ZensaLor.Core.Hl7
{
	public class BPX : BaseSegment
	{
		private SI setId;

		private CWE dispenseStatus;

		private ID status;

		private DTM dateTimeOfStatus;

		private EI donationId;

		private CNE component;

		private CNE donationTypeIntendedUse;

		private CWE commercialProduct;

		private XON manufacturer;

		private EI lotNumber;

		private CNE bloodGroup;

		private FieldNodeList<CNE> specialTesting;

		private DTM expirationDateTime;

		private NM quantity;

		private NM amount;

		private CWE units;

		private EI uniqueId;

		private PL actualDispensedToLocation;

		private XAD actualDispensedToAddress;

		private XCN dispensedToReceiver;

		private XCN dispensingIndividual;

		public BPX() : base("BPX")
		{

		}

		public SI SetID_BPX_01
		{
			get
			{
				SI result;
				if (setId == null)
				{
					SI field;
					(field = new SI()).gdc = 1;
					field.gde = Segment;
					result = (setId = field);
				}
				else
				{
					result = setId;
				}
				return result;
			}
		}

		public CWE BPDispenseStatus_02
		{
			get
			{
				CWE result;
				if (dispenseStatus == null)
				{
					CWE field;
					(field = new CWE()).gdc = 2;
					field.gde = Segment;
					result = (dispenseStatus = field);
				}
				else
				{
					result = dispenseStatus;
				}
				return result;
			}
		}

		public ID BPStatus_03
		{
			get
			{
				ID result;
				if (status == null)
				{
					ID field;
					(field = new ID()).gdc = 3;
					field.gde = Segment;
					result = (status = field);
				}
				else
				{
					result = status;
				}
				return result;
			}
		}

		public DTM BPDateTimeOfStatus_04
		{
			get
			{
				DTM result;
				if (dateTimeOfStatus == null)
				{
					DTM field;
					(field = new DTM()).gdc = 4;
					field.gde = Segment;
					result = (dateTimeOfStatus = field);
				}
				else
				{
					result = dateTimeOfStatus;
				}
				return result;
			}
		}

		public EI BCDonationID_05
		{
			get
			{
				EI result;
				if (donationId == null)
				{
					EI field;
					(field = new EI()).gdc = 5;
					field.gde = Segment;
					result = (donationId = field);
				}
				else
				{
					result = donationId;
				}
				return result;
			}
		}

		public CNE BCComponent_06
		{
			get
			{
				CNE result;
				if (component == null)
				{
					CNE field;
					(field = new CNE()).gdc = 6;
					field.gde = Segment;
					result = (component = field);
				}
				else
				{
					result = component;
				}
				return result;
			}
		}

		public CNE BCDonationTypeIntendedUse_07
		{
			get
			{
				CNE result;
				if (donationTypeIntendedUse == null)
				{
					CNE field;
					(field = new CNE()).gdc = 7;
					field.gde = Segment;
					result = (donationTypeIntendedUse = field);
				}
				else
				{
					result = donationTypeIntendedUse;
				}
				return result;
			}
		}

		public CWE CPCommercialProduct_08
		{
			get
			{
				CWE result;
				if (commercialProduct == null)
				{
					CWE field;
					(field = new CWE()).gdc = 8;
					field.gde = Segment;
					result = (commercialProduct = field);
				}
				else
				{
					result = commercialProduct;
				}
				return result;
			}
		}

		public XON CPManufacturer_09
		{
			get
			{
				XON result;
				if (manufacturer == null)
				{
					XON field;
					(field = new XON()).gdc = 9;
					field.gde = Segment;
					result = (manufacturer = field);
				}
				else
				{
					result = manufacturer;
				}
				return result;
			}
		}

		public EI CPLotNumber_10
		{
			get
			{
				EI result;
				if (lotNumber == null)
				{
					EI field;
					(field = new EI()).gdc = 10;
					field.gde = Segment;
					result = (lotNumber = field);
				}
				else
				{
					result = lotNumber;
				}
				return result;
			}
		}

		public CNE BPBloodGroup_11
		{
			get
			{
				CNE result;
				if (bloodGroup == null)
				{
					CNE field;
					(field = new CNE()).gdc = 11;
					field.gde = Segment;
					result = (bloodGroup = field);
				}
				else
				{
					result = bloodGroup;
				}
				return result;
			}
		}

		public FieldNodeList<CNE> BCSpecialTesting_12
		{
			get
			{
				FieldNodeList<CNE> result;
				if (specialTesting == null)
				{
					FieldNodeList<CNE> fieldNodeList;
					specialTesting = (fieldNodeList = new FieldNodeList<CNE>(Segment, 12));
					result = fieldNodeList;
				}
				else
				{
					result = specialTesting;
				}
				return result;
			}
		}

		public DTM BPExpirationDateTime_13
		{
			get
			{
				DTM result;
				if (expirationDateTime == null)
				{
					DTM field;
					(field = new DTM()).gdc = 13;
					field.gde = Segment;
					result = (expirationDateTime = field);
				}
				else
				{
					result = expirationDateTime;
				}
				return result;
			}
		}

		public NM BPQuantity_14
		{
			get
			{
				NM result;
				if (quantity == null)
				{
					NM field;
					(field = new NM()).gdc = 14;
					field.gde = Segment;
					result = (quantity = field);
				}
				else
				{
					result = quantity;
				}
				return result;
			}
		}

		public NM BPAmount_15
		{
			get
			{
				NM result;
				if (amount == null)
				{
					NM field;
					(field = new NM()).gdc = 15;
					field.gde = Segment;
					result = (amount = field);
				}
				else
				{
					result = amount;
				}
				return result;
			}
		}

		public CWE BPUnits_16
		{
			get
			{
				CWE result;
				if (units == null)
				{
					CWE field;
					(field = new CWE()).gdc = 16;
					field.gde = Segment;
					result = (units = field);
				}
				else
				{
					result = units;
				}
				return result;
			}
		}

		public EI BPUniqueID_17
		{
			get
			{
				EI result;
				if (uniqueId == null)
				{
					EI field;
					(field = new EI()).gdc = 17;
					field.gde = Segment;
					result = (uniqueId = field);
				}
				else
				{
					result = uniqueId;
				}
				return result;
			}
		}

		public PL BPActualDispensedToLocation_18
		{
			get
			{
				PL result;
				if (actualDispensedToLocation == null)
				{
					PL field;
					(field = new PL()).gdc = 18;
					field.gde = Segment;
					result = (actualDispensedToLocation = field);
				}
				else
				{
					result = actualDispensedToLocation;
				}
				return result;
			}
		}

		public XAD BPActualDispensedToAddress_19
		{
			get
			{
				XAD result;
				if (actualDispensedToAddress == null)
				{
					XAD field;
					(field = new XAD()).gdc = 19;
					field.gde = Segment;
					result = (actualDispensedToAddress = field);
				}
				else
				{
					result = actualDispensedToAddress;
				}
				return result;
			}
		}

		public XCN BPDispensedToReceiver_20
		{
			get
			{
				XCN result;
				if (dispensedToReceiver == null)
				{
					XCN field;
					(field = new XCN()).gdc = 20;
					field.gde = Segment;
					result = (dispensedToReceiver = field);
				}
				else
				{
					result = dispensedToReceiver;
				}
				return result;
			}
		}

		public XCN BPDispensingIndividual_21
		{
			get
			{
				XCN result;
				if (dispensingIndividual == null)
				{
					XCN field;
					(field = new XCN()).gdc = 21;
					field.gde = Segment;
					result = (dispensingIndividual = field);
				}
				else
				{
					result = dispensingIndividual;
				}
				return result;
			}
		}
	}
}
