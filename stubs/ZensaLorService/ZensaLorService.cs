// Stand-in for the ZensaLor licence and web service (the vendor's server behind IZensaLorService), which can't be
// reached here. It refuses every licence: validation answers "disabled", registration and trial requests are refused,
// the update check finds nothing new, usage events are dropped, and the vendor's purchase operations find nothing.
using System;
using System.Collections.Generic;
using ZensaLor.Model;
using ZensaLor.Model.Entity;

namespace ZensaLor.Service {
	public class ZensaLorService : IZensaLorService {
		private const string Refused = "The licence service is not available: ZensaLor is not licensed here.";

		public ValidateLicenseResponse ValidateRegistration(Registration registration) {
			return new ValidateLicenseResponse { IsDisabled = true, Message = Refused };
		}

		public Registration Register(Registration registration) {
			return RefuseRegistration(registration);
		}

		public Registration RequestTrialLicense(Registration registration) {
			return RefuseRegistration(registration);
		}

		private static Registration RefuseRegistration(Registration registration) {
			registration.Disabled = true;
			registration.EncryptedLicense = null;
			registration.Error = Refused;
			return registration;
		}

		public void Deregister(Registration registration, Guid redemptionKey) {
		}

		public NewVersionResult CheckForNewVersion(Registration registration) {
			return new NewVersionResult { Disabled = true, ServerDateTime = DateTime.Now };
		}

		public void UpdateRegistration(Registration registration) {
		}

		public void LogEvents(List<EventHistory> eventHistories) {
		}

		public List<License> SubmitPurchase(Purchase purchase, ProductType productType, LicenseType licenseType, DateTime? expiryDateTime, int numberOfKeysToGenerate, int numberOfLicenesPerKey) {
			return new List<License>();
		}

		public List<Purchase> ListPurchases(Guid? purchaseKey, string other) {
			return new List<Purchase>();
		}

		public List<License> GetLicenses(Guid purchaseKey) {
			return new List<License>();
		}

		public void UpdateLicense(License license) {
		}
	}
}
