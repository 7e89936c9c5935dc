/*
 * Gives the two NPU fields as lazily built objects, BedLocation_01 as a PL and BedStatus_02 as an
 * IS, each bound to this.Segment and cached after its first read.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Bed status update (also unsolicited) Segment (NPU). 
	/// </summary>
	public class NPU:BaseSegment
	{
		#region Constructor

		public NPU():base("NPU")
		{

		}

		#endregion

		private PL bedLocation;
		private IS bedStatus;
public PL BedLocation_01
{
	get
	{
		PL result;
		if ((result = bedLocation) == null)
		{
			var newObj = new PL
			{
				FieldIndex = 1,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (bedLocation = newField);
		}
		return result;
	}
}
public IS BedStatus_02
{
	get
	{
		IS result;
		// This uses the same null-check cache as position 1, so repeated reads return one IS.
		if ((result = bedStatus) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 2,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (bedStatus = newField);
		}
		return result;
	}
}
	}
}
