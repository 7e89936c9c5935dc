/*
 * A saved connection profile for the file browser that is stored as JSON and read back through the
 * two static helpers. Plain settings sit in ordinary properties. The two passwords are held in
 * memory as SecureString and are persisted only as base64 DPAPI blobs bound to the current Windows
 * user. Setting a password encrypts it at once. Setting the encrypted text clears the cached
 * SecureString, so the next read decrypts that text lazily.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace ZensaLor.Views.FileBrowser
{
    public class ConnectionSettings
    {
        public EventHandler SaveRequested;
        /// <summary>
        /// A fresh Guid is made for each new instance. The [JsonProperty] on Key lets Json.NET call
        /// the private setter, so a loaded profile keeps its saved identity instead of getting a
        /// new one.
        /// </summary>
        private Guid _key = Guid.NewGuid();
        private string _settingName;
        private LoginType _loginType;
        private bool _savePassword;
        private bool _requiresLogin;
        /// <summary>
        /// This set is readonly and has only a getter, so Json.NET fills the existing set during
        /// deserialization rather than replacing it.
        /// </summary>
        private readonly HashSet<string> _acceptedCertificates = new HashSet<string>();

        [JsonProperty]
        public Guid Key
        {
            get { return _key; }
            private set { _key = value; }
        }

        public string SettingName
        {
            get { return _settingName; }
            set { _settingName = value; }
        }

        public LoginType LoginType
        {
            get { return _loginType; }
            set { _loginType = value; }
        }

        public bool SavePassword
        {
            get { return _savePassword; }
            set { _savePassword = value; }
        }

        public bool RequiresLogin
        {
            get { return _requiresLogin; }
            set { _requiresLogin = value; }
        }

        [JsonProperty]
        public HashSet<string> AcceptedCertificates
        {
            get { return _acceptedCertificates; }
        }

        public string Description
        {
            get
            {
                if (LoginType == LoginType.File)
                {
                    return $"File://{Directory}";
                }
                return $"{Server}:{Port} {(Directory.StartsWith("/") || Directory.StartsWith(@"\") ? string.Empty : "/")}{Directory}";
            }
        }

        public string Comment { get; set; }
        public string Server { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// This is excluded from JSON so the plain value is never written out, and only
        /// EncryptedPassword is persisted.
        /// </summary>
        [JsonIgnore]
        public SecureString Password
        {
            get
            {
                // The password is decrypted on first read and then cached. Any failure, such as
                // invalid base64 or a blob protected by another Windows user, yields an empty
                // password instead of an exception.
                if (_password == null)
                {
                    try
                    {
                        _password = string.IsNullOrEmpty(_encryptedPassword) ? new SecureString() : DecryptText(EncryptedPassword);
                    }
                    catch
                    {
                        _password = new SecureString();
                    }
                }

                return _password;
            }
            set
            {
                // The caller's instance is stored as given, and null becomes an empty
                // SecureString. The blob is always recomputed, so even an empty password is saved
                // as a protected value.
                _password = value ?? new SecureString();
                _encryptedPassword = ConvertToString(_password);
            }
        }

        [JsonIgnore]
        public bool PasswordWasReset { get; set; }

        [JsonProperty]
        public bool ExportedWithUnencryptedPassword { get; internal set; }

        /// <summary>
        /// Json.NET reads and writes this property. The [JsonProperty] attribute allows the
        /// internal setter to be used when loading.
        /// </summary>
        [JsonProperty]
        public string EncryptedPassword
        {
            get { return _encryptedPassword; }
            internal set
            {
                // The cache is dropped so that the next Password read decrypts this new blob
                // instead of returning a stale value.
                _password = null;
                _encryptedPassword = value;
            }
        }

        public string Directory
        {
            get { return _directory ?? "/"; }
            set { _directory = value; }
        }

        public bool Passive
        {
            get { return _passive; }
            set { _passive = value; }
        }

        public bool Utf8Encoding
        {
            get { return _utf8Encoding; }
            set { _utf8Encoding = value; }
        }

        public bool UseProxy
        {
            get { return _useProxy; }
            set { _useProxy = value; }
        }

        public string ProxyServer
        {
            get { return _proxyServer; }
            set { _proxyServer = value; }
        }

        public int ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        public string ProxyUser
        {
            get { return _proxyUser; }
            set { _proxyUser = value; }
        }

        [JsonIgnore]
        public SecureString ProxyPassword
        {
            // The lazy decryption here has no try/catch, so a decryption error reaches the caller.
            // A null value set earlier reads back as an empty SecureString, because an empty
            // string was encrypted.
            get { return _proxyPassword ?? (_proxyPassword = string.IsNullOrEmpty(_encryptedProxyPassword) ? new SecureString() : DecryptText(EncryptedProxyPassword)); }
            set
            {
                _proxyPassword = value;
                _encryptedProxyPassword = ConvertToString(value);
            }
        }

        /// <summary>
        /// Unlike EncryptedPassword, this setter is public, so Json.NET sets it without needing an
        /// attribute.
        /// </summary>
        public string EncryptedProxyPassword
        {
            get { return _encryptedProxyPassword; }
            set
            {
                _proxyPassword = null;
                _encryptedProxyPassword = value;
            }
        }

        public FtpProxyType ProxyType
        {
            get { return _proxyType; }
            set { _proxyType = value; }
        }

        public FtpProxyAuthentication ProxyAuthenticationMethod
        {
            get { return _proxyAuthenticationMethod; }
            set { _proxyAuthenticationMethod = value; }
        }

        public FtpSecurity SecurityMode
        {
            get { return _securityMode; }
            set { _securityMode = value; }
        }

        public TlsVersion TlsVersion
        {
            get { return _tlsVersion; }
            set { _tlsVersion = value; }
        }

        public TlsCipherSuite TlsCipherSuite
        {
            get { return _tlsCipherSuite; }
            set { _tlsCipherSuite = value; }
        }

        public bool ClearCommandChannel
        {
            get { return _clearCommandChannel; }
            set { _clearCommandChannel = value; }
        }

        public bool EnableCompression
        {
            get { return _enableCompression; }
            set { _enableCompression = value; }
        }

        public string PrivateKey
        {
            get { return _privateKey; }
            set { _privateKey = value; }
        }

        public string Certificate
        {
            get { return _certificate; }
            set { _certificate = value; }
        }

        public int KeepAliveIntervalInMinutes
        {
            get { return _keepAliveInterval; }
            set { _keepAliveInterval = value; }
        }

        public int ConnectionTimeoutInSeconds
        {
            get { return _connectionTimeout; }
            set { _connectionTimeout = value; }
        }

        public bool DoNotSendAbort
        {
            get { return _doNotSendAbort; }
            set { _doNotSendAbort = value; }
        }

        public bool DoNotSendSignals
        {
            get { return _doNotSendSignals; }
            set { _doNotSendSignals = value; }
        }

        public bool ForceListHiddenFiles
        {
            get { return _forceListHiddenFiles; }
            set { _forceListHiddenFiles = value; }
        }

        public bool KeepAliveDuringTransfer
        {
            get { return _keepAliveDuringTransfer; }
            set { _keepAliveDuringTransfer = value; }
        }

        public bool IgnorePassiveModeAddress
        {
            get { return _ignorePassiveModeAddress; }
            set { _ignorePassiveModeAddress = value; }
        }

        public bool ConnectPassiveLater
        {
            get { return _connectPassiveLater; }
            set { _connectPassiveLater = value; }
        }

        public bool DontDetectFeatures
        {
            get { return _dontDetectFeatures; }
            set { _dontDetectFeatures = value; }
        }

        public TransferMode TransferMode
        {
            get { return _transferMode; }
            set { _transferMode = value; }
        }

        /// <summary>
        /// This slot holds any runtime object and is never persisted.
        /// </summary>
        [JsonIgnore]
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Enums are written by name. Public properties are included unless marked [JsonIgnore], so
        /// the get-only Description also appears in the output.
        /// </summary>
        internal static string SerializeSettings(ConnectionSettings settings)
        {
            return JsonConvert.SerializeObject(settings, Formatting.Indented, new StringEnumConverter());
        }

        internal static ConnectionSettings DeserializeSettings(string text)
        {
            // No converter is passed here, but Json.NET still parses enum names from strings.
            // Properties are applied in JSON order, and the EncryptedPassword setter clears any
            // cached password.
            return JsonConvert.DeserializeObject<ConnectionSettings>(text);
        }

        /// <summary>
        /// The steps run as base64 decode, then DPAPI unprotect with CurrentUser scope and no extra
        /// entropy, then UTF-8 decode. Only the same Windows user can decrypt the result.
        /// </summary>
        private SecureString DecryptText(string text)
        {
            return ConvertToSecureString(Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser)));
        }

        /// <summary>
        /// Despite its name, this method encrypts. It reverses DecryptText: the text is extracted,
        /// encoded as UTF-8, DPAPI-protected for the current user and base64-encoded. The plain
        /// text briefly exists as a managed string.
        /// </summary>
        private string ConvertToString(SecureString secureString)
        {
            var bytes = Encoding.UTF8.GetBytes(ConvertFromSecureString(secureString));

            return Convert.ToBase64String(ProtectedData.Protect(bytes, null, DataProtectionScope.CurrentUser));
        }

        private static SecureString ConvertToSecureString(string text)
        {
            var secureString = new SecureString();
            // A null input gives an empty SecureString.
            foreach (char c in text ?? string.Empty)
            {
                secureString.AppendChar(c);
            }

            return secureString;
        }

        private static string ConvertFromSecureString(SecureString secureString)
        {
            if (secureString == null)
            {
                return string.Empty;
            }

            // The secret is copied into an unmanaged Unicode buffer. The finally block zeroes and
            // frees that buffer even if reading the string fails.
            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        public override string ToString()
        {
            return Description;
        }
        /// <summary>
        /// Passive mode is on by default.
        /// </summary>
        private bool _passive = true;
        private string _directory;
        public bool _utf8Encoding = true;
        private bool _useProxy;
        private string _proxyServer;
        private int _proxyPort;
        private string _proxyUser;
        private FtpProxyType _proxyType;
        private FtpProxyAuthentication _proxyAuthenticationMethod;
        private FtpSecurity _securityMode;
        /// <summary>
        /// Both TLS settings default to All, which leaves protocol and cipher choice open unless a
        /// profile narrows it.
        /// </summary>
        private TlsVersion _tlsVersion = TlsVersion.All;
        private TlsCipherSuite _tlsCipherSuite = TlsCipherSuite.All;
        private bool _clearCommandChannel;
        private bool _enableCompression;
        private string _privateKey;
        private string _certificate;
        /// <summary>
        /// The defaults are five minutes for keep-alive and ten seconds for the connection timeout,
        /// matching the units in the property names.
        /// </summary>
        private int _keepAliveInterval = 5;
        private int _connectionTimeout = 10;
        private bool _doNotSendAbort;
        private bool _doNotSendSignals;
        private bool _forceListHiddenFiles;
        private bool _keepAliveDuringTransfer;
        private bool _ignorePassiveModeAddress;
        private bool _connectPassiveLater;
        private bool _dontDetectFeatures;
        private TransferMode _transferMode;

        /// <summary>
        /// Each password is kept in two forms: a cached SecureString, which may be null until first
        /// read, and the persisted encrypted text. Whichever setter ran last decides which form is
        /// authoritative.
        /// </summary>
        private SecureString _password;
        private string _encryptedPassword;

        private SecureString _proxyPassword;
        private string _encryptedProxyPassword;

        private object _tag;
    }
}
