/*
 * Models a node with twelve ordered child components, each created lazily by its read-only
 * property the first time it is read. Every created child gets this node as Parent and a fixed
 * Ordinal from 1 to 12 that matches the number in the property name. The same instance is returned
 * on every later read, so a property read never yields null. The constructors only forward a field
 * number and a segment to the base node and touch none of the child fields.
 */
namespace ZensaLor.Core.Hl7
{
	public class TQ : HL7Node
	{
		/// <summary>
		/// Declaring the other constructors removes the implicit parameterless one, so this keeps
		/// plain creation with an object initializer possible, the same way the getters below
		/// create their children.
		/// </summary>
		public TQ()
		{
		}

		public TQ(int field, HL7Segment segment)
			: base(field, segment)
		{
		}

		/// <summary>
		/// Same effect as the constructor above with the arguments swapped; both hand field and
		/// segment to the base as base(field, segment).
		/// </summary>
		public TQ(HL7Segment segment, int field)
			: base(field, segment)
		{
		}

		/// <summary>
		/// Each backing field stays null until its matching property is first read; nothing else in
		/// this class assigns them.
		/// </summary>
		private CQ _quantity_01;

		private RI _interval_02;

		private ST _duration_03;

		private DTM _startDateTime_04;

		private DTM _endDateTime_05;

		private ST _priority_06;

		private ST _condition_07;

		private TX _text_08;

		private ID _conjunction_09;

		private OSD _orderSequencing_10;

		private CWE _occurrenceDuration_11;

		private NM _totalOccurrences_12;

		/// <summary>
		/// Quantity_01
		/// </summary>
		public CQ Quantity_01
		{
			get
			{
				// Reading the field once into a local means the null test and the returned value
				// come from one read of the field.
				var result = _quantity_01;
				if (result == null)
				{
					// The assignment expression both caches the new child and yields it, so the
					// first read returns the node it just stored; for example the first read of
					// Quantity_01 stores a CQ with Parent this and Ordinal 1.
					return (_quantity_01 = new CQ
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Interval_02
		/// </summary>
		public RI Interval_02
		{
			get
			{
				var result = _interval_02;
				if (result == null)
				{
					return (_interval_02 = new RI
					{
						Parent = this,
						Ordinal = 2
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Duration_03
		/// </summary>
		public ST Duration_03
		{
			get
			{
				var result = _duration_03;
				if (result == null)
				{
					return (_duration_03 = new ST
					{
						Parent = this,
						Ordinal = 3
					});
				}
				return result;
			}
		}

		/// <summary>
		/// StartDateTime_04
		/// </summary>
		public DTM StartDateTime_04
		{
			get
			{
				var result = _startDateTime_04;
				if (result == null)
				{
					return (_startDateTime_04 = new DTM
					{
						Parent = this,
						Ordinal = 4
					});
				}
				return result;
			}
		}

		/// <summary>
		/// EndDateTime_05
		/// </summary>
		public DTM EndDateTime_05
		{
			get
			{
				var result = _endDateTime_05;
				if (result == null)
				{
					return (_endDateTime_05 = new DTM
					{
						Parent = this,
						Ordinal = 5
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Priority_06
		/// </summary>
		public ST Priority_06
		{
			get
			{
				var result = _priority_06;
				if (result == null)
				{
					return (_priority_06 = new ST
					{
						Parent = this,
						Ordinal = 6
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Condition_07
		/// </summary>
		public ST Condition_07
		{
			get
			{
				var result = _condition_07;
				if (result == null)
				{
					return (_condition_07 = new ST
					{
						Parent = this,
						Ordinal = 7
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Text_08
		/// </summary>
		public TX Text_08
		{
			get
			{
				var result = _text_08;
				if (result == null)
				{
					return (_text_08 = new TX
					{
						Parent = this,
						Ordinal = 8
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Conjunction_09
		/// </summary>
		public ID Conjunction_09
		{
			get
			{
				var result = _conjunction_09;
				if (result == null)
				{
					return (_conjunction_09 = new ID
					{
						Parent = this,
						Ordinal = 9
					});
				}
				return result;
			}
		}

		/// <summary>
		/// OrderSequencing_10
		/// </summary>
		public OSD OrderSequencing_10
		{
			get
			{
				var result = _orderSequencing_10;
				if (result == null)
				{
					return (_orderSequencing_10 = new OSD
					{
						Parent = this,
						Ordinal = 10
					});
				}
				return result;
			}
		}

		/// <summary>
		/// OccurrenceDuration_11
		/// </summary>
		public CWE OccurrenceDuration_11
		{
			get
			{
				var result = _occurrenceDuration_11;
				if (result == null)
				{
					return (_occurrenceDuration_11 = new CWE
					{
						Parent = this,
						Ordinal = 11
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TotalOccurrences_12
		/// </summary>
		public NM TotalOccurrences_12
		{
			get
			{
				var result = _totalOccurrences_12;
				if (result == null)
				{
					// Ordinal 12 is the highest in this class; across the twelve properties the
					// ordinals run 1 to 12 with no gaps or repeats.
					return (_totalOccurrences_12 = new NM
					{
						Parent = this,
						Ordinal = 12
					});
				}
				return result;
			}
		}
	}
}
