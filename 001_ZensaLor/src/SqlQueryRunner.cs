/*
 * Runs SQL text against the connection selected in the view on a background task and loads the
 * result rows into a QueryRecord. Each row gets an HL7 message built from one column that holds
 * parseable HL7 text. Execute opens the connection and runs the reader, then ReadRows walks the
 * rows. ReadRows finds the HL7 column with FindFieldWithMessage and sends buffered messages to the
 * view on its UI thread in batches. IsCancelled is shared between the UI and the worker: setting
 * it stops the row loop and cancels the running command through the dbCommand field. In every case
 * a summary of the connection, SQL, errors and timing ends up in SqlForLoad before MessagesLoaded
 * is invoked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Views.MessageQuery;
using ZensaLor.Views.SqlLoader;
using NLog;

internal sealed class SqlQueryRunner : ConfigurableBase
{
    private static readonly Logger Log = LogManager.GetLogger("SqlLoaderViewPresenter");

    private readonly SqlLoaderView view;

    /// <summary>
    /// Shared by all instances; the static constructor creates and initializes it before any
    /// constructor can call Load on it.
    /// </summary>
    private static readonly DbConnectionSettingsManager DatabaseConnections;
    private readonly SqlLoaderSettings settings;
    /// <summary>
    /// Holds the command while a query runs so that the IsCancelled setter, called from another
    /// thread, can cancel it; it is null at all other times.
    /// </summary>
    private DbCommand dbCommand;
    private bool cancelLoading;

    public static DbConnectionSettingsManager ConnectionSettingsManager
    {
        get { return DatabaseConnections; }
    }

    static SqlQueryRunner()
    {
        DatabaseConnections = new DbConnectionSettingsManager();
        ConnectionSettingsManager.Initialize();
    }


    public SqlQueryRunner(SqlLoaderView sqlLoaderView) : base(sqlLoaderView)
    {
        this.view = sqlLoaderView;
        this.settings = this.Context.SettingsStore.Get<SqlLoaderSettings>(SettingsRegistry.SqlLoader, false);

        this.view.DatabaseConnectionSetting = ConnectionSettingsManager.Load(this.Settings.LastSelected);
    }

    public SqlLoaderSettings Settings
    {
        get { return this.settings; }
    }

    /// <summary>
    ///     Embarks on the task of connecting to the given DB, extracting all the
    ///     strings parsed as HL7 messages, and finally presenting them in the UI for
    ///     further editing.
    /// </summary>
    public void Execute(QueryRecord loadResult, string sqlText, bool lastFieldOnly, bool onlyHl7Fields)
    {
        // The result and the cancel flag are reset before the connection check, so a missing
        // connection returns here before any background work starts.
        loadResult.BeginLoad();
        loadResult.Messages.Clear();
        this.IsCancelled = false;

        var connectionSetting = this.view.DatabaseConnectionSetting;
        if (connectionSetting == null)
            return;

        // Everything below runs on a thread-pool thread, so view updates must go through the
        // ControlExtensions invoke helpers.
        Task.Run(() =>
        {
            var started = Stopwatch.StartNew();
            var load = false;
            ConnectionProvider provider = null;
            DbConnection connection = null;

            try
            {
                try
                {
                    //create and open connection
                    provider = ProviderFactory.CreateConnectionProvider(connectionSetting);
                    connection = provider.CreateConnection(10);
                    connection.Open();
                }
                catch (Exception ex)
                {
                    // Here load means the connection failed: the query block is skipped, but the
                    // error is still recorded and reported from the finally block.
                    load = true;
                    loadResult.ExecuteError.AppendLine(ex.GetExceptionChain(false));
                    Log.Warn("Error while connecting to {connString} using {provider} -> {exception}",
                        connectionSetting.GetConnectionString(true),
                        connectionSetting.ProviderName, ex.GetExceptionChain(false));
                }


                if (!load)
                {
                    using (DbCommand dbCommand = connection.CreateCommand())
                    {
                        this.dbCommand = dbCommand;
                        // A timeout of 0 lets the command run without limit, so a long query can
                        // only be stopped through IsCancelled.
                        dbCommand.CommandTimeout = 0;
                        dbCommand.CommandText = sqlText;
                        dbCommand.CommandType = CommandType.Text;
                        // CloseConnection closes the connection when the reader is disposed; the
                        // finally block also disposes it to cover the paths where no reader was
                        // opened.
                        using (DbDataReader reader = dbCommand.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            var rowCount = this.ReadRows(loadResult, reader, lastFieldOnly, onlyHl7Fields);
                            loadResult.ExecutedQueryMessage =
                                string.Format("Found {0} rows containing HL7 strings.", rowCount);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches query failures, including the exception a provider may throw after
                // Cancel.
                Log.Warn("Error while executing query: {connString} using {provider} -> {exception}",
                    connectionSetting.GetConnectionString(true),
                    connectionSetting.ProviderName, ex.GetExceptionChain(false));
                loadResult.ExecuteError.AppendLine(ex.GetExceptionChain(false));
                loadResult.ExecutedQueryMessage = @"Error executing query.";
            }
            finally
            {
                try
                {
                    // Cleared first so a later cancel request no longer reaches a command that is
                    // being disposed.
                    this.dbCommand = null;
                    connection?.Dispose();
                    loadResult.SqlForLoad.AppendLine(this.view.DatabaseConnectionSetting?.Description);
                    loadResult.SqlForLoad.AppendLine();
                    loadResult.SqlForLoad.AppendFormat("SQL:{0}\r\n-----------------------------\r\n", sqlText.Trim());
                    loadResult.SqlForLoad.AppendLine();
                    if (loadResult.ExecuteError.Length > 0)
                        loadResult.SqlForLoad.AppendFormat("RROR: {0}\r\n-----------------------------\r\n",
                            loadResult.ExecuteError);

                    if (provider != null)
                        loadResult.SqlForLoad.AppendLine(provider.InfoMessages);

                    // The timing line and status update are written only for runs without errors.
                    if (loadResult.ExecuteError.Length == 0)
                    {
                        var str = string.Format("Loading completed in {0}secs",
                            started.Elapsed.TotalSeconds);
                        loadResult.SqlForLoad.AppendLine(str);
                        this.Context.OnStatusChanged(new StatusEventArgs(str, 100, 10));
                    }

                    // MessagesLoaded is marshalled to the UI thread on success and on failure;
                    // anything thrown while building the summary is only logged below.
                    ControlExtensions.InvokeDelegate(this.view, new Action<QueryRecord>(this.view.MessagesLoaded), new object[] {loadResult});
                }
                catch (Exception ex)
                {
                    Log.Error("Unexpected exception: {exception}", ex.GetExceptionChain(false));
                }
            }
        });
    }

    private int ReadRows(QueryRecord loadResult, DbDataReader dbDataReader, bool lastFieldOnly,
        bool onlyHl7Fields)
    {
        // -1 means no HL7 column has been found yet; FindFieldWithMessage is retried on every row
        // until one is found.
        var fieldUsedForHl7 = -1;
        if (dbDataReader == null)
            return 0;
        var rowsCounter = 0;
        var loadNew = true;
        var started = Stopwatch.StartNew();
        var messageBuffer = new List<IMessage>(2000);

        var parser = new HL7Parser();
        try
        {
            // Enumerating a DbDataReader yields one DbDataRecord per row.
            foreach (DbDataRecord dbDataRecord in dbDataReader)
            {
                if (this.IsCancelled)
                    break;


                if (fieldUsedForHl7 == -1)
                {
                    fieldUsedForHl7 = FindFieldWithMessage(parser, dbDataRecord, lastFieldOnly);
                    // Columns are registered only once, from the first row, whether or not an HL7
                    // column was found there.
                    if (loadNew)
                    {
                        loadNew = false;
                        var columns = new List<ColumnInfo>(dbDataRecord.FieldCount);
                        for (var qrf = 0; qrf < dbDataRecord.FieldCount; qrf++)
                        {
                            var field = new ColumnInfo(dbDataRecord.GetName(qrf), qrf,
                                dbDataRecord.GetFieldType(qrf));
                            columns.Add(field);
                        }
                        ControlExtensions.InvokeActionWait(this.view, true, () => loadResult.AddFields(columns));
                    }
                }

                IMessage message = null;
                var fields = new object[dbDataRecord.FieldCount];

                for (var j = 0; j < dbDataRecord.FieldCount; j++)
                {
                    // Database nulls become empty strings, so ToString below never sees DBNull.
                    var value = dbDataRecord.IsDBNull(j) ? string.Empty : dbDataRecord[j];
                    var tryStringData = true;
                    // Without a QrView no messages are built, and every row is stored with a null
                    // message.
                    if (loadResult.QrView != null)
                    {
                        if (fieldUsedForHl7 == j)
                        {
                            message = loadResult.QrView.WriteMessage(value.ToString());
                            messageBuffer.Add(message);
                            // With onlyHl7Fields false, the HL7 column's raw text is blanked in
                            // fields, because the parsed message already carries it.
                            tryStringData = onlyHl7Fields;
                        }
                        else if (fieldUsedForHl7 == -1 && j == 0)
                        {
                            // When no HL7 column is known yet, column 0 gets a placeholder
                            // message, so each row still has one message.
                            message = loadResult.QrView.WriteMessage("No valid HL7 messages found");
                            messageBuffer.Add(message);
                        }
                    }

                    fields[j] = tryStringData ? value : string.Empty;
                }

                // Row ids are 1-based and match the row count, for example 1, 2, 3.
                var id = rowsCounter + 1;
                rowsCounter = id;
                var r = new QueryResultRow(id, message, rowsCounter, fields);
                loadResult.MessageQueryResult.DataRows.Add(r);


                // The buffer is flushed every 1000 rows or once 200 ms have passed since the last
                // flush. For example, 1500 fast rows within 100 ms flush only at row 1000, and the
                // rest flush in the final update.
                if (rowsCounter%1000 == 0 || started.ElapsedMilliseconds > 200)
                {
                    //update frequently, while we're loading:
                    ControlExtensions.InvokeActionWait(this.view, true, BufferedUpdate);
                    // The buffer is cleared only after the update call returns, so its messages
                    // have already been added to the result.
                    messageBuffer.Clear();
                    started.Restart();
                }
            }
        }
        finally
        {
            //the final update, for what we've buffered:
            ControlExtensions.InvokeActionWait(this.view, true, BufferedUpdateFinal);
            // started is restarted at each flush, so this measures only the time since the last
            // flush. Seconds and Milliseconds are components of that span: 1.25 s reads as 1
            // seconds 250 milliseconds.
            var str = string.Format("Loading completed in {0} seconds {1} milliseconds", started.Elapsed.Seconds,
                started.Elapsed.Milliseconds);
            this.Context.OnStatusChanged(new StatusEventArgs(str, 100, 5));
        }

        return rowsCounter;

        // Runs on the UI thread; DoEvents lets the form repaint and handle input, such as a cancel
        // click, between batches.
        void BufferedUpdate()
        {
            loadResult.Messages.AddRange(messageBuffer);
            loadResult.EndLoad();
            this.view.LoadingMessage = $@"Messages in buffer: {loadResult.MessageCount}";
            Application.DoEvents();
        }

        // Same as BufferedUpdate but without DoEvents, for the last batch after the loop has
        // ended.
        void BufferedUpdateFinal()
        {
            loadResult.Messages.AddRange(messageBuffer);
            loadResult.EndLoad();
            this.view.LoadingMessage = $@"Messages in buffer: {loadResult.MessageCount}";
        }

    }


    /// <summary>
    /// Returns the first column holding a non-null string longer than 10 characters that has an MSH
    /// start and parses into at least one segment, or -1 if none does. With lastFieldOnly, only the
    /// last column is checked. The parser is reused across calls, and its earlier state is replaced
    /// by SetMessageData.
    /// </summary>
    private static int FindFieldWithMessage(HL7Parser parser, DbDataRecord dbDataRecord, bool lastFieldOnly)
    {
        for (var i = 0; i < dbDataRecord.FieldCount; i++)
        {
            if (dbDataRecord.IsDBNull(i))
                continue;

            if (lastFieldOnly && i != dbDataRecord.FieldCount - 1)
                continue;

            if (dbDataRecord[i] is string stringData)
            {
                if (stringData.Length > 10 && EncodingCharacters.FindMshStartOffset(stringData) >= 0)
                {
                    //try parsing msg here
                    parser.SetMessageData(stringData, 1);

                    if (parser.Segments.Count > 0) //looks legit
                        return i;
                }
            }
        }

        return -1;
    }

    public bool IsCancelled
    {
        get { return this.cancelLoading; }
        // Setting true also cancels the running command, and any exception from Cancel is
        // swallowed. Setting false only resets the flag.
        set
        {
            this.cancelLoading = value;
            if (!value)
                return;
            // A local copy is taken because the worker's finally block may set the field to null
            // at the same moment.
            var dbCommand = this.dbCommand;
            if (dbCommand == null)
                return;
            try
            {
                dbCommand.Cancel();
            }
            catch
            {
            }
        }
    }
}
