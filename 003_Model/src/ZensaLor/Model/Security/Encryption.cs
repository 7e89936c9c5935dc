using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZensaLor.Model.Security {
	/// <summary>
	/// Encrypts stored secrets (database passwords) with a key phrase: AES with a key derived from the phrase
	/// and a random salt and IV, kept with the cipher text as Base64.
	/// </summary>
	public static class Encryption {
		private const int SaltSize = 16;

		public static string SymmetricEncryptData(string data, string key) {
			var salt = new byte[SaltSize];
			using (var random = RandomNumberGenerator.Create())
				random.GetBytes(salt);

			using (var aes = CreateAes(key, salt))
			using (var output = new MemoryStream()) {
				output.Write(salt, 0, salt.Length);
				output.Write(aes.IV, 0, aes.IV.Length);
				using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
					var bytes = Encoding.UTF8.GetBytes(data);
					crypto.Write(bytes, 0, bytes.Length);
				}
				return Convert.ToBase64String(output.ToArray());
			}
		}

		/// <exception cref="FormatException">The data is not Base64.</exception>
		/// <exception cref="CryptographicException">The data was not encrypted with this key.</exception>
		public static string SymmetricDecryptData(string data, string key) {
			var bytes = Convert.FromBase64String(data);
			if (bytes.Length < SaltSize + 16)
				throw new CryptographicException("The encrypted data is too short.");

			var salt = new byte[SaltSize];
			Array.Copy(bytes, salt, SaltSize);
			using (var aes = CreateAes(key, salt)) {
				var iv = new byte[16];
				Array.Copy(bytes, SaltSize, iv, 0, iv.Length);
				aes.IV = iv;
				using (var decryptor = aes.CreateDecryptor()) {
					var offset = SaltSize + iv.Length;
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(bytes, offset, bytes.Length - offset));
				}
			}
		}

		private static Aes CreateAes(string key, byte[] salt) {
			var aes = Aes.Create();
			using (var derive = new Rfc2898DeriveBytes(key, salt, 10000))
				aes.Key = derive.GetBytes(32);
			return aes;
		}
	}
}
