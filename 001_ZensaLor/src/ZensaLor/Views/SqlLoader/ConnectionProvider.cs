/*
 * Builds ADO.NET connections from a stored database connection setting and collects the
 * informational messages that each connection's server sends back. The constructor stores the
 * setting and a provider factory and sets both timeouts to -1. CreateConnection asks the factory
 * for a connection and takes the setting's connection string, rewriting its timeout property when
 * asked to. It then attaches an event handler that matches the connection's concrete type. Every
 * handler appends to one shared buffer, which InfoMessages reads with line endings normalized;
 * nothing here clears that buffer, so messages from all connections this instance created pile up.
 */
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using System.Text;

using NLog;

using ZensaLor.Core;

using Oracle.ManagedDataAccess.Client;

using MySql.Data.MySqlClient;

namespace ZensaLor.Views.SqlLoader
{
    /// <summary>
    /// Base SQL Connection provide created for specific DatabaseConnectionSetting.
    /// </summary>
    public class ConnectionProvider
    {
        #region Fields
        /// <summary>
        /// One buffer for every connection this instance creates; 4096 is only its starting
        /// capacity. Handlers end each error record with a bare '\r', which InfoMessages later
        /// turns into a platform newline.
        /// </summary>
        private readonly StringBuilder infoMessages = new StringBuilder(4096);
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionProvider"/> class.
        /// </summary>
        /// <param name="connectionSettings">The connection settings.</param>
        /// <param name="dbProviderFactory">The db provider factory.</param>
        public ConnectionProvider(DatabaseConnectionSetting connectionSettings, DbProviderFactory dbProviderFactory)
        {
            DatabaseConnectionSetting = connectionSettings;
            Factory = dbProviderFactory;
            // -1 means no override: CreateConnection rewrites the connection string's timeout only
            // for a value of zero or more, so by default the setting's own timeout stays.
            CommandTimeOut = -1;
            ConnectionTimeOut = -1;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the database connection setting.
        /// </summary>
        /// <value>
        /// The database connection setting.
        /// </value>
        public DatabaseConnectionSetting DatabaseConnectionSetting { get; private set; }

        /// <summary>
        /// Gets the factory.
        /// </summary>
        /// <value>
        /// The factory.
        /// </value>
        public DbProviderFactory Factory { get; private set; }

        /// <summary>
        /// Gets or sets the command time out.
        /// </summary>
        /// <value>
        /// The command time out.
        /// </value>
        public int CommandTimeOut { get; set; }

        /// <summary>
        /// Gets or sets the connection time out.
        /// </summary>
        /// <value>
        /// The connection time out.
        /// </value>
        public int ConnectionTimeOut { get; set; }

        /// <summary>
        /// Gets the info messages.
        /// </summary>
        /// <value>
        /// The info messages.
        /// </value>
        public string InfoMessages
        {
            // Normalizes in three passes. First "\r\n" becomes "\n", so that pair does not turn
            // into two breaks. Then a lone '\r' becomes "\n", and finally every "\n" becomes
            // Environment.NewLine. Example: "a\rb\r\n" becomes "a\nb\n", which ends as "a",
            // NewLine, "b", NewLine. An empty buffer returns string.Empty without calling
            // ToString.
            get { return infoMessages.Length > 0 ? infoMessages.ToString().Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", Environment.NewLine) : string.Empty; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the connection with default timeout.
        /// </summary>
        /// <returns>Connection instance.</returns>
        public DbConnection CreateConnection()
        {
            return CreateConnection(ConnectionTimeOut);
        }

        /// <summary>
        /// Creates the connection.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        /// <returns>Connection instance.</returns>
        public DbConnection CreateConnection(int timeout)
        {
            var retValue = Factory.CreateConnection();

            var connectionString = DatabaseConnectionSetting.GetConnectionString(false);

            // Example: timeout 30 with a provider that supports it replaces the property named by
            // ProviderInfo.ConnectionTimeout with "30". The number is written in the invariant
            // culture so the digits are never localized. A timeout of zero is passed through too;
            // a negative one or an unsupporting provider leaves the string unchanged.
            if (timeout >= 0 && DatabaseConnectionSetting.ProviderInfo.SupportsConnectionTimeout)
            {
                connectionString = DatabaseConnectionSetting.ReplaceConnectionProperty(connectionString,
                    DatabaseConnectionSetting.ProviderInfo.ConnectionTimeout,
                    timeout.ToString(CultureInfo.InvariantCulture));
            }

            retValue.ConnectionString = connectionString;

            // The type checks run in order and return at the first match, so at most one handler
            // is attached. A connection of any other type is returned with no handler, and its
            // messages are not collected.
            var sqlConnection = retValue as SqlConnection;
            if (sqlConnection != null)
            {
                sqlConnection.InfoMessage += OnSqlConnectionInfoMessage;
                return retValue;
            }
            var odbcConnection = retValue as OdbcConnection;
            if (odbcConnection != null)
            {
                odbcConnection.InfoMessage += OnOdbcConnectionInfoMessage;
                return retValue;
            }
            var oleDbConnection = retValue as OleDbConnection;
            if (oleDbConnection != null)
            {
                oleDbConnection.InfoMessage += OnOleDbConnectionInfoMessage;
                return retValue;
            }
            var oracleManagedConnection = retValue as OracleConnection;
            if (oracleManagedConnection != null)
            {
                oracleManagedConnection.InfoMessage += OnOracleManagedConnectionInfoMessage;
                return retValue;
            }
            // This is the System.Data.OracleClient type, not the managed Oracle type checked just
            // above, so it needs its own event-args signature.
            var oracleConnection = retValue as System.Data.OracleClient.OracleConnection;
            if (oracleConnection != null)
            {
                oracleConnection.InfoMessage += OnOracleConnectionInfoMessage;
                return retValue;
            }
            var mySqlConnection = retValue as MySqlConnection;
            if (mySqlConnection != null)
            {
                mySqlConnection.InfoMessage += OnMySqlConnectionInfoMessage;
            }
            return retValue;
        }
        #endregion

        #region  Events

        private void OnOdbcConnectionInfoMessage(object sender, OdbcInfoMessageEventArgs e)
        {
            // The ODBC, SQL Server and OLE DB handlers write one record per error, then a blank
            // line and the event's overall message. The two Oracle handlers and the MySQL handler
            // write only error records.
            try
            {
                foreach (OdbcError error in e.Errors)
                {
                    infoMessages.AppendFormat("sqlstate: {0} code: {1} source: {2} message: {3}\r", error.SQLState, error.NativeError, error.Source, error.Message);
                }
                infoMessages.AppendLine();
                infoMessages.AppendLine(e.Message);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed rather than rethrown, so a failure while
                // formatting never escapes into the provider code that raised the event.
                Logger.Error("OnConnectionInfoMessage - Odbc", ex.GetExceptionChain(false));
            }
        }

        private void OnSqlConnectionInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            try
            {
                foreach (SqlError error in e.Errors)
                {
                    // LineNumber is the line within the SQL batch reported by the server, which
                    // SQL Server errors carry and the other providers' records here do not.
                    infoMessages.AppendFormat("state: {0} code: {1} LineNumber: {2} source: {3} message: {4}\r", error.State, error.Number, error.LineNumber, error.Source, error.Message);
                }
                infoMessages.AppendLine();
                infoMessages.AppendLine(e.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("OnSqlConnectionInfoMessage", ex.GetExceptionChain(false));
            }
        }

        private void OnOleDbConnectionInfoMessage(object sender, OleDbInfoMessageEventArgs e)
        {
            try
            {
                foreach (OleDbError error in e.Errors)
                {
                    infoMessages.AppendFormat("sqlstate: {0} code: {1} source: {2} message: {3}\r", error.SQLState, error.NativeError, error.Source, error.Message);
                }
                infoMessages.AppendLine();
                infoMessages.AppendLine(e.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("OnOleDbConnectionInfoMessage", ex.GetExceptionChain(false));
            }
        }

        private void OnOracleManagedConnectionInfoMessage(object sender, OracleInfoMessageEventArgs e)
        {
            try
            {
                foreach (OracleError error in e.Errors)
                {
                    infoMessages.AppendFormat("code: {0} source: {1} message: {2}\r", error.Number, error.Source, error.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("OnOracleManagedConnectionInfoMessage", ex.GetExceptionChain(false));
            }
        }

        private void OnOracleConnectionInfoMessage(object sender, System.Data.OracleClient.OracleInfoMessageEventArgs e)
        {
            try
            {
                // The older Oracle client event carries a single code, source and message instead
                // of an error collection, so each event writes exactly one record.
                infoMessages.AppendFormat("code: {0} source: {1} message: {2}\r", e.Code, e.Source, e.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("OnOracleConnectionInfoMessage", ex.GetExceptionChain(false));
            }
        }

        private void OnMySqlConnectionInfoMessage(object sender, MySqlInfoMessageEventArgs e)
        {
            try
            {
                // Reads the lowercase errors member of MySqlInfoMessageEventArgs, and each item
                // supplies a Code, a Level and a Message. An event with no errors adds nothing to
                // the buffer.
                foreach (var error in e.errors)
                {
                    infoMessages.AppendFormat("code: {0} level: {1} message: {2}\r", error.Code, error.Level, error.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("OnMySqlConnectionInfoMessage", ex.GetExceptionChain(false));
            }
        }

        #endregion
        /// <summary>
        /// Static, so every ConnectionProvider instance shares this one named logger for handler
        /// failures.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetLogger("SqlLoader.ConnectionProvider");
    }
}
