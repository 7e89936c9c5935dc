/*
 * Holds one saved database connection as a data-contract object that a settings view can bind to,
 * and builds its connection string. Most property setters raise PropertyChanged only when the
 * value really changes, often also for the derived Description text. The provider name selects a
 * ProviderParameterInfo, which is looked up lazily and dropped whenever the name changes. That
 * info supplies the keyword names used to build connection strings and the capability flags read
 * by the CanEdit properties and IsFileBasedDatabase. GetConnectionString returns either the user's
 * manual string or one built from the separate fields, with the password optionally masked by the
 * helper parsers at the end of the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using ZensaLor.Common;
using ZensaLor.Model.Security;
using ZensaLor.Profile;
using ZensaLor.SQLDatabase;
using Oracle.ManagedDataAccess.Client;

namespace ZensaLor.Views.SqlLoader
{
    /// <summary>
    /// Связь с базой данных
    /// </summary>
    [DataContract]
    public class DatabaseConnectionSetting : INotifyPropertyChanged, IKeySetting
    {
        /// <summary>
        /// Значение, подставляемое в строку подключения взамен реального пароля
        /// </summary>
        private const string emptyPasswordValue = "******";

        /// <summary>
        /// Ключ шифрования пароля
        /// </summary>
        private const string CryptKey = "<crypt-key>";

        // value names of the settings an older version kept in the registry
        public const string NameProvider = "Provider";
        /// <summary>
        /// These public name constants are not read anywhere in this class; most match a property
        /// name, but NameProvider and NameIntegratedSecurity differ from ProviderName and
        /// UseIntegratedSecurity.
        /// </summary>
        public const string NameServer = "Server";
        public const string NamePort = "Port";
        public const string NameDatabase = "Database";
        public const string NameIntegratedSecurity = "IntegratedSecurity";
        public const string NameUser = "User";
        public const string NamePassword = "Password";
        public const string NameStorePassword = "StorePassword";
        public const string NameConnectionTimeout = "ConnectionTimeout";
        public const string NameQueryTimeout = "QueryTimeout";
        public const string NameUseManualConnectionString = "UseManualConnectionString";
        public const string NameConnectionString = "ConnectionString";
        public const string NameLastQuery = "LastQuery";

        /// <summary>
        /// Each new instance gets a fresh Guid, and the Key setter can overwrite it; Key carries no
        /// DataMember, so the data contract serializer does not write it.
        /// </summary>
        private Guid key = Guid.NewGuid();
        private string connectionString;
        private string server;
        private int port;
        private int connectionTimeout;
        private int queryTimeout;
        private bool useIntegratedSecurity;
        private string database;
        private string user;
        /// <summary>
        /// Plain-text cache of the password. Null means it has not been decrypted yet, so the
        /// Password getter tries EncryptedPassword on the next read.
        /// </summary>
        private string password;
        private bool storePassword;
        private bool useManualConnectionString;
        private string lastQuery;
        /// <summary>
        /// This is the only serialized form of the password, because Password itself has no
        /// DataMember.
        /// </summary>
        private string encryptedPassword;
        private string name;
        private string providerName;
        /// <summary>
        /// Cached result of the provider lookup; the ProviderName setter resets it to null so the
        /// next ProviderInfo read looks it up again.
        /// </summary>
        private ProviderParameterInfo providerInfo;
        /// <summary>
        /// Reset to null together with providerInfo on a provider change; Factory falls back to a
        /// fresh lookup whenever this field is null.
        /// </summary>
        private DbProviderFactory providerFactory;

        /// <summary>
        /// Текстовое описание подключения
        /// </summary>
        public string Description
        {
            // Builds text shaped as "Name -> Provider; server, port\database". For example, Name
            // "Main", provider name "X", Server "db1", Port 5432 with port support and Database
            // "sales" give "Main -> X; db1, 5432\sales". Without a server, or when the provider
            // does not support one, only "Main -> X; sales" is produced.
            get
            {
                // With no provider info for the current provider name, the description is empty
                // rather than partial.
                if (ProviderInfo == null)
                    return string.Empty;

                var sb = new StringBuilder();
                sb.Append(Name);
                sb.Append(" -> ");
                // The name comes from the looked-up provider info, not from the ProviderName
                // property.
                sb.Append(ProviderInfo.ProviderName);
                sb.Append("; ");
                if (ProviderInfo.SupportsServer && !string.IsNullOrEmpty(Server))
                {
                    sb.Append(Server);
                    if(ProviderInfo.SupportsPort && Port != 0)
                    {
                        sb.Append(", ");
                        sb.Append(Port);
                    }
                    // A single backslash separates the server part from the database. It is
                    // written only when a server was appended.
                    sb.Append('\\');
                }
                sb.Append(Database);

                return sb.ToString();
            }
        }

        public Guid Key
        {
            get { return key; }
            set { key = value; }
        }

        /// <summary>
        /// Название связи
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return name; }
            set
            {
                // Raising the event only on a real change avoids redundant notifications to bound
                // views; the other setters follow the same pattern.
                if (name != value)
                {
                    name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Название провайдера
        /// </summary>
        [DataMember]
        public string ProviderName
        {
            get { return providerName; }
            set
            {
                if (providerName != value)
                {
                    providerName = value;
                    // Clearing both caches forces ProviderInfo and Factory to be resolved again
                    // for the new name. The notifications below cover every property derived from
                    // ProviderInfo, so bound editors refresh their enabled state.
                    providerFactory = null;
                    providerInfo = null;
                    OnPropertyChanged(nameof(ProviderInfo));
                    OnPropertyChanged(nameof(CanEditConnectionString));
                    OnPropertyChanged(nameof(CanEditPassword));
                    OnPropertyChanged(nameof(CanEditPort));
                    OnPropertyChanged(nameof(CanEditServer));
                    OnPropertyChanged(nameof(IsFileBasedDatabase));
                    OnPropertyChanged(nameof(CanEditIntegratedSecurity));
                    OnPropertyChanged(nameof(CanEditUser));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Имя сервера
        /// </summary>
        [DataMember]
        public string Server
        {
            get { return server; }
            set
            {
                if (server != value)
                {
                    server = value;
                    OnPropertyChanged(nameof(Server));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Порт
        /// </summary>
        [DataMember]
        public int Port
        {
            get { return port; }
            set
            {
                if (port != value)
                {
                    port = value;
                    OnPropertyChanged(nameof(Port));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Таймаут подключения
        /// </summary>
        [DataMember]
        public int ConnectionTimeout
        {
            get { return connectionTimeout; }
            set
            {
                if (connectionTimeout != value)
                {
                    connectionTimeout = value;
                    OnPropertyChanged(nameof(ConnectionTimeout));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Таймаут при выполнении запроса
        /// </summary>
        [DataMember]
        public int QueryTimeout
        {
            get { return queryTimeout; }
            set
            {
                if (queryTimeout != value)
                {
                    queryTimeout = value;
                    OnPropertyChanged(nameof(QueryTimeout));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Использование интегрированной безопасности
        /// </summary>
        [DataMember]
        public bool UseIntegratedSecurity
        {
            // The effective value is true only when the stored flag is set, the provider supports
            // integrated security and no manual string is used. The serializer reads this getter,
            // so the effective value is what gets saved. The setter compares against the stored
            // flag, not against this result.
            get { return useIntegratedSecurity && ProviderInfo.SupportsIntegratedSecurity && !UseManualConnectionString; }
            set
            {
                if (useIntegratedSecurity != value)
                {
                    useIntegratedSecurity = value;
                    OnPropertyChanged(nameof(UseIntegratedSecurity));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Имя базы данных
        /// </summary>
        [DataMember]
        public string Database
        {
            get { return database; }
            set
            {
                if (database != value)
                {
                    database = value;
                    OnPropertyChanged(nameof(Database));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Имя пользователя
        /// </summary>
        [DataMember]
        public string User
        {
            get { return user; }
            set
            {
                if (user != value)
                {
                    user = value;
                    OnPropertyChanged(nameof(User));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Шифрованный пароль
        /// </summary>
        [DataMember]
        public string EncryptedPassword
        {
            get { return encryptedPassword; }
            set { encryptedPassword = value; }
        }

        /// <summary>
        /// Пароль
        /// </summary>
        public string Password
        {
            get
            {
                // Decryption happens once and the result is cached. If it throws, the exception is
                // swallowed and password stays null, so the next read tries again.
                if (password == null)
                {
                    if (!string.IsNullOrEmpty(EncryptedPassword))
                    {
                        try
                        {
                            password = Encryption.SymmetricDecryptData(EncryptedPassword, CryptKey);
                        }
                        catch
                        {
                        }
                    }
                }
                // Callers never get null: a missing or undecryptable password reads as an empty
                // string.
                return password ?? string.Empty;
            }
            set
            {
                if (password != value)
                {
                    this.password = value;
                    // Keeps EncryptedPassword in step with the plain value. An empty or null
                    // password sets it to null, so no ciphertext is kept for it.
                    EncryptedPassword = string.IsNullOrEmpty(password) ? null : Encryption.SymmetricEncryptData(password, CryptKey);
                    OnPropertyChanged(nameof(Password));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Записывать пароль в профиль
        /// </summary>
        [DataMember]
        public bool StorePassword
        {
            get { return storePassword; }
            set
            {
                if (storePassword != value)
                {
                    storePassword = value;
                    OnPropertyChanged(nameof(StorePassword));
                }
            }
        }

        /// <summary>
        /// Использовать пользовательскую строку подключения
        /// </summary>
        [DataMember]
        public bool UseManualConnectionString
        {
            get { return useManualConnectionString; }
            set
            {
                if (useManualConnectionString != value)
                {
                    // When switching to manual mode with no manual string yet, the string built
                    // from the separate fields, including the real password, is copied into
                    // ConnectionString. The user then starts editing from the current settings.
                    // This must run before the flag flips, because GetConnectionString reads
                    // UseManualConnectionString and would otherwise return the still-empty manual
                    // string. Switching back off leaves ConnectionString as it is.
                    if(value == true)
                    {
                        // save current settings
                        if (string.IsNullOrEmpty(ConnectionString))
                        {
                            ConnectionString = GetConnectionString(false);
                        }
                    }
                    useManualConnectionString = value;
                    OnPropertyChanged(nameof(UseManualConnectionString));
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        /// <summary>
        /// Пользовательская строка подключения (с паролем)
        /// </summary>
        [DataMember]
        public string ConnectionString
        {
            // Reads never return null, so the string helpers below can split it directly.
            get { return connectionString ?? string.Empty; }
            set
            {
                if (connectionString != value)
                {
                    connectionString = value;
                    OnPropertyChanged(nameof(ConnectionString));
                }
            }
        }

        /// <summary>
        /// Последний запрос
        /// </summary>
        [DataMember]
        public string LastQuery
        {
            get { return lastQuery ?? string.Empty; }
            set
            {
                if (lastQuery != value)
                {
                    lastQuery = value;
                    OnPropertyChanged(nameof(LastQuery));
                }
            }
        }

        /// <summary>
        /// Проверить свойства на предмет корректности диапазонов
        /// </summary>
        public void EnsurePropertyRanges()
        {
            // Clamps negative values, e.g. from a loaded profile. Port and ConnectionTimeout go to
            // 0, which CreateAlternativeConnectionString treats as not set; a negative
            // QueryTimeout becomes 5. Each assignment goes through its setter, so bound views are
            // notified.
            if(Port < 0)
            {
                Port = 0;
            }
            if(ConnectionTimeout < 0)
            {
                ConnectionTimeout = 0;
            }
            if(QueryTimeout < 0)
            {
                QueryTimeout = 5;
            }
        }

        public override string ToString()
        {
            // For example, Name "Main" and Database "sales" give "Main (sales)".
            return Summary;
        }

        /// <summary>
        /// Описание подключения
        /// </summary>
        public string Summary
        {
            get
            {
                return string.Format("{0} ({1})", Name, Database);
            }
        }

        /// <summary>
        /// Строка подключения, без пароля
        /// </summary>
        public string ConnectionStringNoPassword
        {
            get
            {
                // The mask replaces the value of the first password key found; a string without
                // one is returned unchanged.
                return GetConnectionString(true);
            }
            set
            {
                // The setter receives text the user edited in its masked form. If that text still
                // carries the mask as its password and the stored manual string has a password,
                // the mask is swapped back for the stored value. Saving then does not overwrite
                // the real password with asterisks. Example: stored "Server=a;Password=secret" and
                // edited "Server=b;Password=******" give "Server=b;Password=secret".
                if(UseManualConnectionString)
                {
                    string newPassword, oldPassword;
                    if (value != null && GetPasswordValue(value, out newPassword) && newPassword == emptyPasswordValue
                        && GetPasswordValue(ConnectionString, out oldPassword))
                    {
                        value = ReplacePassword(value, oldPassword);
                    }
                    // The backing field is written directly, so only Description is notified here,
                    // not ConnectionString.
                    if(this.connectionString != value)
                    {
                        this.connectionString = value;
                        OnPropertyChanged(nameof(Description));
                    }
                }
                else
                {
                    // Outside manual mode the edited text is discarded and the manual string is
                    // cleared through its setter.
                    ConnectionString = string.Empty;
                }
            }
        }

        /// <summary>
        /// Определяет, можно ли редактировать свойство User в форме подключения
        /// </summary>
        public bool CanEditUser
        {
            get
            {
                // && binds tighter than ||, so the last group reads "!SupportsIntegratedSecurity
                // || (!manual && !integrated)". A provider without integrated security therefore
                // allows editing the user even in manual mode, provided it is not restricted to
                // user connection strings.
                return ProviderInfo.SupportsUser &&
                       !ProviderInfo.OnlySupportsUserConnectionString &&
                       (!ProviderInfo.SupportsIntegratedSecurity || !UseManualConnectionString && !UseIntegratedSecurity);
            }
        }

        /// <summary>
        /// Определяет, можно ли редактировать свойство Password в форме подключения
        /// </summary>
        public bool CanEditPassword
        {
            get
            {
                // Same rule as CanEditUser, applied to the provider's password support.
                return ProviderInfo.SupportsPassword &&
                       !ProviderInfo.OnlySupportsUserConnectionString &&
                       (!ProviderInfo.SupportsIntegratedSecurity || !UseManualConnectionString && !UseIntegratedSecurity);
            }
        }

        /// <summary>
        /// Опеределяет, можно ли редактировать свойство UseIntegratedSecurity в форме подключения
        /// </summary>
        public bool CanEditIntegratedSecurity
        {
            get
            {
                // This and the next three flags are false in manual mode or for providers
                // restricted to user connection strings; otherwise the matching provider
                // capability decides.
                return !UseManualConnectionString && !ProviderInfo.OnlySupportsUserConnectionString ? ProviderInfo.SupportsIntegratedSecurity : false;
            }
        }

        /// <summary>
        /// Определяет, можно ли редактировать свойство Server в форме подключения
        /// </summary>
        public bool CanEditServer
        {
            get
            {
                return !UseManualConnectionString && !ProviderInfo.OnlySupportsUserConnectionString ? ProviderInfo.SupportsServer : false;
            }
        }

        /// <summary>
        /// Определяет, можно ли редактировать свойство Port в форме подключения
        /// </summary>
        public bool CanEditPort
        {
            get
            {
                return !UseManualConnectionString && !ProviderInfo.OnlySupportsUserConnectionString ? ProviderInfo.SupportsPort : false;
            }
        }

        /// <summary>
        /// Определяет, является ли подключение подключением к файловой базе данных
        /// </summary>
        public bool IsFileBasedDatabase
        {
            get
            {
                // The only provider treated as file-based is the one whose name equals the SQLite
                // provider name.
                return !UseManualConnectionString && !ProviderInfo.OnlySupportsUserConnectionString ? ProviderInfo.ProviderName == DbProviderNames.SQLite : false;
            }
        }

        /// <summary>
        /// Определяет, можно ли редактировать строку подключения
        /// </summary>
        public bool CanEditConnectionString
        {
            get
            {
                // Unlike the flags above, this one ignores manual mode and depends only on the
                // provider.
                return !ProviderInfo.OnlySupportsUserConnectionString;
            }
        }

        /// <summary>
        /// Фабрика для создания соединений с базой данных
        /// </summary>
        public DbProviderFactory Factory
        {
            get
            {
                // The providerFactory field is returned when set; otherwise the factory is looked
                // up from the provider's assembly on every read.
                return providerFactory ?? ProviderFactory.GetDbProviderFactory(ProviderInfo.Assembly);
            }
        }

        /// <summary>
        /// Информация о провайдере
        /// </summary>
        public ProviderParameterInfo ProviderInfo
        {
            get
            {
                // The lookup is cached on success; a null result is not cached, so it is retried
                // on each access.
                return providerInfo ?? (providerInfo = ProviderFactory.GetProviderInfo(ProviderName));
            }
        }

        /// <summary>
        /// Builds a connection string from the separate fields with the provider's own
        /// DbConnectionStringBuilder, using keyword names from ProviderInfo. Each entry is added
        /// only when the provider defines a keyword for it and the field has a value. If the
        /// factory gives no builder, the result is empty.
        /// </summary>
        private string CreateAlternativeConnectionString()
        {
            var builder = Factory.CreateConnectionStringBuilder();
            if (builder == null)
            {
                return string.Empty;
            }

            // Oracle gets a single Data Source in host[:port]/service form instead of separate
            // keys. An empty server or "." becomes "(local)", and the port is left out when it is
            // 0 or equals the provider default. Example: Server "db1", Port 1522 with default
            // 1521, and Database "orcl" give "db1:1522/orcl".
            var oraBuilder = builder as OracleConnectionStringBuilder;
            if (oraBuilder != null)
            {
                var sb = new StringBuilder();
                sb.Append(string.IsNullOrWhiteSpace(Server) || Server == "." ? "(local)" : Server);
                if(Port != 0 && Port != ProviderInfo.DefaultPort)
                {
                    sb.AppendFormat(":{0}", Port);
                }
                sb.Append("/");
                sb.Append(Database);
                oraBuilder.DataSource = sb.ToString();
            }
            else
            {
                // For other providers, the provider, server, port and database keywords are added
                // one by one. Port counts only when positive.
                if (!string.IsNullOrEmpty(ProviderInfo.Provider))
                {
                    builder.TryAdd(ProviderInfo.Provider, ProviderInfo.ProviderValue);
                }
                if (!string.IsNullOrEmpty(ProviderInfo.Server) && !string.IsNullOrEmpty(Server))
                {
                    builder.TryAdd(ProviderInfo.Server, Server);
                }
                if (!string.IsNullOrEmpty(ProviderInfo.Port) && Port > 0)
                {
                    builder.TryAdd(ProviderInfo.Port, Port);
                }
                if (!string.IsNullOrEmpty(ProviderInfo.Database) && !string.IsNullOrEmpty(Database))
                {
                    builder.TryAdd(ProviderInfo.Database, Database);
                }
            }
            // The timeout and credential entries below apply to both branches, including the
            // Oracle one.
            if (!string.IsNullOrEmpty(ProviderInfo.ConnectionTimeout) && ConnectionTimeout > 0)
            {
                builder.TryAdd(ProviderInfo.ConnectionTimeout, ConnectionTimeout);
            }
            // Integrated security replaces the credentials: while it is in effect, neither user
            // nor password is written, even if they are set.
            if (!string.IsNullOrEmpty(ProviderInfo.IntegratedSecurity) && UseIntegratedSecurity)
            {
                builder.TryAdd(ProviderInfo.IntegratedSecurity, ProviderInfo.IntegratedSecurityTrueValue);
            }
            else
            {
                if (!string.IsNullOrEmpty(ProviderInfo.User) && !string.IsNullOrEmpty(User))
                {
                    builder.TryAdd(ProviderInfo.User, User);
                }
                if (!string.IsNullOrEmpty(ProviderInfo.Password)
                        && !string.IsNullOrEmpty(Password))
                {
                    // Password returns the decrypted value, so the built string holds the real
                    // password; GetConnectionString masks it afterwards when asked.
                    builder.TryAdd(ProviderInfo.Password, Password);
                }
            }
            return builder.ConnectionString;
        }

        /// <summary>
        /// Получить строку подключения
        /// </summary>
        /// <param name="hidePassword">Заменить пароль в строке подключения на emptyPasswordValue</param>
        /// <returns></returns>
        public string GetConnectionString(bool hidePassword)
        {
            // In manual mode the stored string is returned unchanged, so the separate fields are
            // not reflected in it.
            var connString = UseManualConnectionString ? ConnectionString : CreateAlternativeConnectionString();
            return hidePassword ? ReplacePassword(connString, emptyPasswordValue) : connString;
        }

        /// <summary>
        /// Splits on ';' and then on the first '=' only, so values may contain '='. Keys are
        /// trimmed and compared case-insensitively; the value is returned untrimmed. The first
        /// matching pair wins. With no match the result is false and propertyValue is empty.
        /// </summary>
        public static bool GetConnectionPropertyValue(string connectionString, string propertyName, out string propertyValue)
        {
            propertyValue = string.Empty;
            string[] propertyValuePairs = connectionString.Split(new char[] { ';' });

            foreach (var pair in propertyValuePairs)
            {
                var keyValue = pair.Split(new char[] { '=' }, 2);
                if (keyValue.Length == 2)
                {
                    string key = keyValue[0].Trim();
                    if (String.Compare(key, propertyName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        propertyValue = keyValue[1];
                        return true;
                    }
                }
            }
            return false;
        }

        public string ReplacePassword(string connectionString, string password)
        {
            string oldValue;
            // Tries "password", then "pwd", then the provider's own password keyword, and replaces
            // only the first of these that is present. A string with none of them comes back
            // unchanged, so masking never adds a password entry.
            if (GetConnectionPropertyValue(connectionString, "password", out oldValue))
            {
                connectionString = ReplaceConnectionProperty(connectionString, "password", password);
            }
            else if (GetConnectionPropertyValue(connectionString, "pwd", out oldValue))
            {
                connectionString = ReplaceConnectionProperty(connectionString, "pwd", password);
            }
            else if (GetConnectionPropertyValue(connectionString, ProviderInfo.Password, out oldValue))
            {
                connectionString = ReplaceConnectionProperty(connectionString, ProviderInfo.Password, password);
            }
            return connectionString;
        }

        public bool GetPasswordValue(string connectionString, out string passwordValue)
        {
            // The lookup order matches ReplacePassword, so both methods act on the same key for
            // any given string.
            if (GetConnectionPropertyValue(connectionString, "password", out passwordValue))
            {
                return true;
            }
            if (GetConnectionPropertyValue(connectionString, "pwd", out passwordValue))
            {
                return true;
            }
            if (GetConnectionPropertyValue(connectionString, ProviderInfo.Password, out passwordValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Заменить свойство в строке подключения
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="propertyName"></param>
        /// <param name="newValue"></param>
        /// <returns>Новая строка подключения</returns>
        public static string ReplaceConnectionProperty(string connectionString, string propertyName, string newValue)
        {
            // Rebuilds the string pair by pair. Segments without '=' are dropped and keys are
            // trimmed, so the output layout may differ from the input. Example: ("Server=a;
            // Pwd=x;", "pwd", "y") gives "Server=a;Pwd=y", keeping the key's original spelling.
            var builder = new StringBuilder();
            string[] propertyValuePairs = connectionString.Split(new char[] { ';' });

            bool skipWrite = false;
            foreach (var pair in propertyValuePairs)
            {
                var keyValue = pair.Split(new char[] { '=' }, 2);
                if (keyValue.Length == 2)
                {
                    string key = keyValue[0].Trim();
                    if (String.Compare(key, propertyName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // An empty or null newValue removes the matching pair instead of writing
                        // "key=". Every pair that matches is handled this way, not only the first.
                        if (!string.IsNullOrEmpty(newValue))
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append(';');
                            }
                            builder.Append(key);
                            builder.Append('=');
                            builder.Append(newValue);
                        }
                        // Set even when the pair was removed, so the append step below does not
                        // add the property back.
                        skipWrite = true;
                    }
                    else
                    {
                        if (builder.Length > 0)
                        {
                            builder.Append(';');
                        }
                        builder.Append(key);
                        builder.Append('=');
                        builder.Append(keyValue[1]);
                    }
                }
            }
            // When no key matched, the property is appended at the end under the spelling passed
            // in. With an empty newValue, nothing is added.
            if (!skipWrite && !string.IsNullOrEmpty(newValue))
            {
                if (builder.Length > 0)
                {
                    builder.Append(';');
                }
                builder.Append(propertyName);
                builder.Append('=');
                builder.Append(newValue);
            }
            return builder.ToString();
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every caller in this class passes nameof explicitly. The ?. operator reads the handler
        /// once, so a subscriber leaving between the check and the call cannot cause a null
        /// dereference.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
