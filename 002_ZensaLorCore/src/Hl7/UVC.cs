/*
 * Gives a node two child components, a CNE at ordinal 1 and an MO at ordinal 2, each created on
 * first read of its property with this node as Parent and cached for later reads.
 */
namespace ZensaLor.Core.Hl7
{
	public class UVC : HL7Node
	{
		private CNE _valueCode_01;

		private MO _valueAmount_02;

		/// <summary>
		/// ValueCode_01
		/// </summary>
		public CNE ValueCode_01
		{
			get
			{
				var result = _valueCode_01;
				if (result == null)
				{
					return (_valueCode_01 = new CNE
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// ValueAmount_02
		/// </summary>
		public MO ValueAmount_02
		{
			get
			{
				var result = _valueAmount_02;
				if (result == null)
				{
					return (_valueAmount_02 = new MO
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
