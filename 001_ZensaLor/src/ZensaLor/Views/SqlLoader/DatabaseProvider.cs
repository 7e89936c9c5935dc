using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using ZensaLor.Security;


namespace ZensaLor.Views.SqlLoader
{
    /// <summary>
    /// Contains database connection settings
    /// </summary>
    public class DatabaseProvider
    {
        public static readonly ProviderSettings[] Providers;

        static DatabaseProvider()
        {
            DefaultProfileName = string.Format("Default profile");
            Providers = new[]
                            {
                                new ProviderSettings(
                                    "ODBC",
                                    "System.Data.Odbc", 
                                    string.Empty, string.Empty, 
                                    "Server", string.Empty, -1, 
                                    "Database",
                                    "Integrated Security", "SSPI", 
                                    "User ID", "Password", 
                                    "Connection Timeout"),
                                new ProviderSettings(
                                    "OLE DB",
                                    "System.Data.OleDb",
                                    string.Empty, string.Empty,
                                    string.Empty, string.Empty, -1,
                                    "Initial Catalog",
                                    "Integrated Security", "SSPI",
                                    "User ID", "Password",
                                    "Connection Timeout"),
                                new ProviderSettings(
                                    "MySQL",
                                    "MySql.Data",
                                    string.Empty, string.Empty,
                                    "Server", "Port", 3306, "Database",
                                    string.Empty, string.Empty, 
                                    "User ID", "User Password", "Connection Timeout"),
                                new ProviderSettings(
                                    "PostgreSQL",
                                    "Npgsql",
                                    string.Empty, string.Empty,
                                    "Server", "Port", 5432, "Database",
                                    "Integrated Security", "SSPI", 
                                    "User ID", "Password",
                                    "Connection Timeout"),
                                new ProviderSettings(
                                    "PostgreSQL",
                                    "System.Data.OleDb",
                                    "Provider", "Npgsql",
                                    "Server", "Port", 5432, "Database",
                                    string.Empty, string.Empty, 
                                    "User ID", "Password",
                                    "Connection Timeout"),
                                new ProviderSettings(
                                    "MS SQL Server",
                                    "System.Data.SqlClient",
                                    "Data Source", string.Empty,
                                    string.Empty, string.Empty, -1, 
                                    "Initial Catalog",
                                    "Integrated Security", "True",
                                    "User ID", "Password",
                                    string.Empty),
                                new ProviderSettings(
                                    "MS SQL Server",
                                    "System.Data.SqlClient",
                                    "Data Source", "SqlNativeClient",
                                    string.Empty, string.Empty, -1,
                                    "Initial Catalog",
                                    string.Empty, string.Empty,
                                    string.Empty, "Password",
                                    string.Empty),
                                new ProviderSettings(
                                    "SQL Server CE",
                                    "System.Data.SqlServerCe.3.5",
                                    "Provider", string.Empty,
                                    string.Empty, string.Empty, -1,
                                    string.Empty,
                                    string.Empty, string.Empty, 
                                    string.Empty, string.Empty,
                                    string.Empty),
                                new ProviderSettings(
                                    "Oracle",
                                    "System.Data.OracleClient",
                                    string.Empty, string.Empty,
                                    string.Empty, string.Empty, -1,
                                    string.Empty,
                                    string.Empty, string.Empty, 
                                    string.Empty, string.Empty,
                                    string.Empty)
                            };
        }

        #region Private fields

        private const string ProfileRegKey = "SqlLoader\\";
        private string _profileName = DefaultProfileName;
        private string _connectionString;

        #endregion // Private fields

        private const string PasswordPlaceholder = "******";
        public static readonly string DefaultProfileName;

        #region C'tor

        public DatabaseProvider()
        {
            Server = string.Empty;
            Port = 0;
            Database = string.Empty;
            User = string.Empty;
            Password = string.Empty;

            LoadProfile(GetLastUsedProfileName());
        }

        #endregion // C'tor

        #region Public properties

        public string ProfileName
        {
            get
            {
                return !string.IsNullOrEmpty(_profileName) ? _profileName : DefaultProfileName;
            }
        }

        private ProviderSettings _provider;
        public ProviderSettings CurrentProvider
        {
            get { return _provider; }
            set
            {
                if (value == null)
                {
                    throw new Exception("Cannot set [null] as current provider");
                }
                _provider = value;
                _dbProviderFactory = null;
            }
        }

        #endregion // Public properties

        #region Private properties

        private DbProviderFactory _dbProviderFactory;
        private DbProviderFactory DbProviderFactory
        {
            get
            {
                if (_dbProviderFactory == null)
                {
                    try
                    {
                        _dbProviderFactory = DbProviderFactories.GetFactory(_provider.Assembly);
                    }
                    catch (Exception factoryEx)
                    {
                        if (string.Compare("MySql.Data", _provider.Assembly, true) == 0)
                        {
                            _dbProviderFactory = new global::MySql.Data.MySqlClient.MySqlClientFactory();
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
                return _dbProviderFactory;
            }
        }

        #endregion // Private properties

        #region Public methods

        /// <summary>
        /// UI string containing current databse settings
        /// </summary>
        public string Description
        {
            get
            {
                if (_provider == null)
                {
                    return string.Empty;
                }

                StringBuilder sb = new StringBuilder();
                sb.Append(ProfileName);
                sb.Append(" (");
                sb.Append(_provider.ProviderName);
                sb.Append(") ");
                if (_provider.SupportsServer && !string.IsNullOrEmpty(Server))
                {
                    sb.Append(Server);
                    if (_provider.SupportsPort && Port != 0)
                    {
                        sb.Append(":");
                        sb.Append(Port);
                    }
                    sb.Append('\\');
                }
                sb.Append(Database);

                return sb.ToString();
            }
        }

        /// <summary>
        /// Load profile from registry
        /// </summary>
        /// <returns>Name of the last used profile</returns>
        public string GetLastUsedProfileName()
        {
            RegistryKey key = Global.CurrentUser.OpenSubKey(ProfileRegKey); 
            return (key != null) ? key.GetValue("LastUsedProfile", string.Empty).ToString() : DefaultProfileName;
        }

        public void SaveLastUsedProfileName()
        {
            RegistryKey key = Global.CurrentUser.CreateSubKey(ProfileRegKey);
            key.SetValue("LastUsedProfile", ProfileName, RegistryValueKind.String);
        }

        public void SaveLastQuery(string query)
        {
            RegistryKey key = Global.CurrentUser.CreateSubKey(ProfileRegKey + ProfileName);
            key.SetValue("LastQuery", query, RegistryValueKind.String);
        }

        public string GetLastQuery()
        {
            RegistryKey key = Global.CurrentUser.OpenSubKey(ProfileRegKey + ProfileName);
            return (key != null) ? key.GetValue("LastQuery", string.Empty).ToString() : string.Empty;
        }

        /// <summary>
        /// Save current database profile to registry
        /// <param name="storePassword">
        /// If [true] then the encrypted password is saved. If no password is set, the password
        /// is taken from the connection string (unless it is the placeholder) and always saved.
        /// </param>
        /// </summary>
        public void SaveCurrent(bool storePassword)
        {
            RegistryKey key = Global.CurrentUser.CreateSubKey(ProfileRegKey + ProfileName);

            // Save the provider name
            key.SetValue("Provider", _provider.ProviderName, RegistryValueKind.String);
            key.SetValue("ProviderValue", _provider.ProviderValue, RegistryValueKind.String);
            key.SetValue("Server", Server, RegistryValueKind.String);
            key.SetValue("Database", Database, RegistryValueKind.String);
            key.SetValue("IntegratedSecurity", UseIntegratedSecurty.ToString(), RegistryValueKind.String);
            key.SetValue("User", User, RegistryValueKind.String);
            key.SetValue("Port", Port, RegistryValueKind.DWord);
            
            // Get the connection string
            var connStr = this._connectionString ?? string.Empty;

            // Use password from the connection string
            if (!string.IsNullOrEmpty(connStr) && Password == string.Empty)
            {
                string pass;
                if (GetPasswordValue(connStr, out pass))
                {
                    if (pass != PasswordPlaceholder)
                    {
                        Password = pass;
                    }
                }
                key.SetValue("Password", Encryption.SymmetricEncryptData(Password, ProfileRegKey), RegistryValueKind.String);
            }
            else
            {
                string encryptedPassword = storePassword ? Encryption.SymmetricEncryptData(Password, ProfileRegKey) : string.Empty; 
                key.SetValue("Password", encryptedPassword, RegistryValueKind.String);
            }

            // Save the connection string
            key.SetValue("ConnectionString", ReplacePassword(_connectionString ?? string.Empty, PasswordPlaceholder), RegistryValueKind.String);
        }

        public bool UserSetConnectionString
        {
            get { return !string.IsNullOrEmpty(_connectionString); }
        }

        /// <summary>
        /// Enumerates all registry as list of profile names
        /// </summary>
        /// <returns>List of all existing profile names</returns>
        public static IList<string> ProfileNames
        {
            get 
            {
                RegistryKey key = Global.CurrentUser.OpenSubKey(ProfileRegKey); 
                return (key != null) ? key.GetSubKeyNames() :  new string[0];
            }
        }

        /// <summary>
        /// Load profile by profile name
        /// </summary>
        /// <param name="profileName">Profile name to be loaed</param>
        /// <returns>True if profile was loaded; otherwise false</returns>
        public bool LoadProfile(string profileName)
        {
            try
            {
                _profileName = profileName;
                _dbProviderFactory = null;

                RegistryKey key = Global.CurrentUser.OpenSubKey(ProfileRegKey + ProfileName);
                if (key != null)
                {
                    _provider = Providers.FirstOrDefault(a => (string.Compare(a.ProviderName, key.GetValue("Provider", string.Empty).ToString(), true) == 0) && a.ProviderValue == key.GetValue("ProviderValue", string.Empty).ToString());
                    UseIntegratedSecurty = (string.Compare(key.GetValue("IntegratedSecurity", string.Empty).ToString(), "true", true) == 0);
                    User = key.GetValue("User", string.Empty).ToString();
                    try
                    {
                        Password = Encryption.SymmetricDecryptData(key.GetValue("Password", string.Empty).ToString(), ProfileRegKey);
                    }
                    catch (Exception)
                    {
                        Password = string.Empty;
                    }
                    Server = key.GetValue("Server", string.Empty).ToString();
                    Database = key.GetValue("Database", string.Empty).ToString();
                    Port = (int)key.GetValue("Port", 0);
                    string connStr = key.GetValue("ConnectionString", string.Empty).ToString();
                    if (!string.IsNullOrEmpty(connStr) && this.Password != string.Empty)
                    {
                        // Take out any PWD value in the connectionString and replace with the real password
                        connStr = ReplacePassword(connStr, this.Password);
                    }
                    SetConnectionString(connStr);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (_provider == null)
                {
                    _provider = Providers.First();
                }
            }
            return false;
        }

        public void DeleteProfile(string profileName)
        {
            try
            {
                if (string.Compare(profileName, DefaultProfileName, true) != 0)
                {
                    Global.CurrentUser.DeleteSubKeyTree(ProfileRegKey + profileName);
                }
            }
            catch (Exception)
            {
            }
        }

        private string PrivGetConnectionString()
        {
            // Get a new instance of a connection string builder
            var connStrBld = DbProviderFactory.CreateConnectionStringBuilder();
            if (connStrBld == null)
            {
                return string.Empty;
            }

            if (!string.IsNullOrEmpty(_provider.Provider))
            {
                connStrBld.Add(_provider.Provider, _provider.ProviderValue);
            }

            if (!string.IsNullOrEmpty(_provider.Server) && !string.IsNullOrEmpty(Server))
            {
                connStrBld.Add(_provider.Server, Server);
            }

            if (!string.IsNullOrEmpty(_provider.Port) && Port > 0)
            {
                connStrBld.Add(_provider.Port, Port);
            }

            if (!string.IsNullOrEmpty(_provider.Database) && !string.IsNullOrEmpty(Database))
            {
                connStrBld.Add(_provider.Database, Database);
            }

            if (!string.IsNullOrEmpty(_provider.IntegratedSecurity) && UseIntegratedSecurty)
            {
                connStrBld.Add(_provider.IntegratedSecurity, _provider.IntegratedSecurityTrueValue);
            }
            else
            {
                if (!string.IsNullOrEmpty(_provider.User) && !string.IsNullOrEmpty(User))
                {
                    connStrBld.Add(_provider.User, User);
                }

                if (!string.IsNullOrEmpty(_provider.Password))
                {
                    if (!string.IsNullOrEmpty(Password))
                    {
                        connStrBld.Add(_provider.Password, Password);
                    }
                }
            }

            return connStrBld.ConnectionString;
        }

        /// <summary>
        /// Get current connection string
        /// </summary>
        /// <param name="hidePassword">If true then password is removed from the connection string</param>
        /// <returns>Connection string</returns>
        public string GetConnectionString(bool hidePassword)
        {
            string result = string.IsNullOrEmpty(_connectionString) ? PrivGetConnectionString() : _connectionString;

            return hidePassword ? ReplacePassword(result, PasswordPlaceholder) : result;
        }

        /// <summary>
        /// Set custom connection string
        /// </summary>
        /// <param name="connectString"></param>
        public void SetConnectionString(string connectString)
        {
            _connectionString = (connectString ?? string.Empty).Trim();
        }

        #endregion // Public methods

        #region Private methods

        #endregion // Private methods

        #region Public properties

        public List<string> Options
        {
            get
            {
                var connStrBld = DbProviderFactory.CreateConnectionStringBuilder();
                return connStrBld.Keys.Cast<string>().ToList();
            }
        }

        public string Server { get; set; }

        public int Port { get; set; }

        public bool UseIntegratedSecurty { get; set; }

        public string Database { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
        #endregion // Public properties

        #region Support connection string handling methods

        /// <summary>
        /// Gets the value of a given property for a connection string
        /// </summary>
        /// <param name="connectionString">The connection string</param>
        /// <param name="propertyName">Name of the property to search for</param>
        /// <param name="propertyValue">[ref] Value of the property</param>
        /// <returns>
        /// True if the propertyName is found and sets the [ref] propertyvalue else false
        /// </returns>
        public static bool GetConnectionPropertyValue(string connectionString, string propertyName, out string propertyValue)
        {
            string value = string.Empty;
            string[] properties = connectionString.Split(';');
            foreach (string property in properties)
            {
                string[] tempProp = property.Split('=');
                if ((tempProp.Length == 2) && String.Compare(tempProp[0].Trim(), propertyName, true) == 0)
                {
                    propertyValue = tempProp[1];       // Set the return value
                    return true;                       // Done
                }
            }
            propertyValue = value;
            return false;
        }

        /// <summary>
        /// Replaces the password in the connection string
        /// </summary>
        /// <param name="connectionString">The existing connection string</param>
        /// <param name="password">New password</param>
        /// <returns>The updated connection string</returns>
        public string ReplacePassword(string connectionString, string password)
        {
            string pwd;
            if (GetConnectionPropertyValue(connectionString, "Password", out pwd))
            {
                connectionString = ReplaceConnectionProperty(connectionString, "Password", password);
            }
            else if (GetConnectionPropertyValue(connectionString, "User Password", out pwd))
            {
                connectionString = ReplaceConnectionProperty(connectionString, "User Password", password);
            }
            else if (GetConnectionPropertyValue(connectionString, _provider.Password, out pwd))
            {
                // Replace the value of this provider's password if found
                connectionString = ReplaceConnectionProperty(connectionString, _provider.Password, password);
            }
            return connectionString;
        }

        /// <summary>
        /// Gets the value of the password entry from a connection string
        /// </summary>
        /// <param name="connectionString">The connection string</param>
        /// <param name="passwordValue">[ref] Value of the password</param>
        /// <returns>True if the password entry was found and sets the returned password value</returns>
        public bool GetPasswordValue(string connectionString, out string passwordValue)
        {
            // Use the "Password" name
            if (GetConnectionPropertyValue(connectionString, "Password", out passwordValue))
            {
                return true;
            }
            else if (GetConnectionPropertyValue(connectionString, "User Password", out passwordValue))
            {
                return true;
            }
            else if (GetConnectionPropertyValue(connectionString, _provider.Password, out passwordValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Changes the value of a property in a connection string
        /// </summary>
        /// <param name="connectionString">A connection string</param>
        /// <param name="propertyName">The name of the property</param>
        /// <param name="newValue">The new value</param>
        /// <returns>The updated connection string</returns>
        public static string ReplaceConnectionProperty(string connectionString, string propertyName, string newValue)
        {
            // Note: This does not require the provider
            StringBuilder updatedConnectionString = new StringBuilder();
            string[] properties = connectionString.Split(';');
            bool propertyUpdated = false;
            foreach (string property in properties)
            {
                string[] tempProp = property.Split(new[] { '=' }, 2);
                if (tempProp.Length == 2)
                {
                    string propName = tempProp[0].Trim();
                    if (string.Compare(propName, propertyName, true) == 0)
                    {
                        if (!string.IsNullOrEmpty(newValue))
                        {
                            if (updatedConnectionString.Length > 0)
                            {
                                updatedConnectionString.Append(';');
                            }

                            updatedConnectionString.Append(propName);
                            updatedConnectionString.Append('=');
                            updatedConnectionString.Append(newValue);
                        }
                        propertyUpdated = true;
                    }
                    else
                    {
                        if (updatedConnectionString.Length > 0)
                        {
                            updatedConnectionString.Append(';');
                        }

                        updatedConnectionString.Append(propName);
                        updatedConnectionString.Append('=');
                        updatedConnectionString.Append(tempProp[1]);
                    }
                }
            }
            if (!propertyUpdated && !string.IsNullOrEmpty(newValue))
            {
                if (updatedConnectionString.Length > 0)
                {
                    updatedConnectionString.Append(';');
                }

                updatedConnectionString.Append(propertyName);
                updatedConnectionString.Append('=');
                updatedConnectionString.Append(newValue);
            }
            return updatedConnectionString.ToString();
        }

        public ConnectionProvider CreateConnectionProvider()
        {
            return new ConnectionProvider(this, DbProviderFactory);
        }

        #endregion // Support connection string handling methods
    }

    /// <summary>
    /// Contains provider settings i.e. how to build connection strings
    /// using provider-specific token names
    /// </summary>
    public class ProviderSettings
    {
        #region Constructors

        /// <summary>
        /// Default c'tor
        /// </summary>
        /// <param name="name">Public name of the provider e.g. MS SQL Server</param>
        /// <param name="assembly">Assembly name e.g. System.Data.SqlClient</param>
        /// <param name="provider">Name of provider property</param>
        /// <param name="providerValue">Value of provider property</param>
        /// <param name="server">Name of server property</param>
        /// <param name="port">Name of port property if used otherwise set to [null]</param>
        /// <param name="defaultPort">Default port number</param>
        /// <param name="database">Name of database property</param>
        /// <param name="integratedSecurity">Name of integrated security property</param>
        /// <param name="integratedSecurityTrueValue">Value for [true] for integrated security entry</param>
        /// <param name="user">Name of user property</param>
        /// <param name="password">Name of password property</param>
        /// <param name="connectionTimeout">Name of connection timeout property</param>
        public ProviderSettings(
            string name,
            string assembly,
            string provider,
            string providerValue,
            string server,
            string port, int defaultPort,
            string database,
            string integratedSecurity, string integratedSecurityTrueValue,
            string user,
            string password,
            string connectionTimeout)
        {
            this.ProviderName = name;
            this.Assembly = assembly;
            this.Provider = provider;
            this.ProviderValue = providerValue;
            this.Server = server;
            this.Port = port;
            this.DefaultPort = defaultPort;
            this.Database = database;
            this.IntegratedSecurity = integratedSecurity;
            this.IntegratedSecurityTrueValue = integratedSecurityTrueValue;
            this.User = user;
            this.Password = password;
            this.ConnectionTimeout = connectionTimeout;
        }

        #endregion // C'tor

        #region Public members

        /// <summary>
        /// Public name of the provider e.g. MS SQL Server
        /// </summary>
        public string ProviderName { get; set; }

        /// <summary>
        /// Assembly name e.g. System.Data.SqlClient
        /// </summary>
        public string Assembly { get; private set; }

        /// <summary>
        /// Name of provider property in connection string
        /// </summary>
        public string Provider { get; private set; }

        /// <summary>
        /// Value of provider property in connection string
        /// </summary>
        public string ProviderValue { get; private set; }

        /// <summary>
        /// Name of server property in a connection string
        /// </summary>
        public string Server { get; private set; }

        /// <summary>
        /// Name of port property in a connection string
        /// </summary>
        public string Port { get; private set; }

        /// <summary>
        /// Default port value
        /// </summary>
        public int DefaultPort { get; private set; }

        /// <summary>
        /// Name of database property in a connection string
        /// </summary>
        public string Database { get; private set; }

        /// <summary>
        /// Name of integrated security property in a connection string
        /// </summary>
        public string IntegratedSecurity { get; private set; }

        /// <summary>
        /// Value of integrated security property when using trusted connection
        /// </summary>
        public string IntegratedSecurityTrueValue { get; private set; }

        /// <summary>
        /// Name of user / username property in a connection string
        /// </summary>
        public string User { get; private set; }

        /// <summary>
        /// Name of password property in a connection string
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// Name of connection timeout property in a connection string
        /// </summary>
        public string ConnectionTimeout { get; private set; }

        #endregion // Public members

        #region Auxillary properties

        /// <summary>
        /// Gets a value indicating whether use can specify server in connection later
        /// </summary>
        public bool SupportsServer
        {
            get { return !string.IsNullOrEmpty(Server); }
        }

        /// <summary>
        /// Gets a value indicating whether use can specify server port in connection later
        /// </summary>
        public bool SupportsPort
        {
            get { return !string.IsNullOrEmpty(Port); }
        }

        /// <summary>
        /// Gets a value indicating whether use can trusted connection in later
        /// </summary>
        public bool SupportsIntegratedSecurity
        {
            get { return !string.IsNullOrEmpty(IntegratedSecurity); }
        }

        /// <summary>
        /// Gets a value indicating whether use can specify database in connection later
        /// </summary>
        public bool SupportsDatabase
        {
            get { return !string.IsNullOrEmpty(Database); }
        }

        /// <summary>
        /// Gets a value indicating whether use can specify a user name in connection later
        /// </summary>
        public bool SupportsUser
        {
            get { return !string.IsNullOrEmpty(User); }
        }

        /// <summary>
        /// Gets a value indicating whether use can specify password in connection later
        /// </summary>
        public bool SupportsPassword
        {
            get { return !string.IsNullOrEmpty(Password); }
        }

        /// <summary>
        /// Gets a value indicating whether use can specify connection timeout in connection later
        /// </summary>
        public bool SupportsConnectionTimeout
        {
            get { return !string.IsNullOrEmpty(ConnectionTimeout); }
        }

        /// <summary>
        /// Gets a value indicating whether provider only supports a user-supplied connection string
        /// </summary>
        public bool OnlySupportsUserConnectionString
        {
            get { return !SupportsServer && !SupportsDatabase; }
        }

        #endregion // Auxillary properties

        #region Overrides

        public override string ToString()
        {
            return ProviderName;
        }
    }

    #endregion // Overrides
}
