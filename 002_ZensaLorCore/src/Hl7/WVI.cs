/*
 * Gives a node two child components, an NM at ordinal 1 and an ST at ordinal 2, each created
 * lazily on first property read, parented to this node and cached.
 */
namespace ZensaLor.Core.Hl7
{
	public class WVI : HL7Node
	{
		private NM _channelNumber_01;

		private ST _channelName_02;

		/// <summary>
		/// ChannelNumber_01
		/// </summary>
		public NM ChannelNumber_01
		{
			get
			{
				var result = _channelNumber_01;
				if (result == null)
				{
					return (_channelNumber_01 = new NM
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// ChannelName_02
		/// </summary>
		public ST ChannelName_02
		{
			get
			{
				var result = _channelName_02;
				if (result == null)
				{
					return (_channelName_02 = new ST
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
