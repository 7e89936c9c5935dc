/*
 * Gives a node three child components, an ID at ordinal 1 and two CWE nodes at ordinals 2 and 3,
 * each created lazily on first read and cached with this node as Parent.
 */
namespace ZensaLor.Core.Hl7
{
	public class VID : HL7Node
	{
		private ID _versionID_01;

		private CWE _internationalizationCode_02;

		private CWE _internationalVersionID_03;

		/// <summary>
		/// VersionID_01
		/// </summary>
		public ID VersionID_01
		{
			get
			{
				var result = _versionID_01;
				if (result == null)
				{
					return (_versionID_01 = new ID
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// InternationalizationCode_02
		/// </summary>
		public CWE InternationalizationCode_02
		{
			get
			{
				var result = _internationalizationCode_02;
				if (result == null)
				{
					return (_internationalizationCode_02 = new CWE
					{
						Parent = this,
						Ordinal = 2
					});
				}
				return result;
			}
		}

		/// <summary>
		/// InternationalVersionID_03
		/// </summary>
		public CWE InternationalVersionID_03
		{
			get
			{
				var result = _internationalVersionID_03;
				if (result == null)
				{
					// The two CWE children are distinct instances; they differ only in the Ordinal
					// they carry, 2 or 3.
					return (_internationalVersionID_03 = new CWE
					{
						Parent = this,
						Ordinal = 3
					});
				}
				return result;
			}
		}
	}
}
