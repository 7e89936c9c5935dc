/*
 * Exposes the twenty-one positions of a segment built with the code "BPX". Each single-value
 * position is created on first read, given its 1-based Index and the Segment inherited from
 * BaseSegment, and then cached. Position 12 is a FieldNodeList that receives Segment and the
 * number 12 through its constructor. The property prefixes vary (BP, BC, CP), but the Index values
 * follow one continuous run from 1 to 21 in declaration order.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The numbering here is independent of other segment classes, so fields with matching names
	/// can sit at different positions in different segments.
	/// </summary>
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

		/// <summary>
		/// This is the only list-typed position in the class; every other backing field holds a
		/// single value object.
		/// </summary>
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

		/// <summary>
		/// The base receives the segment code; the constructor builds no field objects.
		/// </summary>
		public BPX() : base("BPX")
		{

		}

		public SI SetID_BPX_01
		{
			get
			{
				SI result;
				// Each getter in this class follows this pattern: a null check, creation with
				// Index and Segment, caching, and then returning the same object on later reads.
				if (setId == null)
				{
					SI field;
					(field = new SI()).Index = 1;
					field.Segment = Segment;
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
					(field = new CWE()).Index = 2;
					field.Segment = Segment;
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
					(field = new ID()).Index = 3;
					field.Segment = Segment;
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
					(field = new DTM()).Index = 4;
					field.Segment = Segment;
					result = (dateTimeOfStatus = field);
				}
				else
				{
					result = dateTimeOfStatus;
				}
				return result;
			}
		}

		/// <summary>
		/// The BC prefix does not change the numbering, so this property sits at position 5, right
		/// after BPDateTimeOfStatus_04.
		/// </summary>
		public EI BCDonationID_05
		{
			get
			{
				EI result;
				if (donationId == null)
				{
					EI field;
					(field = new EI()).Index = 5;
					field.Segment = Segment;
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
					(field = new CNE()).Index = 6;
					field.Segment = Segment;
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
					(field = new CNE()).Index = 7;
					field.Segment = Segment;
					result = (donationTypeIntendedUse = field);
				}
				else
				{
					result = donationTypeIntendedUse;
				}
				return result;
			}
		}

		/// <summary>
		/// Positions 8 through 10 use the CP prefix, but they still continue the same 1-based
		/// sequence.
		/// </summary>
		public CWE CPCommercialProduct_08
		{
			get
			{
				CWE result;
				if (commercialProduct == null)
				{
					CWE field;
					(field = new CWE()).Index = 8;
					field.Segment = Segment;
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
					(field = new XON()).Index = 9;
					field.Segment = Segment;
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
					(field = new EI()).Index = 10;
					field.Segment = Segment;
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
					(field = new CNE()).Index = 11;
					field.Segment = Segment;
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
				// Once built, the list for position 12 is reused on every read, so items held by
				// that list object stay reachable through this property.
				if (specialTesting == null)
				{
					FieldNodeList<CNE> fieldNodeList;
					// The constructor receives Segment and position 12; Segment is read only once,
					// at the moment the list is created.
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
					(field = new DTM()).Index = 13;
					field.Segment = Segment;
					result = (expirationDateTime = field);
				}
				else
				{
					result = expirationDateTime;
				}
				return result;
			}
		}

		/// <summary>
		/// The same field name maps to position 4 in the BPO class but to position 14 here, so
		/// copying code between segment classes requires changing the Index.
		/// </summary>
		public NM BPQuantity_14
		{
			get
			{
				NM result;
				// On the first read of BPQuantity_14, an NM with Index 14 is built and stored in
				// the quantity field; later reads return it directly.
				if (quantity == null)
				{
					NM field;
					(field = new NM()).Index = 14;
					field.Segment = Segment;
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
					(field = new NM()).Index = 15;
					field.Segment = Segment;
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
					(field = new CWE()).Index = 16;
					field.Segment = Segment;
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
					(field = new EI()).Index = 17;
					field.Segment = Segment;
					result = (uniqueId = field);
				}
				else
				{
					result = uniqueId;
				}
				return result;
			}
		}

		/// <summary>
		/// Positions 18 and 19 use PL and XAD, the same types that the BPO class uses for its
		/// dispense-to location and address.
		/// </summary>
		public PL BPActualDispensedToLocation_18
		{
			get
			{
				PL result;
				if (actualDispensedToLocation == null)
				{
					PL field;
					(field = new PL()).Index = 18;
					field.Segment = Segment;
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
					(field = new XAD()).Index = 19;
					field.Segment = Segment;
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
					(field = new XCN()).Index = 20;
					field.Segment = Segment;
					result = (dispensedToReceiver = field);
				}
				else
				{
					result = dispensedToReceiver;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 21 is the highest one exposed in this class.
		/// </summary>
		public XCN BPDispensingIndividual_21
		{
			get
			{
				XCN result;
				// Like position 20, the first read creates an XCN with Index 21, and every later
				// read returns that XCN.
				if (dispensingIndividual == null)
				{
					XCN field;
					(field = new XCN()).Index = 21;
					field.Segment = Segment;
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
