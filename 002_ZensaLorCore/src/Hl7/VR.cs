/*
 * Gives a node two ST child components at ordinals 1 and 2, each created on first read of its
 * property with this node as Parent and returned unchanged on every later read.
 */
namespace ZensaLor.Core.Hl7
{
	public class VR : HL7Node
	{
		private ST _firstDataCodeValue_01;

		private ST _lastDataCodeValue_02;

		/// <summary>
		/// FirstDataCodeValue_01
		/// </summary>
		public ST FirstDataCodeValue_01
		{
			get
			{
				var result = _firstDataCodeValue_01;
				if (result == null)
				{
					return (_firstDataCodeValue_01 = new ST
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// LastDataCodeValue_02
		/// </summary>
		public ST LastDataCodeValue_02
		{
			get
			{
				var result = _lastDataCodeValue_02;
				if (result == null)
				{
					return (_lastDataCodeValue_02 = new ST
					{
						Parent = this,
						Ordinal = 2
					});
				}
				return result;
			}
		}
	}
}
