/*
 * Gives a node two ST child components at ordinals 1 and 2; each is created the first time its
 * property is read, gets this node as Parent, and is reused afterward.
 */
namespace ZensaLor.Core.Hl7
{
	public class WVS : HL7Node
	{
		private ST _sourceOneName_01;

		private ST _sourceTwoName_02;

		/// <summary>
		/// SourceOneName_01
		/// </summary>
		public ST SourceOneName_01
		{
			get
			{
				var result = _sourceOneName_01;
				if (result == null)
				{
					return (_sourceOneName_01 = new ST
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// SourceTwoName_02
		/// </summary>
		public ST SourceTwoName_02
		{
			get
			{
				var result = _sourceTwoName_02;
				if (result == null)
				{
					return (_sourceTwoName_02 = new ST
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
