/*
 * Holds one product registration record as a serializable data-contract object whose
 * database-backed properties raise PropertyChanged only when their value actually changes. Derived
 * properties translate stored codes and ids to enums through casts and EntityHelper, parse the
 * version text lazily and convert the Guid keys to and from upper-case strings. Set fills product
 * and machine fields for a new record, and UpdateDatabaseFromUserRegistration copies
 * client-supplied fields onto a stored one. IsValid and TrialDaysRemaining judge the record
 * against today's date.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace ZensaLor.Model.Entity {
	[Serializable]
	[DataContract(IsReference=true)]
	public class Registration : INotifyPropertyChanged {
		private int _registrationId;
		private Guid _registrationKey;
		private Guid? _licenseKey;
		private int _productVersionId;
		private string _productTypeCode;
		private string _licenseTypeCode;
		private string _sid;
		private string _machineHardwareKey;
		private string _encryptedLicense;
		private string _licensee;
		private string _machineName;
		private string _windowsAccount;
		private string _ipAddress;
		private string _emailAddress;
		private string _state;
		private string _country;
		private string _city;
		private int _totalUses;
		private bool _disabled;
		private DateTime? _expiryDate;
		private DateTime? _returnedDateTime;
		private DateTime _modifiedDateTime;
		private DateTime _createdDateTime;
		private string _trialVersion;
		private bool _mustConnectToServer;
		private License _license;

		#region Notify changes support

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by each setter after its field is assigned, so handlers read the new value; with
		/// no subscribers nothing is raised.
		/// </summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion Notify changes support

		#region Db Fields
		[DataMember]
		public int RegistrationId {
			get { return _registrationId; }
			set {
				// The early return stops a repeated assignment of the same value from raising
				// PropertyChanged; every setter below follows this pattern.
				if (value == _registrationId)
					return;

				_registrationId = value;
				OnPropertyChanged("RegistrationId");
			}
		}

		[DataMember]
		public Guid RegistrationKey {
			get { return _registrationKey; }
			set {
				if (value == _registrationKey)
					return;

				_registrationKey = value;
				OnPropertyChanged("RegistrationKey");
			}
		}

		[DataMember]
		public Guid? LicenseKey {
			get { return _licenseKey; }
			set {
				// Nullable comparison: null equals null, and null never equals a Guid, so clearing
				// or first setting the key both count as changes.
				if (value == _licenseKey)
					return;

				_licenseKey = value;
				OnPropertyChanged("LicenseKey");
			}
		}

		[DataMember]
		public int ProductVersionId {
			get { return _productVersionId; }
			set {
				if (value == _productVersionId)
					return;

				_productVersionId = value;
				OnPropertyChanged("ProductVersionId");
			}
		}

		[DataMember]
		public string ProductTypeCode {
			get { return _productTypeCode; }
			set {
				// String == compares content, so assigning an equal string from another instance
				// raises nothing.
				if (value == _productTypeCode)
					return;

				_productTypeCode = value;
				OnPropertyChanged("ProductTypeCode");
			}
		}

		[DataMember]
		public string LicenseTypeCode {
			get { return _licenseTypeCode; }
			set {
				if (value == _licenseTypeCode)
					return;

				_licenseTypeCode = value;
				OnPropertyChanged("LicenseTypeCode");
			}
		}

		[DataMember]
		public string Sid {
			get { return _sid; }
			set {
				if (value == _sid)
					return;

				_sid = value;
				OnPropertyChanged("Sid");
			}
		}

		[DataMember]
		public string MachineHardwareKey {
			get { return _machineHardwareKey; }
			set {
				if (value == _machineHardwareKey)
					return;

				_machineHardwareKey = value;
				OnPropertyChanged("MachineHardwareKey");
			}
		}

		[DataMember]
		public string EncryptedLicense {
			get { return _encryptedLicense; }
			set {
				if (value == _encryptedLicense)
					return;

				_encryptedLicense = value;
				OnPropertyChanged("EncryptedLicense");
			}
		}

		[DataMember]
		public string Licensee {
			get { return _licensee; }
			set {
				if (value == _licensee)
					return;

				_licensee = value;
				OnPropertyChanged("Licensee");
			}
		}

		[DataMember]
		public string MachineName {
			get { return _machineName; }
			set {
				if (value == _machineName)
					return;

				_machineName = value;
				OnPropertyChanged("MachineName");
			}
		}

		[DataMember]
		public string WindowsAccount {
			get { return _windowsAccount; }
			set {
				if (value == _windowsAccount)
					return;

				_windowsAccount = value;
				OnPropertyChanged("WindowsAccount");
			}
		}

		[DataMember]
		public string IpAddress {
			get { return _ipAddress; }
			set {
				if (value == _ipAddress)
					return;

				_ipAddress = value;
				OnPropertyChanged("IpAddress");
			}
		}

		[DataMember]
		public string EmailAddress {
			get { return _emailAddress; }
			set {
				if (value == _emailAddress)
					return;

				_emailAddress = value;
				OnPropertyChanged("EmailAddress");
			}
		}

		[DataMember]
		public string State {
			get { return _state; }
			set {
				if (value == _state)
					return;

				_state = value;
				OnPropertyChanged("State");
			}
		}

		[DataMember]
		public string Country {
			get { return _country; }
			set {
				if (value == _country)
					return;

				_country = value;
				OnPropertyChanged("Country");
			}
		}

		[DataMember]
		public string City {
			get { return _city; }
			set {
				if (value == _city)
					return;

				_city = value;
				OnPropertyChanged("City");
			}
		}

		[DataMember]
		public int TotalUses {
			get { return _totalUses; }
			set {
				if (value == _totalUses)
					return;

				_totalUses = value;
				OnPropertyChanged("TotalUses");
			}
		}

		[DataMember]
		public bool Disabled {
			get { return _disabled; }
			set {
				if (value == _disabled)
					return;

				_disabled = value;
				OnPropertyChanged("Disabled");
			}
		}

		[DataMember]
		public DateTime? ExpiryDate {
			get { return _expiryDate; }
			set {
				if (value == _expiryDate)
					return;

				_expiryDate = value;
				OnPropertyChanged("ExpiryDate");
			}
		}

		[DataMember]
		public DateTime? ReturnedDateTime {
			get { return _returnedDateTime; }
			set {
				if (value == _returnedDateTime)
					return;

				_returnedDateTime = value;
				OnPropertyChanged("ReturnedDateTime");
			}
		}

		[DataMember]
		public DateTime ModifiedDateTime {
			get { return _modifiedDateTime; }
			set {
				if (value == _modifiedDateTime)
					return;

				_modifiedDateTime = value;
				OnPropertyChanged("ModifiedDateTime");
			}
		}

		[DataMember]
		public DateTime CreatedDateTime {
			get { return _createdDateTime; }
			set {
				if (value == _createdDateTime)
					return;

				_createdDateTime = value;
				OnPropertyChanged("CreatedDateTime");
			}
		}

		[DataMember]
		public string TrialVersion {
			get { return _trialVersion; }
			set {
				if (value == _trialVersion)
					return;

				_trialVersion = value;
				OnPropertyChanged("TrialVersion");
			}
		}

		[DataMember]
		public bool MustConnectToServer {
			get { return _mustConnectToServer; }
			set {
				if (value == _mustConnectToServer)
					return;

				_mustConnectToServer = value;
				OnPropertyChanged("MustConnectToServer");
			}
		}

		[DataMember]
		public virtual License License {
			get { return _license; }
			set {
				if (value == _license)
					return;

				_license = value;
				OnPropertyChanged("License");
			}
		}

		/// <summary>
		/// Unlike the properties above, this auto-property raises no PropertyChanged when it
		/// changes.
		/// </summary>
		[DataMember]
		public bool Expired { get; set; }

		#endregion Db Fields
		#region Non-Db fields
		public const int CurrentEntityVersion = 1;

		public ProductVersion ProductVersionType {
			get {
				// The cast does no validation; an id with no matching enum member yields an
				// unnamed enum value.
				return (ProductVersion) ProductVersionId;
			}
			set {
				ProductVersionId = (int) value;
			}
		}

		public ProductType ProductType {
			get {
				return EntityHelper.ToProductType(ProductTypeCode);
			}
			set {
				// Only the first character of the enum member's name is stored, so members sharing
				// a first letter produce the same code; the getter relies on
				// EntityHelper.ToProductType to map it back.
				ProductTypeCode = value.ToString().Substring(0, 1).ToString(CultureInfo.InvariantCulture);
			}
		}

		public LicenseType LicenseType {
			get {
				return EntityHelper.ToLicenseType(LicenseTypeCode);
			}
			set {
				// Same one-character encoding as ProductType, taken through the string indexer
				// instead of Substring.
				LicenseTypeCode = value.ToString()[0].ToString(CultureInfo.InvariantCulture);
			}
		}

		private Version _version;

		public Version Version {
			// Parsed once and cached until VersionString is set again. Empty text gives version
			// 0.0; text such as "1" or "abc" makes the Version constructor throw on first read.
			get { return _version ?? (_version = string.IsNullOrEmpty(VersionString) ? new Version() : new Version(VersionString)); }
		}

		[DataMember]
		public string VersionString {
			// Never returns null. The setter clears the cached Version so the next read reparses,
			// but it raises no PropertyChanged.
			get { return _versionString ?? string.Empty; }
			set {
				_versionString = value;
				_version = null;
			}
		}

		private string _versionString;

		public int TrialDaysRemaining {
			get {
				if (ExpiryDate == null)
					return 0;

				// Example: expiry at midnight three days from today gives 3; an expiry 2.5 days
				// ahead truncates to 2; a past expiry gives a negative span that is clamped to 0.
				return Math.Max(0, (int) (ExpiryDate.Value - DateTime.Today).TotalDays);
			}
		}

		[DataMember]
		public int MaxTrialDays { get; set; }

		[DataMember]
		public string Error { get; set; }

		[DataMember]
		public int EntityVersion { get; set; }

		#endregion Non-Db fields
		#region Non-db properties

		public string RegistrationKeyString {
			get {
				// Uses the default hyphenated Guid format, upper-cased.
				return RegistrationKey.ToString().ToUpper();
			}

			set {
				Guid id;

				// Unparsable text is ignored and the key keeps its value. A real change raises
				// PropertyChanged for both RegistrationKey, through its setter, and this string
				// property.
				if (Guid.TryParse(value, out id) && id != RegistrationKey) {
					RegistrationKey = id;
					OnPropertyChanged("RegistrationKeyString");
				}
			}
		}

		public string LicenseKeyString {
			get {
				return (LicenseKey == null ? string.Empty : LicenseKey.ToString().ToUpper());
			}

			set {
				Guid id;

				// A parsed Guid replaces the key when it differs, which includes when the key was
				// null.
				if (Guid.TryParse(value, out id)) {
					if (id != LicenseKey) {
						LicenseKey = id;
						OnPropertyChanged("LicenseKeyString");
					}
				} else if (LicenseKey != null && string.IsNullOrEmpty(value)) {
					LicenseKey = null;
					OnPropertyChanged("LicenseKeyString");
				}
			}
		}

		public bool IsValid {
			get {
				// All four conditions must hold. The expiry check uses today's date, so a record
				// expiring today is still valid.
				return (!Disabled
				        && !string.IsNullOrEmpty(EncryptedLicense)
				        && !string.IsNullOrEmpty(MachineHardwareKey)
				        && (ExpiryDate == null || DateTime.Now.Date <= ExpiryDate));
			}
		}

		#endregion Non-db properties
		#region Non-db methods

		/// <summary>
		/// Order matters: the hardware key and Sid come from EntityHelper first, then an explicit
		/// machineHardwareKey overrides only the key while Sid keeps the helper's value. A null
		/// licensee leaves the current Licensee in place.
		/// </summary>
		public void Set(ProductVersion version, ProductType productType, LicenseType licenseType, string licensee = null, string machineHardwareKey = null) {
			ProductVersionType = version;
			ProductType = productType;
			LicenseType = licenseType;

			if (licensee != null)
				Licensee = licensee;

			string sid;
			MachineHardwareKey = EntityHelper.GetHardwareId(version, out sid);
			Sid = sid;

			if (machineHardwareKey != null)
				MachineHardwareKey = machineHardwareKey;
		}
	
		/// <summary>
		/// Throws if userRegistration is null. LicenseKey, MachineName and WindowsAccount are
		/// copied only when supplied, so a client that omits them does not erase stored values; the
		/// other copied fields are overwritten even with null. Disabled, ExpiryDate and
		/// EncryptedLicense are left untouched.
		/// </summary>
		public void UpdateDatabaseFromUserRegistration(Registration userRegistration) {
			EmailAddress = userRegistration.EmailAddress;
			MachineHardwareKey = userRegistration.MachineHardwareKey;
			Sid = userRegistration.Sid;

			// A null licensee is stored as an empty string.
			Licensee = (userRegistration.Licensee ?? string.Empty);

			if (userRegistration.LicenseKey != null)
				LicenseKey = userRegistration.LicenseKey;

			if (!string.IsNullOrEmpty(userRegistration.MachineName))
				MachineName = userRegistration.MachineName;

			if (!string.IsNullOrEmpty(userRegistration.WindowsAccount))
				WindowsAccount = userRegistration.WindowsAccount;

			IpAddress = userRegistration.IpAddress;
			// Setting VersionString also drops the cached Version, so the next read parses the
			// client's version text.
			VersionString = userRegistration.VersionString;
			ProductTypeCode = userRegistration.ProductTypeCode;
			ProductVersionId = userRegistration.ProductVersionId;
			LicenseTypeCode = userRegistration.LicenseTypeCode;
			TotalUses = userRegistration.TotalUses;
		}

		
		#endregion
	} // Registration
}
