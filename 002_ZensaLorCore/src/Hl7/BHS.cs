/*
 * Gives typed, on-demand access to the fourteen positions of a segment built with the code "BHS".
 * Each property returns one object for its position, tagged with a 1-based Index equal to the
 * property's number suffix and with the Segment value inherited from BaseSegment. The object is
 * created on first read and cached, so every later read returns that same instance. No position
 * depends on another, and the properties can be read in any order.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Positions 1 to 14 are all exposed, one property each, with no gaps in the numbering and no
	/// property beyond 14.
	/// </summary>
	public class BHS : BaseSegment
	{
		/// <summary>
		/// Each backing field stays null until its property is first read, and afterwards holds the
		/// one instance that property hands out.
		/// </summary>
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

		/// <summary>
		/// The base receives the segment code, and no field objects are built here, so positions
		/// that are never read are never allocated.
		/// </summary>
		public BHS() : base("BHS")
		{

		}

		public ST BatchFieldSeparator_01
		{
			get
			{
				ST result;
				// A null backing field is the only signal that the position has not been built
				// yet; nothing in this class resets it to null.
				if (batchFieldSeparator == null)
				{
					// The Index set here matches the property's suffix (1), and Segment is copied
					// at this moment, so this object keeps that value even if the inherited
					// Segment later returns something else.
					ST field;
					(field = new ST()).Index = 1;
					field.Segment = Segment;
					// The assignment expression caches the new object and yields it as the result
					// in one step, so the first caller and all later callers get the same
					// reference.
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
					(field = new ST()).Index = 2;
					field.Segment = Segment;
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
					(field = new HD()).Index = 3;
					field.Segment = Segment;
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
					(field = new HD()).Index = 4;
					field.Segment = Segment;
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
					(field = new HD()).Index = 5;
					field.Segment = Segment;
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
					(field = new HD()).Index = 6;
					field.Segment = Segment;
					result = (batchReceivingFacility = field);
				}
				else
				{
					result = batchReceivingFacility;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 7 uses DTM rather than ST or HD, but it follows the same create-once pattern as
		/// the other positions.
		/// </summary>
		public DTM BatchCreationDateTime_07
		{
			get
			{
				DTM result;
				// On the first read of BatchCreationDateTime_07, a DTM with Index 7 is built and
				// stored; a second read skips this branch and returns that stored DTM.
				if (batchCreationDateTime == null)
				{
					DTM field;
					(field = new DTM()).Index = 7;
					field.Segment = Segment;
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
					(field = new ST()).Index = 8;
					field.Segment = Segment;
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
					(field = new ST()).Index = 9;
					field.Segment = Segment;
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
					(field = new ST()).Index = 10;
					field.Segment = Segment;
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
					(field = new ST()).Index = 11;
					field.Segment = Segment;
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
					(field = new ST()).Index = 12;
					field.Segment = Segment;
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
					(field = new HD()).Index = 13;
					field.Segment = Segment;
					result = (batchSendingNetworkAddress = field);
				}
				else
				{
					result = batchSendingNetworkAddress;
				}
				return result;
			}
		}

		/// <summary>
		/// Position 14 is the highest one this class exposes.
		/// </summary>
		public HD BatchReceivingNetworkAddress_14
		{
			get
			{
				HD result;
				// Like every other getter here, the first read creates an HD with Index 14 and
				// caches it, and later reads return that HD.
				if (batchReceivingNetworkAddress == null)
				{
					HD field;
					(field = new HD()).Index = 14;
					field.Segment = Segment;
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
