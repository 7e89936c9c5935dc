/*
 * Gives a node twenty-three child components at ordinals 1 through 23. Each read-only property
 * creates its child on first read, sets this node as Parent and a fixed Ordinal, and caches it in
 * a private field, so later reads return the same instance and never null. The properties are
 * independent: reading one neither creates nor resets another, and no member replaces a child once
 * it exists. Child types such as ST, ID, DTM and CWE repeat across ordinals, so the ordinal rather
 * than the type tells those children apart.
 */
namespace ZensaLor.Core.Hl7
{
	public class XAD : HL7Node
	{
		/// <summary>
		/// All twenty-three backing fields start null and are written only by their own getter,
		/// once.
		/// </summary>
		private SAD _streetAddress_01;

		private ST _otherDesignation_02;

		private ST _city_03;

		private ST _stateOrProvince_04;

		private ST _zipOrPostalCode_05;

		private ID _country_06;

		private ID _addressType_07;

		private ST _otherGeographicDesignation_08;

		private IS _countyParishCode_09;

		private IS _censusTract_10;

		private ID _addressRepresentationCode_11;

		private DR _addressValidityRange_12;

		private DTM _effectiveDate_13;

		private DTM _expirationDate_14;

		private CWE _expirationReason_15;

		private ID _temporaryIndicator_16;

		private ID _badAddressIndicator_17;

		private ID _addressUsage_18;

		private ST _addressee_19;

		private ST _comment_20;

		private NM _preferenceOrder_21;

		private CWE _protectionCode_22;

		private EI _addressIdentifier_23;

		/// <summary>
		/// StreetAddress_01
		/// </summary>
		public SAD StreetAddress_01
		{
			get
			{
				// Copying the field to a local lets the null test and the returned value use one
				// read of the field.
				var result = _streetAddress_01;
				if (result == null)
				{
					// The assignment inside the return stores the new SAD and returns it in one
					// step; a first read therefore yields a child whose Parent is this XAD and
					// whose Ordinal is 1.
					return (_streetAddress_01 = new SAD
					{
						Parent = this,
						Ordinal = 1
					});
				}
				// Reached on every read after the first, returning the instance cached above.
				return result;
			}
		}

		/// <summary>
		/// OtherDesignation_02
		/// </summary>
		public ST OtherDesignation_02
		{
			get
			{
				var result = _otherDesignation_02;
				if (result == null)
				{
					// From here on every property repeats the pattern of StreetAddress_01,
					// changing only the child type, the backing field and the ordinal.
					return (_otherDesignation_02 = new ST
					{
						Parent = this,
						Ordinal = 2
					});
				}
				return result;
			}
		}

		/// <summary>
		/// City_03
		/// </summary>
		public ST City_03
		{
			get
			{
				var result = _city_03;
				if (result == null)
				{
					return (_city_03 = new ST
					{
						Parent = this,
						Ordinal = 3
					});
				}
				return result;
			}
		}

		/// <summary>
		/// StateOrProvince_04
		/// </summary>
		public ST StateOrProvince_04
		{
			get
			{
				var result = _stateOrProvince_04;
				if (result == null)
				{
					return (_stateOrProvince_04 = new ST
					{
						Parent = this,
						Ordinal = 4
					});
				}
				return result;
			}
		}

		/// <summary>
		/// ZipOrPostalCode_05
		/// </summary>
		public ST ZipOrPostalCode_05
		{
			get
			{
				var result = _zipOrPostalCode_05;
				if (result == null)
				{
					return (_zipOrPostalCode_05 = new ST
					{
						Parent = this,
						Ordinal = 5
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Country_06
		/// </summary>
		public ID Country_06
		{
			get
			{
				var result = _country_06;
				if (result == null)
				{
					// Country_06 and AddressType_07 both create ID children; only the Ordinal, 6
					// versus 7, tells them apart in the tree.
					return (_country_06 = new ID
					{
						Parent = this,
						Ordinal = 6
					});
				}
				return result;
			}
		}

		/// <summary>
		/// AddressType_07
		/// </summary>
		public ID AddressType_07
		{
			get
			{
				var result = _addressType_07;
				if (result == null)
				{
					return (_addressType_07 = new ID
					{
						Parent = this,
						Ordinal = 7
					});
				}
				return result;
			}
		}

		/// <summary>
		/// OtherGeographicDesignation_08
		/// </summary>
		public ST OtherGeographicDesignation_08
		{
			get
			{
				var result = _otherGeographicDesignation_08;
				if (result == null)
				{
					return (_otherGeographicDesignation_08 = new ST
					{
						Parent = this,
						Ordinal = 8
					});
				}
				return result;
			}
		}

		/// <summary>
		/// CountyParishCode_09
		/// </summary>
		public IS CountyParishCode_09
		{
			get
			{
				var result = _countyParishCode_09;
				if (result == null)
				{
					// Ordinals 9 and 10 both hold IS children, each cached separately.
					return (_countyParishCode_09 = new IS
					{
						Parent = this,
						Ordinal = 9
					});
				}
				return result;
			}
		}

		/// <summary>
		/// CensusTract_10
		/// </summary>
		public IS CensusTract_10
		{
			get
			{
				var result = _censusTract_10;
				if (result == null)
				{
					return (_censusTract_10 = new IS
					{
						Parent = this,
						Ordinal = 10
					});
				}
				return result;
			}
		}

		/// <summary>
		/// AddressRepresentationCode_11
		/// </summary>
		public ID AddressRepresentationCode_11
		{
			get
			{
				var result = _addressRepresentationCode_11;
				if (result == null)
				{
					return (_addressRepresentationCode_11 = new ID
					{
						Parent = this,
						Ordinal = 11
					});
				}
				return result;
			}
		}

		/// <summary>
		/// AddressValidityRange_12
		/// </summary>
		public DR AddressValidityRange_12
		{
			get
			{
				var result = _addressValidityRange_12;
				if (result == null)
				{
					// Ordinal 12 is the one DR child in this class.
					return (_addressValidityRange_12 = new DR
					{
						Parent = this,
						Ordinal = 12
					});
				}
				return result;
			}
		}

		/// <summary>
		/// EffectiveDate_13
		/// </summary>
		public DTM EffectiveDate_13
		{
			get
			{
				var result = _effectiveDate_13;
				if (result == null)
				{
					// EffectiveDate_13 and ExpirationDate_14 both create DTM children at
					// consecutive ordinals.
					return (_effectiveDate_13 = new DTM
					{
						Parent = this,
						Ordinal = 13
					});
				}
				return result;
			}
		}

		/// <summary>
		/// ExpirationDate_14
		/// </summary>
		public DTM ExpirationDate_14
		{
			get
			{
				var result = _expirationDate_14;
				if (result == null)
				{
					return (_expirationDate_14 = new DTM
					{
						Parent = this,
						Ordinal = 14
					});
				}
				return result;
			}
		}

		/// <summary>
		/// ExpirationReason_15
		/// </summary>
		public CWE ExpirationReason_15
		{
			get
			{
				var result = _expirationReason_15;
				if (result == null)
				{
					// ExpirationReason_15 and ProtectionCode_22 are the two CWE children, at
					// ordinals 15 and 22.
					return (_expirationReason_15 = new CWE
					{
						Parent = this,
						Ordinal = 15
					});
				}
				return result;
			}
		}

		/// <summary>
		/// TemporaryIndicator_16
		/// </summary>
		public ID TemporaryIndicator_16
		{
			get
			{
				var result = _temporaryIndicator_16;
				if (result == null)
				{
					// Ordinals 16, 17 and 18 are all ID children, built and cached the same way as
					// the others.
					return (_temporaryIndicator_16 = new ID
					{
						Parent = this,
						Ordinal = 16
					});
				}
				return result;
			}
		}

		/// <summary>
		/// BadAddressIndicator_17
		/// </summary>
		public ID BadAddressIndicator_17
		{
			get
			{
				var result = _badAddressIndicator_17;
				if (result == null)
				{
					return (_badAddressIndicator_17 = new ID
					{
						Parent = this,
						Ordinal = 17
					});
				}
				return result;
			}
		}

		/// <summary>
		/// AddressUsage_18
		/// </summary>
		public ID AddressUsage_18
		{
			get
			{
				var result = _addressUsage_18;
				if (result == null)
				{
					return (_addressUsage_18 = new ID
					{
						Parent = this,
						Ordinal = 18
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Addressee_19
		/// </summary>
		public ST Addressee_19
		{
			get
			{
				var result = _addressee_19;
				if (result == null)
				{
					return (_addressee_19 = new ST
					{
						Parent = this,
						Ordinal = 19
					});
				}
				return result;
			}
		}

		/// <summary>
		/// Comment_20
		/// </summary>
		public ST Comment_20
		{
			get
			{
				var result = _comment_20;
				if (result == null)
				{
					// Comment_20 is an ST child like ordinals 2, 3, 4, 5, 8 and 19; the property
					// name, not the type, says which one is wanted.
					return (_comment_20 = new ST
					{
						Parent = this,
						Ordinal = 20
					});
				}
				return result;
			}
		}

		/// <summary>
		/// PreferenceOrder_21
		/// </summary>
		public NM PreferenceOrder_21
		{
			get
			{
				var result = _preferenceOrder_21;
				if (result == null)
				{
					// PreferenceOrder_21 is the only NM child; like every property here, reading
					// it creates the child if absent.
					return (_preferenceOrder_21 = new NM
					{
						Parent = this,
						Ordinal = 21
					});
				}
				return result;
			}
		}

		/// <summary>
		/// ProtectionCode_22
		/// </summary>
		public CWE ProtectionCode_22
		{
			get
			{
				var result = _protectionCode_22;
				if (result == null)
				{
					return (_protectionCode_22 = new CWE
					{
						Parent = this,
						Ordinal = 22
					});
				}
				return result;
			}
		}

		/// <summary>
		/// AddressIdentifier_23
		/// </summary>
		public EI AddressIdentifier_23
		{
			get
			{
				var result = _addressIdentifier_23;
				if (result == null)
				{
					// Ordinal 23 is the highest in this class; ordinals run from 1 to 23 with no
					// gaps or repeats.
					return (_addressIdentifier_23 = new EI
					{
						Parent = this,
						Ordinal = 23
					});
				}
				return result;
			}
		}
	}
}
