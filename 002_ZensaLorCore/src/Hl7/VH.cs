/*
 * Gives a node four child components, two ID nodes at ordinals 1 and 2 and two TM nodes at
 * ordinals 3 and 4, each built on first read of its property with this node as Parent and then
 * reused.
 */
namespace ZensaLor.Core.Hl7
{
	public class VH : HL7Node
	{
		private ID _startDayRange_01;

		private ID _endDayRange_02;

		private TM _startHourRange_03;

		private TM _endHourRange_04;

		/// <summary>
		/// StartDayRange_01
		/// </summary>
		public ID StartDayRange_01
		{
			get
			{
				var result = _startDayRange_01;
				if (result == null)
				{
					// A read never returns null: the first one creates and stores the child, for
					// example an ID with Ordinal 1, and later reads return that stored node.
					return (_startDayRange_01 = new ID
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// EndDayRange_02
		/// </summary>
		public ID EndDayRange_02
		{
			get
			{
				var result = _endDayRange_02;
				if (result == null)
				{
					return (_endDayRange_02 = new ID
					{
						Parent = this,
						Ordinal = 2
					});
				}
				return result;
			}
		}

		/// <summary>
		/// StartHourRange_03
		/// </summary>
		public TM StartHourRange_03
		{
			get
			{
				var result = _startHourRange_03;
				if (result == null)
				{
					return (_startHourRange_03 = new TM
					{
						Parent = this,
						Ordinal = 3
					});
				}
				return result;
			}
		}

		/// <summary>
		/// EndHourRange_04
		/// </summary>
		public TM EndHourRange_04
		{
			get
			{
				var result = _endHourRange_04;
				if (result == null)
				{
					return (_endHourRange_04 = new TM
					{
						Parent = this,
						Ordinal = 4
					});
				}
				return result;
			}
		}
	}
}
