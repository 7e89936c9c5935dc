/*
 * Tests Registration.IsValid by changing one input at a time from a valid case: disabled, no
 * license, an empty hardware key or a past expiry date each make it invalid, while a null expiry
 * date is still valid.
 */
using System;
using Xunit;
using ZensaLor.Model.Entity;

namespace ZensaLor.Tests.Model {
	public class RegistrationTests {
		[Theory]
		[InlineData(false, "license", "hardware", 1, true)]
		[InlineData(false, null, "hardware", 1, false)]
		[InlineData(false, "license", "", 1, false)]
		[InlineData(false, "license", "hardware", -1, false)]
		[InlineData(true, "license", "hardware", 1, false)]
		[InlineData(false, "license", "hardware", null, true)]
		public void IsValidNeedsAnEnabledUnexpiredLicenseBoundToHardware(bool disabled, string encryptedLicense, string hardwareKey, int? expiresInDays, bool valid) {
			var registration = new Registration {
				Disabled = disabled,
				EncryptedLicense = encryptedLicense,
				MachineHardwareKey = hardwareKey,
				ExpiryDate = expiresInDays == null ? (DateTime?) null : DateTime.Today.AddDays(expiresInDays.Value)
			};

			Assert.Equal(valid, registration.IsValid);
		}
	}
}
