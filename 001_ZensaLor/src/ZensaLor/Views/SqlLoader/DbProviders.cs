using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ZensaLor.Core;
using MySql.Data.MySqlClient;
using Npgsql;
using NLog;
using Oracle.ManagedDataAccess.Client;

namespace ZensaLor.Views.SqlLoader
{
    /// <summary>
    /// Holds the known provider descriptions and resolves a DbProviderFactory for them. Lookups go
    /// by ProviderName, while factories are resolved by Assembly.
    /// </summary>
    public static class ProviderFactory
    {
        private static readonly Logger logger = LogManager.GetLogger("ProviderFactory");
        
        /// <summary>
        /// Fallback returned by GetProviderInfo when no name matches. Server and Database are
        /// empty, so OnlySupportsUserConnectionString is true. Its Assembly still resolves to the
        /// SqlClient factory.
        /// </summary>
        private static readonly ProviderParameterInfo defaultDBProviderParameterInfo = new ProviderParameterInfo(
            "(X) empty", 
            "System.Data.SqlClient", 
            "",
            "", 
            "",
            "",
            0,
            "",
            "", 
            "", 
            "", 
            "",
            ""
        );

        /// <summary>
        /// Shared, mutable list bound to the UI; any edit is seen by every caller. Entries are
        /// found by their first argument, which must stay unique. Several entries share an
        /// assembly, such as the two System.Data.Odbc and the two System.Data.OleDb entries. An
        /// empty attribute name turns the matching Supports* flag off. For example, "Other" has
        /// empty Server and Database, so it only allows a user connection string. SQLite.EF6 has no
        /// Server but uses "Data Source" as its Database, so it does not.
        /// </summary>
        private static readonly BindingList<ProviderParameterInfo> providers = new BindingList<ProviderParameterInfo>
        {
            new ProviderParameterInfo(
                "SqlServer",
                "System.Data.SqlClient",
                "",
                "",
                "Server",
                "",
                0,
                "Database",
                "Integrated Security",
                "SSPI",
                "User ID",
                "Password",
                "Connection Timeout"
            ),
            new ProviderParameterInfo(
                "MySql.Data.MySqlClient",
                "MySql.Data.MySqlClient",
                "",
                "",
                "Server",
                "Port",
                3306,
                "Database",
                "User ID",
                "True",
                "User ID",
                "Password",
                "Connection Timeout"
            ),
            new ProviderParameterInfo(
                "Npgsql",
                "Npgsql",
                "",
                "",
                "Server",
                "Port",
                5432,
                "Database",
                "Integrated Security",
                "SSPI",
                "User ID",
                "Password",
                "Timeout"
            ),
            new ProviderParameterInfo(
                "System.Data.OracleClient",
                "System.Data.OracleClient",
                "Data Source=MyOracleDB;Persist Security Info=True;User ID=<userid>;Password=<password>;Unicode=True",
                "Data Source",
                "Server",
                "Port",
                1521,
                "Database",
                "",
                "",
                "User ID",
                "Password",
                "Timeout"
            ),
            new ProviderParameterInfo(
                "System.Data.Odbc",
                "System.Data.Odbc",
                "",
                "",
                "Server",
                "Port",
                1521,
                "Database",
                "",
                "",
                "User ID",
                "Password",
                "Connection Timeout"
            ),
            new ProviderParameterInfo(
                "System.Data.OleDb",
                "System.Data.OleDb",
                "Provider=SQLOLEDB.1;Server=<srvName>;Database=<catalog/dbName>;Uid=<username>;Pwd=<password>",
                "Provider Name",
                "",
                "",
                0,
                "Database",
                "Integrated Security",
                "SSPI",
                "User ID",
                "Password",
                ""
            ),
            new ProviderParameterInfo(
                "System.Data.Odbc (Oracle)",
                "System.Data.Odbc",
                "Provider=SQLOLEDB.1;Server=<srvName>;Database=<catalog/dbName>;Uid=<username>;Pwd=<password>",
                "Driver={Microsoft ODBC for Oracle}â€‹;CONNECTSTRING= (DESCRIPTION= (ADDRESS= (PROTOCOL=TCP)(HOST= localhost)(PORT=1521))(CONNECT_DATA= (SERVER=DEDICATED)(SERVICE_NAME=orcl))); uid=<username>; pwd=<password>;",
                "",
                "",
                0,
                "Database",
                "",
                "",
                "",
                "",
                ""
            ),
            new ProviderParameterInfo(
                "SQLite.EF6",
                "System.Data.SQLite",
                "",
                "",
                "",
                "",
                0,
                "Data Source",
                "",
                "",
                "",
                "",
                ""
            ),
            new ProviderParameterInfo(
                "Other",
                "System.Data.OleDb",
                "Data Source=MyOracleDB;Persist Security Info=True;User ID=<userid>;Password=<password>;Unicode=True",
                "",
                "",
                "",
                0,
                "",
                "",
                "",
                "",
                "",
                ""
            ),
        };

        /// <summary>
        /// Provider info for a DbProvider from a .Net managed code providers list.
        /// </summary>
        public static BindingList<ProviderParameterInfo> Providers => providers;

        /// <summary>
        /// Returns a ProviderParameterInfo based upon the name. (e.g.: System.Data.SqlClient)
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ProviderParameterInfo GetProviderInfo(string name)
        {
            // Case-insensitive and matched on ProviderName, not Assembly. "npgsql" finds the
            // Npgsql entry, but "System.Data.SQLite" finds nothing because that entry is named
            // "SQLite.EF6". A null name matches no entry here.
            var result = Providers.FirstOrDefault(o => String.Compare(o.ProviderName, name, StringComparison.OrdinalIgnoreCase) == 0);
            // Never returns null, so callers can read properties without checking.
            return result ?? defaultDBProviderParameterInfo;
        }

        /// <summary>
        /// Returns the DbProviderFactory for the ProviderParameterInfo given.
        /// </summary>
        /// <param name="providerParameterInfo"></param>
        /// <returns></returns>
        public static DbProviderFactory GetDbProviderFactory(ProviderParameterInfo providerParameterInfo) => GetDbProviderFactory(providerParameterInfo.Assembly);

        /// <summary>
        /// Returns the DbProviderFactory for the invariant assembly name given.
        /// </summary>
        /// <param name="invariantName"></param>
        /// <returns></returns>
        [DebuggerHidden]
        public static DbProviderFactory GetDbProviderFactory(string invariantName)
        {
            // Registered factories are tried first. The switch below serves only the five
            // assemblies this file references directly, and only when the registered lookup fails.
            try
            {
                // The invariantName must be an assembly name such as "System.Data.SqlClient", not
                // a ProviderName such as "SQLite.EF6".
                return DbProviderFactories.GetFactory(invariantName);
            }
            catch (Exception ex)
            {
                // The cases are upper-case literals, so any casing of a known name reaches its
                // fallback.
                switch (invariantName.ToUpper())
                {
                    case "SYSTEM.DATA.SQLCLIENT":
                        return SqlClientFactory.Instance;
                    case "MYSQL.DATA.MYSQLCLIENT" :
                        // Unlike the other cases, this creates a new factory instance on every
                        // call instead of returning a shared Instance.
                        return new MySqlClientFactory();
                    case "NPGSQL":
                        return NpgsqlFactory.Instance;
                    case "SYSTEM.DATA.ORACLECLIENT":
                        // The System.Data.OracleClient name is served by the factory from the
                        // Oracle.ManagedDataAccess library.
                        return OracleClientFactory.Instance;
                    case "SYSTEM.DATA.SQLITE":
                        return SQLiteFactory.Instance;
                    // System.Data.Odbc, System.Data.OleDb and any unknown name have no fallback.
                    // If they are not registered, the original exception is rethrown.
                    default:
                        {
                            // Only unresolvable names are logged. Known names that fall back to a
                            // built-in factory return without logging.
                            logger.Error("Error getting factory {0} -> {1}", invariantName, ex.GetExceptionChain());
                            try
                            {
                                // Dumps the registered factory table as XML so the log shows which
                                // invariant names were available.
                                var dt = DbProviderFactories.GetFactoryClasses();
                                StringWriter sw = new StringWriter();
                                dt.WriteXml(sw);
                                logger.Warn("DbProviderFactories --> {0}", sw.GetStringBuilder());
                            }
                            catch { }
                            // A bare throw keeps the original exception and stack trace from
                            // GetFactory.
                            throw;
                        }
                }
            }
        }

        /// <summary>
        /// Creates a new ConnectionProvider with the default DbProviderFactory.
        /// </summary>
        /// <param name="databaseConnectionSetting"></param>
        /// <returns></returns>
        public static ConnectionProvider CreateConnectionProvider(DatabaseConnectionSetting databaseConnectionSetting) => new ConnectionProvider(
            databaseConnectionSetting, 
            GetDbProviderFactory(databaseConnectionSetting.ProviderInfo.Assembly)
        );
    }

    /// <summary>
    /// Information object that determine attributes in use for each of the database connection types.
    /// </summary>
    public class ProviderParameterInfo
    {
        /// <summary>
        /// The only field that is not readonly, since ProviderName has a setter. Changing it alters
        /// both the GetProviderInfo lookup and the displayed text, because ToString returns it.
        /// </summary>
        private string providerName;
        private readonly string assembly;
        private readonly string provider;
        private readonly string providerValue;
        private readonly string server;
        private readonly string port;
        private readonly int defaultPort;
        private readonly string database;
        private readonly string integratedSecurity;
        private readonly string integratedSecurityTrueValue;
        private readonly string user;
        private readonly string password;
        private readonly string connectionTimeout;

        /// <summary>
        /// Argument order is name, assembly, connection-string provider attribute and value, then
        /// the attribute names for server and port, then the default port, then the attribute names
        /// for database, integrated security with its true value, user, password and timeout. Pass
        /// an empty string for an attribute the provider lacks, and 0 as defaultPort where there is
        /// no port.
        /// </summary>
        public ProviderParameterInfo(string name, string assembly, string provider, string providerValue, string server, string port, int defaultPort, string database, string integratedSecurity, string integratedSecurityTrueValue, string user, string password, string connectionTimeout)
        {
            ProviderName = name;
            this.assembly = assembly;
            this.provider = provider;
            this.providerValue = providerValue;
            this.server = server;
            this.port = port;
            this.defaultPort = defaultPort;
            this.database = database;
            this.integratedSecurity = integratedSecurity;
            this.integratedSecurityTrueValue = integratedSecurityTrueValue;
            this.user = user;
            this.password = password;
            this.connectionTimeout = connectionTimeout;
        }

        /// <summary>
        /// Use this name from a GetProviderInfo()
        /// </summary>
        public string ProviderName { get => providerName; set => providerName = value; }

        /// <summary>
        /// Name of the assembly
        /// </summary>
        public string Assembly => assembly;

        /// <summary>
        /// The name of the Connection String Provider. e.g.: Provider=SQLOLEDB.1 
        /// </summary>
        public string Provider => provider;

        /// <summary>
        /// To replace the generic user input for Provider. Example: Microsoft ODBC for Oracle
        /// </summary>
        public string ProviderValue => providerValue;

        /// <summary>
        /// Name of the attribute in use for the Server in Connection Strings. Example: Server, Data Source 
        /// </summary>
        public string Server => server;

        /// <summary>
        /// Name of the attribute in use for the Port in Connection Strings. Example: Port
        /// </summary>
        public string Port => port;

        /// <summary>
        /// Default port when not given.
        /// </summary>
        public int DefaultPort => defaultPort;

        /// <summary>
        /// Name of the attribute in use for the Database/Catalog in Connection Strings. Example: Database
        /// </summary>
        public string Database => database;

        /// <summary>
        /// Name of the attribute in use for integrated security in Connection Strings. Example: Integrated Security
        /// </summary>
        public string IntegratedSecurity => integratedSecurity;

        /// <summary>
        /// The trueValue for Integrated Security
        /// </summary>
        public string IntegratedSecurityTrueValue => integratedSecurityTrueValue;

        /// <summary>
        /// Name of the attribute in use for the username in Connection Strings. Example: User ID
        /// </summary>
        public string User => user;

        /// <summary>
        /// Name of the attribute in use for the password in Connection Strings. Example: Password 
        /// </summary>
        public string Password => password;

        /// <summary>
        /// Name of the attribute in use for the timeout in Connection Strings. Example: Connection Timeout 
        /// </summary>
        public string ConnectionTimeout => connectionTimeout;

        /// <summary>
        /// True if server has been set else false.
        /// </summary>
        public bool SupportsServer => !String.IsNullOrEmpty(Server);
        
        /// <summary>
        /// True if port has been set else false.
        /// </summary>        
        public bool SupportsPort => !String.IsNullOrEmpty(Port);
        
        /// <summary>
        /// True if integrated security has been set else false.
        /// </summary>
        public bool SupportsIntegratedSecurity => !String.IsNullOrEmpty(IntegratedSecurity);
        
        /// <summary>
        /// True if database is supported else false.
        /// </summary>
        public bool SupportsDatabase => !String.IsNullOrEmpty(Database);
        
        /// <summary>
        /// True if user has been set else false.
        /// </summary>        
        public bool SupportsUser => !String.IsNullOrEmpty(User);
        
        /// <summary>
        /// True if password has been set else false.
        /// </summary>
        public bool SupportsPassword => !String.IsNullOrEmpty(Password);
        
        /// <summary>
        /// True if connectionTimeout has been set else false.
        /// </summary>
        public bool SupportsConnectionTimeout => !String.IsNullOrEmpty(ConnectionTimeout);

        /// <summary>
        /// Only allows using the <code>User ConnectionString</code> option.
        /// </summary>
        public bool OnlySupportsUserConnectionString => !SupportsServer && !SupportsDatabase;

        /// <summary>
        /// The name of the provider when the object is shown in by its string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString() => ProviderName;
    }
}
