using ZensaLor.Model.Entity;

namespace ZensaLor.Model.License {
	/// <summary>
	/// The licence state of this installation, which every licence gate of the program reads. It is unlicensed until
	/// <see cref="Initialize"/> has had a registration checked by a validator.
	/// </summary>
	public static class LicenseChecker {
		private static Registration _registration = new Registration();

		public static Registration Registration {
			get { return _registration; }
		}

		/// <summary>Checks <paramref name="registration"/> with <paramref name="validator"/> and makes it the licence state.</summary>
		public static void Initialize(Registration registration, ILicenseValidator validator) {
			validator.Validate(registration);
			_registration = registration;
		}
	} // LicenseChecker
}
