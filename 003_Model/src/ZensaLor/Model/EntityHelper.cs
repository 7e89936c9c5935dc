using System;
using System.Globalization;
using System.Reflection;
using System.Security.Principal;
using ZensaLor.Model.Entity;

namespace ZensaLor.Model {
	/// <summary>
	/// Conversions and machine facts shared by the licensing entities.
	/// </summary>
	public static class EntityHelper {
		/// <summary>The version of the running program.</summary>
		public static Version Version {
			get { return (Assembly.GetEntryAssembly() ?? typeof(EntityHelper).Assembly).GetName().Version; }
		}

		/// <summary>Product type from its one-letter code (the first letter of its name).</summary>
		public static ProductType ToProductType(string code) {
			return FromCode(code, ProductType.NotSet);
		}

		/// <summary>Licence type from its one-letter code (the first letter of its name).</summary>
		public static LicenseType ToLicenseType(string code) {
			return FromCode(code, LicenseType.NotSet);
		}

		private static T FromCode<T>(string code, T notSet) where T : struct {
			if (string.IsNullOrEmpty(code))
				return notSet;

			foreach (T value in Enum.GetValues(typeof(T)))
				if (string.Equals(value.ToString().Substring(0, 1), code, StringComparison.OrdinalIgnoreCase))
					return value;

			return notSet;
		}

		/// <summary>
		/// A key for this machine and product version; <paramref name="sid"/> receives the security identifier
		/// of the machine's domain, or the account name where the platform has none.
		/// </summary>
		public static string GetHardwareId(ProductVersion version, out string sid) {
			try {
				var user = WindowsIdentity.GetCurrent().User;
				sid = (user == null ? null : (user.AccountDomainSid ?? user).Value);
			} catch (Exception) {
				sid = null;
			}

			if (string.IsNullOrEmpty(sid))
				sid = Environment.UserDomainName + "\\" + Environment.UserName;

			var machine = string.Join("|", Environment.MachineName, Environment.ProcessorCount, Environment.OSVersion.Platform, Environment.Is64BitOperatingSystem, sid);
			return string.Format(CultureInfo.InvariantCulture, "{0}-{1:X8}", (int) version, Fnv1aHasher.ComputeHash(machine));
		}

		/// <summary>An event of the given kind, ready for IZensaLorService.LogEvents.</summary>
		public static EventHistory GenerateEventHistory(string kind, string note, int? first, int? second, int? third) {
			return new EventHistory {
				Kind = kind,
				Note = note,
				First = first,
				Second = second,
				Third = third,
				CreatedDateTime = DateTime.Now
			};
		}
	} // EntityHelper
}
