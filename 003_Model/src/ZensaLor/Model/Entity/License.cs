/*
 * Describes one license: its key, the purchase key, product version and type codes, licensee,
 * call-home interval, seat count, optional expiry, creation time and disabled flag, plus links to
 * a Purchase and a list of Registration objects. Each stored property is a data member whose
 * setter raises PropertyChanged only when the value differs from the current one.
 * ProductVersionType, ProductType and LicenseType are unserialized enum views that read and write
 * the stored id and one-character codes. UpdateFrom copies a chosen subset of another license's
 * values through these setters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Globalization;

namespace ZensaLor.Model.Entity
{
	/// <summary>
	/// IsReference keeps object identity during data-contract serialization, so a License reached
	/// both directly and through a Purchase's Licenses list is written once and references between
	/// them survive a round trip.
	/// </summary>
	[Serializable]
	[DataContract( IsReference = true )]
	public class License: System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Starting with an empty list means Registrations returns a list rather than null until a
		/// caller assigns null.
		/// </summary>
		private List<Registration> _registrations = new List<Registration>();

		private Guid _licenseKey;

		private Guid _purchaseKey;

		private int _productVersionId;

		private string _productTypeCode;

		private string _licenseTypeCode;

		private string _licensee;

		private int _callHomeInDays;

		private int _numberOfLicenses;

		private DateTime? _expiryDate;

		private System.DateTime _createdDateTime;

		private bool _disabled;

		private Purchase _purchase;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// The local copy guards against the event losing its last handler between the check
			// and the call.
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if( ( propertyChanged != null ) )
			{
				propertyChanged( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
			}
		}

		[DataMember]
		public Guid LicenseKey
		{
			get
			{
				return this._licenseKey;
			}
			set
			{
				if( ( value != this._licenseKey ) )
				{
					this._licenseKey = value;
					this.OnPropertyChanged( "LicenseKey" );
				}
			}
		}

		[DataMember]
		public Guid PurchaseKey
		{
			get
			{
				return this._purchaseKey;
			}
			set
			{
				if( ( value != this._purchaseKey ) )
				{
					this._purchaseKey = value;
					this.OnPropertyChanged( "PurchaseKey" );
				}
			}
		}

		[DataMember]
		public int ProductVersionId
		{
			get
			{
				return this._productVersionId;
			}
			set
			{
				if( ( value != this._productVersionId ) )
				{
					this._productVersionId = value;
					this.OnPropertyChanged( "ProductVersionId" );
				}
			}
		}

		[DataMember]
		public string ProductTypeCode
		{
			get
			{
				return this._productTypeCode;
			}
			set
			{
				if( ( value != this._productTypeCode ) )
				{
					this._productTypeCode = value;
					this.OnPropertyChanged( "ProductTypeCode" );
				}
			}
		}

		[DataMember]
		public string LicenseTypeCode
		{
			get
			{
				return this._licenseTypeCode;
			}
			set
			{
				if( ( value != this._licenseTypeCode ) )
				{
					this._licenseTypeCode = value;
					this.OnPropertyChanged( "LicenseTypeCode" );
				}
			}
		}

		[DataMember]
		public string Licensee
		{
			get
			{
				return this._licensee;
			}
			set
			{
				if( ( value != this._licensee ) )
				{
					this._licensee = value;
					this.OnPropertyChanged( "Licensee" );
				}
			}
		}

		[DataMember]
		public int CallHomeInDays
		{
			get
			{
				return this._callHomeInDays;
			}
			set
			{
				if( ( value != this._callHomeInDays ) )
				{
					this._callHomeInDays = value;
					this.OnPropertyChanged( "CallHomeInDays" );
				}
			}
		}

		[DataMember]
		public int NumberOfLicenses
		{
			get
			{
				return this._numberOfLicenses;
			}
			set
			{
				if( ( value != this._numberOfLicenses ) )
				{
					this._numberOfLicenses = value;
					this.OnPropertyChanged( "NumberOfLicenses" );
				}
			}
		}

		[DataMember]
		public DateTime? ExpiryDate
		{
			get
			{
				return this._expiryDate;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null as different from any
				// date, so clearing an already empty expiry raises nothing.
				if( this._expiryDate != value )
				{
					this._expiryDate = value;
					this.OnPropertyChanged( "ExpiryDate" );
				}
			}
		}

		[DataMember]
		public System.DateTime CreatedDateTime
		{
			get
			{
				return this._createdDateTime;
			}
			set
			{
				if( ( value != this._createdDateTime ) )
				{
					this._createdDateTime = value;
					this.OnPropertyChanged( "CreatedDateTime" );
				}
			}
		}

		[DataMember]
		public bool Disabled
		{
			get
			{
				return this._disabled;
			}
			set
			{
				if( ( value != this._disabled ) )
				{
					this._disabled = value;
					this.OnPropertyChanged( "Disabled" );
				}
			}
		}

		[DataMember]
		public virtual Purchase Purchase
		{
			get
			{
				return this._purchase;
			}
			set
			{
				if( ( this._purchase != value ) )
				{
					this._purchase = value;
					this.OnPropertyChanged( "Purchase" );
				}
			}
		}

		[DataMember]
		public virtual List<ZensaLor.Model.Entity.Registration> Registrations
		{
			get
			{
				return this._registrations;
			}
			set
			{
				// This compares list references: assigning a different list with the same items
				// raises the event, while adding to or removing from the current list raises none.
				if( ( this._registrations != value ) )
				{
					this._registrations = value;
					this.OnPropertyChanged( "Registrations" );
				}
			}
		}

		public ProductVersion ProductVersionType
		{
			get
			{
				// The cast accepts any int, including values with no named ProductVersion member;
				// the setter goes through ProductVersionId, so the event raised is
				// ProductVersionId.
				return (ProductVersion)ProductVersionId;
			}
			set
			{
				ProductVersionId = (int)value;
			}
		}

		public ProductType ProductType
		{
			get
			{
				return EntityHelper.ToProductType( ProductTypeCode );
			}
			set
			{
				// Only the first character of the enum value's name is stored, under invariant
				// culture; for example a member named Standard is stored as "S". The getter
				// converts it back with EntityHelper.ToProductType.
				ProductTypeCode = value.ToString()[0].ToString( CultureInfo.InvariantCulture );
			}
		}

		public LicenseType LicenseType
		{
			get
			{
				return EntityHelper.ToLicenseType( LicenseTypeCode );
			}
			set
			{
				// Uses the same first-character encoding as ProductType, read back with
				// EntityHelper.ToLicenseType.
				LicenseTypeCode = value.ToString()[0].ToString( CultureInfo.InvariantCulture );
			}
		}

		/// <summary>
		/// Assigns through the setters, so each value that actually changes raises its own event.
		/// ProductVersionId, ExpiryDate, CreatedDateTime, Purchase and Registrations keep their
		/// current values, and a null other throws NullReferenceException.
		/// </summary>
		public void UpdateFrom( License other )
		{
			this.LicenseKey = other.LicenseKey;
			this.PurchaseKey = other.PurchaseKey;
			// The type codes pass through the enum properties, so the stored code is rebuilt from
			// EntityHelper's result and the first-letter encoding rather than copied as is.
			this.ProductType = other.ProductType;
			this.LicenseType = other.LicenseType;
			this.Licensee = other.Licensee;
			this.CallHomeInDays = other.CallHomeInDays;
			this.Disabled = other.Disabled;
			this.NumberOfLicenses = other.NumberOfLicenses;
		}
	}
}
