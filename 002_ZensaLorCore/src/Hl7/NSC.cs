/*
 * Exposes the nine NSC fields as objects created when first read and bound to this.Segment. Each
 * getter builds its field object with a fixed FieldIndex on first read, stores it in a private
 * backing field, and returns that cached instance afterward. Positions 2 to 5 and 6 to 9 follow
 * the same ST, ST, HD, HD type order, so the current and new groups line up position by position.
 */
namespace ZensaLor.Core.Hl7
{
	/// <summary>
	/// Application status change Segment (NSC). 
	/// </summary>
	public class NSC:BaseSegment
	{
		#region Constructor

		/// <summary>
		/// Hands "NSC" to the base constructor and creates no field objects.
		/// </summary>
		public NSC():base("NSC")
		{

		}

		#endregion

		/// <summary>
		/// There is one cache for each position from 1 to 9, and each stays null until its getter
		/// first runs.
		/// </summary>
		private IS applicationChangeType;
		private ST currentCpu;
		private ST currentFileserver;
		private HD currentApplication;
		private HD currentFacility;
		private ST newCpu;
		private ST newFileserver;
		private HD newApplication;
		private HD newFacility;
public IS ApplicationChangeType_01
{
	get
	{
		IS result;
		if ((result = applicationChangeType) == null)
		{
			var newObj = new IS
			{
				FieldIndex = 1,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (applicationChangeType = newField);
		}
		return result;
	}
}
public ST CurrentCPU_02
{
	get
	{
		ST result;
		if ((result = currentCpu) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 2,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (currentCpu = newField);
		}
		return result;
	}
}
public ST CurrentFileserver_03
{
	get
	{
		ST result;
		if ((result = currentFileserver) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 3,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (currentFileserver = newField);
		}
		return result;
	}
}
/// <summary>
/// Position 4 is an HD. Positions 5, 8 and 9 share this type, so FieldIndex alone decides which
/// position each getter targets.
/// </summary>
public HD CurrentApplication_04
{
	get
	{
		HD result;
		if ((result = currentApplication) == null)
		{
			var newObj = new HD
			{
				FieldIndex = 4,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (currentApplication = newField);
		}
		return result;
	}
}
public HD CurrentFacility_05
{
	get
	{
		HD result;
		if ((result = currentFacility) == null)
		{
			var newObj = new HD
			{
				FieldIndex = 5,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (currentFacility = newField);
		}
		return result;
	}
}
/// <summary>
/// Worked case: reading NewCPU_06 twice builds one ST with FieldIndex 6 and returns it both times,
/// since newCpu is non-null after the first read.
/// </summary>
public ST NewCPU_06
{
	get
	{
		ST result;
		if ((result = newCpu) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 6,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (newCpu = newField);
		}
		return result;
	}
}
public ST NewFileserver_07
{
	get
	{
		ST result;
		if ((result = newFileserver) == null)
		{
			var newObj = new ST
			{
				FieldIndex = 7,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (newFileserver = newField);
		}
		return result;
	}
}
public HD NewApplication_08
{
	get
	{
		HD result;
		if ((result = newApplication) == null)
		{
			var newObj = new HD
			{
				FieldIndex = 8,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (newApplication = newField);
		}
		return result;
	}
}
public HD NewFacility_09
{
	get
	{
		HD result;
		if ((result = newFacility) == null)
		{
			var newObj = new HD
			{
				FieldIndex = 9,
				ParentNode = this.Segment
			};
			var newField = newObj;
			result = (newFacility = newField);
		}
		return result;
	}
}
	}
}
