/*
 * Exposes the fourteen positions of a segment built with the code "BPO" as typed properties
 * numbered to match. Single-value positions are created on first read with Index and Segment
 * assigned, then cached. Positions 3 and 13 are held as FieldNodeList objects, which receive the
 * Segment and the position number through their constructor instead of through setters. Each
 * property returns the same instance on every read after the first.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// The Index values run from 1 to 14 in declaration order, and each one matches the number
	/// suffix of its property.
	/// </summary>
	public class BPO : BaseSegment
	{
		private SI setId;

		private CWE universalServiceIdentifier;

		/// <summary>
		/// This field holds a list object rather than a single CWE; like the other fields, it stays
		/// null until its property is read.
		/// </summary>
		private FieldNodeList<CWE> processingRequirements;

		private NM quantity;

		private NM amount;

		private CWE units;

		private DTM intendedUseDateTime;

		private PL intendedDispenseFromLocation;

		private XAD intendedDispenseFromAddress;

		private DTM requestedDispenseDateTime;

		private PL requestedDispenseToLocation;

		private XAD requestedDispenseToAddress;

		private FieldNodeList<CWE> indicationForUse;

		private ID informedConsentIndicator;

		/// <summary>
		/// The base receives the segment code; no fields or lists are created until their
		/// properties are read.
		/// </summary>
		public BPO() : base("BPO")
		{

		}

		public SI SetID_BPO_01
		{
			get
			{
				SI result;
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

		public CWE BPUniversalServiceIdentifier_02
		{
			get
			{
				CWE result;
				if (universalServiceIdentifier == null)
				{
					CWE field;
					(field = new CWE()).Index = 2;
					field.Segment = Segment;
					result = (universalServiceIdentifier = field);
				}
				else
				{
					result = universalServiceIdentifier;
				}
				return result;
			}
		}

		public FieldNodeList<CWE> BPProcessingRequirements_03
		{
			get
			{
				FieldNodeList<CWE> result;
				// The same null-check caching used for single values applies to the list, so a
				// caller always works with one list instance for position 3.
				if (processingRequirements == null)
				{
					FieldNodeList<CWE> fieldNodeList;
					// The list gets Segment and the position number 3 as constructor arguments,
					// and Segment is read at this moment, so a later change in what Segment
					// returns does not reach the cached list.
					processingRequirements = (fieldNodeList = new FieldNodeList<CWE>(Segment, 3));
					result = fieldNodeList;
				}
				else
				{
					result = processingRequirements;
				}
				return result;
			}
		}

		/// <summary>
		/// For example, the first read of BPQuantity_04 creates an NM with Index 4, and a second
		/// read returns that same NM.
		/// </summary>
		public NM BPQuantity_04
		{
			get
			{
				NM result;
				if (quantity == null)
				{
					NM field;
					(field = new NM()).Index = 4;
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

		public NM BPAmount_05
		{
			get
			{
				NM result;
				if (amount == null)
				{
					NM field;
					(field = new NM()).Index = 5;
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

		public CWE BPUnits_06
		{
			get
			{
				CWE result;
				if (units == null)
				{
					CWE field;
					(field = new CWE()).Index = 6;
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

		public DTM BPIntendedUseDateTime_07
		{
			get
			{
				DTM result;
				if (intendedUseDateTime == null)
				{
					DTM field;
					(field = new DTM()).Index = 7;
					field.Segment = Segment;
					result = (intendedUseDateTime = field);
				}
				else
				{
					result = intendedUseDateTime;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 8 is typed as PL, and position 11 reuses the same type; each is cached in its
		/// own backing field.
		/// </summary>
		public PL BPIntendedDispenseFromLocation_08
		{
			get
			{
				PL result;
				if (intendedDispenseFromLocation == null)
				{
					PL field;
					(field = new PL()).Index = 8;
					field.Segment = Segment;
					result = (intendedDispenseFromLocation = field);
				}
				else
				{
					result = intendedDispenseFromLocation;
				}
				return result;
			}
		}

		public XAD BPIntendedDispenseFromAddress_09
		{
			get
			{
				XAD result;
				if (intendedDispenseFromAddress == null)
				{
					XAD field;
					(field = new XAD()).Index = 9;
					field.Segment = Segment;
					result = (intendedDispenseFromAddress = field);
				}
				else
				{
					result = intendedDispenseFromAddress;
				}
				return result;
			}
		}

		public DTM BPRequestedDispenseDateTime_10
		{
			get
			{
				DTM result;
				if (requestedDispenseDateTime == null)
				{
					DTM field;
					(field = new DTM()).Index = 10;
					field.Segment = Segment;
					result = (requestedDispenseDateTime = field);
				}
				else
				{
					result = requestedDispenseDateTime;
				}
				return result;
			}
		}

		public PL BPRequestedDispenseToLocation_11
		{
			get
			{
				PL result;
				if (requestedDispenseToLocation == null)
				{
					PL field;
					(field = new PL()).Index = 11;
					field.Segment = Segment;
					result = (requestedDispenseToLocation = field);
				}
				else
				{
					result = requestedDispenseToLocation;
				}
				return result;
			}
		}

		public XAD BPRequestedDispenseToAddress_12
		{
			get
			{
				XAD result;
				if (requestedDispenseToAddress == null)
				{
					XAD field;
					(field = new XAD()).Index = 12;
					field.Segment = Segment;
					result = (requestedDispenseToAddress = field);
				}
				else
				{
					result = requestedDispenseToAddress;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 13 is the second list position, built the same way as position 3 but with the
		/// number 13 passed to the constructor.
		/// </summary>
		public FieldNodeList<CWE> BPIndicationForUse_13
		{
			get
			{
				FieldNodeList<CWE> result;
				if (indicationForUse == null)
				{
					FieldNodeList<CWE> fieldNodeList;
					// The assignment caches the new list and keeps a local reference that is
					// returned as the result.
					indicationForUse = (fieldNodeList = new FieldNodeList<CWE>(Segment, 13));
					result = fieldNodeList;
				}
				else
				{
					result = indicationForUse;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 14 is the last one exposed, and it is a single ID built on first read.
		/// </summary>
		public ID BPInformedConsentIndicator_14
		{
			get
			{
				ID result;
				if (informedConsentIndicator == null)
				{
					ID field;
					(field = new ID()).Index = 14;
					field.Segment = Segment;
					result = (informedConsentIndicator = field);
				}
				else
				{
					result = informedConsentIndicator;
				}
				return result;
			}
		}
	}
}
