/*
 * Exposes the 27 fields of an HL7 segment whose identifier "SCH" is passed to BaseSegment, each
 * through a getter that builds its field object on first read and caches it. Nine positions (11,
 * 12, 14, 16, 18, 20, 21, 26, 27) are cached as FieldNodeList instances built from Segment and the
 * position. All other positions are single objects, stamped with FieldIndex and ParentSegment set
 * to Segment before being cached. Later reads return the cached object, so all callers of a
 * property share one instance per segment object.
 */
namespace ZensaLor.Core.Hl7
{
	public class SCH : BaseSegment
	{
		/// <summary>
		/// Backing caches, null until first read. Only the matching property's getter assigns each
		/// one.
		/// </summary>
		private EI placerAppointmentID;
		private EI fillerAppointmentID;
		private NM occurrenceNumber;
		private EI placerGroupNumber;
		private CWE scheduleID;
		private CWE eventReason;
		private CWE appointmentReason;
		private CWE appointmentType;
		private NM appointmentDuration;
		private CNE appointmentDurationUnits;
		/// <summary>
		/// First list-typed cache. List caches sit among the single-object caches in position
		/// order, from 11 through 27.
		/// </summary>
		private FieldNodeList<TQ> appointmentTimingQuantity;
		private FieldNodeList<XCN> placerContactPerson;
		private XTN placerContactPhoneNumber;
		private FieldNodeList<XAD> placerContactAddress;
		private PL placerContactLocation;
		private FieldNodeList<XCN> fillerContactPerson;
		private XTN fillerContactPhoneNumber;
		private FieldNodeList<XAD> fillerContactAddress;
		private PL fillerContactLocation;
		private FieldNodeList<XCN> enteredByPerson;
		private FieldNodeList<XTN> enteredByPhoneNumber;
		private PL enteredByLocation;
		private EI parentPlacerAppointmentID;
		private EI parentFillerAppointmentID;
		private CWE fillerStatusCode;
		private FieldNodeList<EI> placerOrderNumber;
		private FieldNodeList<EI> fillerOrderNumber;
		/// <summary>
		/// Only the literal "SCH" reaches the base constructor; no field object is built here.
		/// </summary>
		public SCH() : 
				base("SCH")
		{
		}
		/// <summary>
		/// Trace for position 1: the first read creates an EI with FieldIndex 1 and ParentSegment
		/// set to Segment, and stores it in placerAppointmentID before returning it. Every later
		/// read returns that same EI.
		/// </summary>
		public EI PlacerAppointmentID_01
		{
			get
			{
				var ret = placerAppointmentID;
				if (ret == null)
					{
					var val = this;
					var obj = new EI();
					obj.FieldIndex = 1;
					// The parent is stamped before caching, so an object returned from the cache
					// always already has both its position and its parent.
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.placerAppointmentID = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public EI FillerAppointmentID_02
		{
			get
			{
				var ret = fillerAppointmentID;
				if (ret == null)
					{
					var val = this;
					var obj = new EI();
					obj.FieldIndex = 2;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.fillerAppointmentID = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public NM OccurrenceNumber_03
		{
			get
			{
				var ret = occurrenceNumber;
				if (ret == null)
					{
					var val = this;
					var obj = new NM();
					obj.FieldIndex = 3;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.occurrenceNumber = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public EI PlacerGroupNumber_04
		{
			get
			{
				var ret = placerGroupNumber;
				if (ret == null)
					{
					var val = this;
					var obj = new EI();
					obj.FieldIndex = 4;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.placerGroupNumber = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CWE ScheduleID_05
		{
			get
			{
				var ret = scheduleID;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 5;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.scheduleID = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CWE EventReason_06
		{
			get
			{
				var ret = eventReason;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 6;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.eventReason = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CWE AppointmentReason_07
		{
			get
			{
				var ret = appointmentReason;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 7;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.appointmentReason = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CWE AppointmentType_08
		{
			get
			{
				var ret = appointmentType;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 8;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.appointmentType = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public NM AppointmentDuration_09
		{
			get
			{
				var ret = appointmentDuration;
				if (ret == null)
					{
					var val = this;
					var obj = new NM();
					obj.FieldIndex = 9;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.appointmentDuration = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 10 is a CNE and position 9 is an NM. They are cached independently, so reading
		/// one does not create the other.
		/// </summary>
		public CNE AppointmentDurationUnits_10
		{
			get
			{
				var ret = appointmentDurationUnits;
				if (ret == null)
					{
					var val = this;
					var obj = new CNE();
					obj.FieldIndex = 10;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.appointmentDurationUnits = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Repeating position 11 is cached as a FieldNodeList of TQ. Segment and 11 go to its
		/// constructor, instead of a FieldIndex and ParentSegment being set on a single object.
		/// </summary>
		public FieldNodeList<TQ> AppointmentTimingQuantity_11
		{
			get
			{
				var ret = appointmentTimingQuantity;
				if (ret == null)
					{
					var val = new FieldNodeList<TQ>(Segment, 11);
					// The assignment both fills the cache and yields the list, so later reads find
					// it and skip creation.
					var val2 = (appointmentTimingQuantity = val);
					ret = val2;
				}
				return ret;
			}
		}
		public FieldNodeList<XCN> PlacerContactPerson_12
		{
			get
			{
				var ret = placerContactPerson;
				if (ret == null)
					{
					var val = new FieldNodeList<XCN>(Segment, 12);
					var val2 = (placerContactPerson = val);
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 13 holds a single XTN, whereas position 21 keeps XTN values in a list; code
		/// that reads these two has to use the matching shape.
		/// </summary>
		public XTN PlacerContactPhoneNumber_13
		{
			get
			{
				var ret = placerContactPhoneNumber;
				if (ret == null)
					{
					var val = this;
					var obj = new XTN();
					obj.FieldIndex = 13;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.placerContactPhoneNumber = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public FieldNodeList<XAD> PlacerContactAddress_14
		{
			get
			{
				var ret = placerContactAddress;
				if (ret == null)
					{
					var val = new FieldNodeList<XAD>(Segment, 14);
					var val2 = (placerContactAddress = val);
					ret = val2;
				}
				return ret;
			}
		}
		public PL PlacerContactLocation_15
		{
			get
			{
				var ret = placerContactLocation;
				if (ret == null)
					{
					var val = this;
					var obj = new PL();
					obj.FieldIndex = 15;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.placerContactLocation = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Position 16 is a list of XCN, while the phone at 17 and the location at 19 are single
		/// objects with their own caches.
		/// </summary>
		public FieldNodeList<XCN> FillerContactPerson_16
		{
			get
			{
				var ret = fillerContactPerson;
				if (ret == null)
					{
					var val = new FieldNodeList<XCN>(Segment, 16);
					var val2 = (fillerContactPerson = val);
					ret = val2;
				}
				return ret;
			}
		}
		public XTN FillerContactPhoneNumber_17
		{
			get
			{
				var ret = fillerContactPhoneNumber;
				if (ret == null)
					{
					var val = this;
					var obj = new XTN();
					obj.FieldIndex = 17;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.fillerContactPhoneNumber = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public FieldNodeList<XAD> FillerContactAddress_18
		{
			get
			{
				var ret = fillerContactAddress;
				if (ret == null)
					{
					var val = new FieldNodeList<XAD>(Segment, 18);
					var val2 = (fillerContactAddress = val);
					ret = val2;
				}
				return ret;
			}
		}
		public PL FillerContactLocation_19
		{
			get
			{
				var ret = fillerContactLocation;
				if (ret == null)
					{
					var val = this;
					var obj = new PL();
					obj.FieldIndex = 19;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.fillerContactLocation = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Positions 20 and 21 are both lists, of XCN and XTN, each built from Segment and its own
		/// position.
		/// </summary>
		public FieldNodeList<XCN> EnteredByPerson_20
		{
			get
			{
				var ret = enteredByPerson;
				if (ret == null)
					{
					var val = new FieldNodeList<XCN>(Segment, 20);
					var val2 = (enteredByPerson = val);
					ret = val2;
				}
				return ret;
			}
		}
		public FieldNodeList<XTN> EnteredByPhoneNumber_21
		{
			get
			{
				var ret = enteredByPhoneNumber;
				if (ret == null)
					{
					var val = new FieldNodeList<XTN>(Segment, 21);
					var val2 = (enteredByPhoneNumber = val);
					ret = val2;
				}
				return ret;
			}
		}
		public PL EnteredByLocation_22
		{
			get
			{
				var ret = enteredByLocation;
				if (ret == null)
					{
					var val = this;
					var obj = new PL();
					obj.FieldIndex = 22;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.enteredByLocation = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// Positions 23 and 24 are separate EI objects stamped 23 and 24; changing one leaves the
		/// other untouched.
		/// </summary>
		public EI ParentPlacerAppointmentID_23
		{
			get
			{
				var ret = parentPlacerAppointmentID;
				if (ret == null)
					{
					var val = this;
					var obj = new EI();
					obj.FieldIndex = 23;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.parentPlacerAppointmentID = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public EI ParentFillerAppointmentID_24
		{
			get
			{
				var ret = parentFillerAppointmentID;
				if (ret == null)
					{
					var val = this;
					var obj = new EI();
					obj.FieldIndex = 24;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.parentFillerAppointmentID = obj;
					ret = val2;
				}
				return ret;
			}
		}
		public CWE FillerStatusCode_25
		{
			get
			{
				var ret = fillerStatusCode;
				if (ret == null)
					{
					var val = this;
					var obj = new CWE();
					obj.FieldIndex = 25;
					obj.ParentSegment = Segment;
					var val2 = obj;
					val.fillerStatusCode = obj;
					ret = val2;
				}
				return ret;
			}
		}
		/// <summary>
		/// The last two positions, 26 and 27, are both lists of EI. They are cached separately, so
		/// reading one leaves the other null.
		/// </summary>
		public FieldNodeList<EI> PlacerOrderNumber_26
		{
			get
			{
				var ret = placerOrderNumber;
				if (ret == null)
					{
					var val = new FieldNodeList<EI>(Segment, 26);
					var val2 = (placerOrderNumber = val);
					ret = val2;
				}
				return ret;
			}
		}
		public FieldNodeList<EI> FillerOrderNumber_27
		{
			get
			{
				var ret = fillerOrderNumber;
				if (ret == null)
					{
					// Index 27 is the highest position this class gives any property.
					var val = new FieldNodeList<EI>(Segment, 27);
					var val2 = (fillerOrderNumber = val);
					ret = val2;
				}
				return ret;
			}
		}
	}
}
