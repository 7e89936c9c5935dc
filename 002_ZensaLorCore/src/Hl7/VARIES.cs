/*
 * Exposes ten child components, each created on first read of its property, parented to this node
 * and cached so later reads return the same instance. The six TX properties take ordinals 1 to 6,
 * while the CE, CWE, CF and SN properties each take ordinal 1 as well, so an ordinal value alone
 * does not identify one child here. Reading one property neither creates nor clears any other.
 */
namespace ZensaLor.Core.Hl7
{
	public class VARIES : HL7Node
	{
		private TX _tx_01;

		private TX _tx_02;

		private TX _tx_03;

		private TX _tx_04;

		private TX _tx_05;

		private TX _tx_06;

		/// <summary>
		/// These four fields sit apart from the TX fields, and each backs a property that also
		/// reports ordinal 1.
		/// </summary>
		private CE _ce_01;

		private CWE _cwe_01;

		private CF _cf_01;

		private SN _sn_01;

		/// <summary>
		/// TX_01
		/// </summary>
		public TX TX_01
		{
			get
			{
				var result = _tx_01;
				if (result == null)
				{
					return (_tx_01 = new TX
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TX_02
		/// </summary>
		public TX TX_02
		{
			get
			{
				var result = _tx_02;
				if (result == null)
				{
					return (_tx_02 = new TX
					{
						Parent = this,
						Ordinal = 2
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TX_03
		/// </summary>
		public TX TX_03
		{
			get
			{
				var result = _tx_03;
				if (result == null)
				{
					return (_tx_03 = new TX
					{
						Parent = this,
						Ordinal = 3
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TX_04
		/// </summary>
		public TX TX_04
		{
			get
			{
				var result = _tx_04;
				if (result == null)
				{
					return (_tx_04 = new TX
					{
						Parent = this,
						Ordinal = 4
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TX_05
		/// </summary>
		public TX TX_05
		{
			get
			{
				var result = _tx_05;
				if (result == null)
				{
					return (_tx_05 = new TX
					{
						Parent = this,
						Ordinal = 5
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TX_06
		/// </summary>
		public TX TX_06
		{
			get
			{
				var result = _tx_06;
				if (result == null)
				{
					return (_tx_06 = new TX
					{
						Parent = this,
						Ordinal = 6
					});
				}
				return result;
			}
		}

		/// <summary>
		/// CE_01
		/// </summary>
		public CE CE_01
		{
			get
			{
				var result = _ce_01;
				if (result == null)
				{
					// Ordinal 1 is shared with TX_01, CWE_01, CF_01 and SN_01; each of them keeps
					// its own cached instance.
					return (_ce_01 = new CE
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// CWE_01
		/// </summary>
		public CWE CWE_01
		{
			get
			{
				var result = _cwe_01;
				if (result == null)
				{
					return (_cwe_01 = new CWE
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// CF_01
		/// </summary>
		public CF CF_01
		{
			get
			{
				var result = _cf_01;
				if (result == null)
				{
					return (_cf_01 = new CF
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}

		/// <summary>
		/// SN_01
		/// </summary>
		public SN SN_01
		{
			get
			{
				var result = _sn_01;
				if (result == null)
				{
					// Even after every property has been read, this node holds ten separate
					// children, five of them tagged with ordinal 1.
					return (_sn_01 = new SN
					{
						Parent = this,
						Ordinal = 1
					});
				}
				return result;
			}
		}
	}
}
