using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>
    /// The file browser's logins, in folders under Root, with its options and a master password. Saved as JSON
    /// encrypted with a password (AES, key from the password); each login's own password stays encrypted for the
    /// current user unless written with PasswordHandling.Clear, for an export.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class FileBrowserConfiguration
    {
        private const int Iterations = 10000;

        /// <summary>How Write stores the logins' passwords.</summary>
        public enum PasswordHandling
        {
            /// <summary>As they are: encrypted for the current user.</summary>
            None,
            /// <summary>In clear text (the file itself is encrypted with the given password), for another user to import.</summary>
            Clear,
            /// <summary>Left encrypted for the current user: only the file's password protects the rest.</summary>
            WithMasterPassword
        }

        [JsonProperty]
        private string masterPasswordHash;

        [JsonProperty]
        public FolderItem Root { get; private set; } = new FolderItem { Name = "Logins" };

        /// <summary>The program remote files are opened with instead of a tab, if any.</summary>
        [JsonProperty]
        public string ViewingApplication { get; set; }

        /// <summary>How much of the end of a remote file is fetched to open it; 0 for all of it.</summary>
        [JsonProperty]
        public int DefaultTailSizeKiloBytes { get; set; }

        public IEnumerable<ConnectionSettings> Logins
        {
            get { return Root.Descendants().Where(item => item.Login != null).Select(item => item.Login); }
        }

        public IEnumerable<ConnectionSettings> connections
        {
            get { return Logins; }
        }

        /// <summary>Sets the master password (empty: none).</summary>
        public void SetDataProtection(SecureString password)
        {
            string text = password.Unwrap();
            if (text.Length == 0)
            {
                masterPasswordHash = null;
                return;
            }

            byte[] salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            masterPasswordHash = Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Hash(text, salt));
        }

        public void Save(SecureString password)
        {
            SetDataProtection(password);
        }

        /// <summary>Tells whether <paramref name="password"/> is the master password (any is, while none is set).</summary>
        public bool Load(SecureString password)
        {
            if (masterPasswordHash == null)
                return true;

            string[] parts = masterPasswordHash.Split(':');
            byte[] salt = Convert.FromBase64String(parts[0]);
            return Convert.ToBase64String(Hash(password.Unwrap(), salt)) == parts[1];
        }

        /// <summary>A copy of this configuration, if <paramref name="password"/> is its master password; else null.</summary>
        public FileBrowserConfiguration Read(SecureString password)
        {
            return Load(password) ? Deserialize(Serialize(this)) : null;
        }

        public static string Serialize(FileBrowserConfiguration configuration)
        {
            return JsonConvert.SerializeObject(configuration, Formatting.Indented);
        }

        public static FileBrowserConfiguration Deserialize(string text)
        {
            return JsonConvert.DeserializeObject<FileBrowserConfiguration>(text);
        }

        public static byte[] Write(FileBrowserConfiguration configuration)
        {
            return Write(configuration, new SecureString(), PasswordHandling.None);
        }

        /// <summary>The configuration encrypted with <paramref name="password"/>: 16 bytes salt, 16 bytes IV, the AES-encrypted JSON.</summary>
        public static byte[] Write(FileBrowserConfiguration configuration, SecureString password, PasswordHandling handling)
        {
            if (handling == PasswordHandling.Clear)
            {
                configuration = Deserialize(Serialize(configuration));
                foreach (ConnectionSettings login in configuration.Logins)
                {
                    string clear = login.Password.Unwrap();
                    string proxy = login.EncryptedProxyPassword != null ? login.ProxyPassword.Unwrap() : null;
                    login.EncryptedPassword = clear;
                    login.EncryptedProxyPassword = proxy;
                    login.ExportedWithUnencryptedPassword = true;
                }
            }

            byte[] salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            using (Aes aes = Aes.Create())
            using (var output = new MemoryStream())
            {
                aes.Key = Key(password, salt);
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(Serialize(configuration));
                    crypto.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static FileBrowserConfiguration Read(byte[] data)
        {
            return Read(data, new SecureString());
        }

        /// <summary>Reads what Write wrote; throws when the password is not the one it was written with.</summary>
        public static FileBrowserConfiguration Read(byte[] data, SecureString password)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key(password, data.Take(16).ToArray());
                aes.IV = data.Skip(16).Take(16).ToArray();
                using (var input = new CryptoStream(new MemoryStream(data, 32, data.Length - 32), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(input, Encoding.UTF8))
                {
                    return Deserialize(reader.ReadToEnd());
                }
            }
        }

        public static byte[] Encrypt(FileBrowserConfiguration configuration, SecureString password, PasswordHandling handling)
        {
            return Write(configuration, password, handling);
        }

        public static FileBrowserConfiguration Decrypt(byte[] data, SecureString password)
        {
            return Read(data, password);
        }

        private static byte[] Key(SecureString password, byte[] salt)
        {
            return Hash(password.Unwrap(), salt);
        }

        private static byte[] Hash(string password, byte[] salt)
        {
            using (var derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, Iterations))
                return derive.GetBytes(32);
        }
    }
}
