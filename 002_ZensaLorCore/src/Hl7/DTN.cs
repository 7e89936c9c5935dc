
/*
 * Holds an IS at Order 1 and an NM at Order 2, each created on first read and cached in its
 * backing field.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Day Type and Number
	/// </summary>
	public class DTN : HL7Node
	{
		private IS _dayType_01;
		public IS DayType_01 {
			get {
				if (_dayType_01 == null)
				{
					var node = new IS(){ParentNode = this, Order = 1};
					_dayType_01 = node;
				}
				return _dayType_01;
			}
		}
		private NM _numberOfDays_02;
		public NM NumberOfDays_02 {
			get {
				if (_numberOfDays_02 == null)
				{
					var node = new NM(){ParentNode = this, Order = 2};
					_numberOfDays_02 = node;
				}
				return _numberOfDays_02;
			}
		}
	}
}
