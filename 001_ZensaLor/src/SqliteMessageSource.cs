using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using ZensaLor.Core;
using NLog;

sealed class SqliteMessageSource : IStreamedMessageSource, IMessageSource, IDisposable
{
    /// <summary>
    /// The logger used by SqliteMessageSource.
    /// </summary>
    static readonly Logger Logger = LogManager.GetLogger("ZensaLor.Sqlite.CloverleafMessageSource");

    /// <summary>
    /// <para>
    /// Holds a list of known passwords that have worked before.
    /// </para>
    /// <para>
    /// Each new file first tries these passwords; only when none of them works is the user prompted for a
    /// different password, which is added to the list once it has opened a file. This prevents user interaction
    /// with each individual file.
    /// </para>
    /// </summary>
    static readonly List<SecureString> passwords = new List<SecureString>();
    readonly List<string> loadErrors = new List<string>();

    /// <summary>
    /// The filesystem path to the .log file being loaded.
    /// </summary>
    readonly string path;

    /// <summary>
    /// The ROW_ID of the last loaded message. This is the cursor to the position we resume loading new messages
    /// from the database from.
    /// </summary>
    long lastLoadedRowId;

    /// <summary>
    /// The file name with extension, e.g. UDR11.log, for a given file.
    /// </summary>
    readonly string description;

    /// <summary>
    /// The character encoding used by the database.
    /// </summary>
    Encoding encoding;

    /// <summary>
    /// The SQLite connection.
    /// </summary>
    readonly SQLiteConnection sqlliteConnection;

    /// <summary>
    /// The list of messages in the current file, to support UI virtual mode.
    /// </summary>
    readonly List<IMessage> sourceMessages = new List<IMessage>();

    /// <summary>
    /// A reference to the collection of loaded sources.
    /// </summary>
    MessageCollection messageParent;

    static readonly MessageFraming sharedFraming = MessageFraming.Default;

    /// <summary>
    /// Creates a new <see cref="SqliteMessageSource"/> instance.
    /// </summary>
    /// <param name="path">The filesystem path to the file.</param>
    public SqliteMessageSource(string path)
    {
        this.path = path;

        description = System.IO.Path.GetFileName(path);

        sqlliteConnection = new SQLiteConnection(string.Format("Data Source={0};FailIfMissing=True;New=False", Path));
    }

    /// <summary>
    /// The fully qualified path to the file.
    /// </summary>
    public string Path
    {
        get { return path; }
    }

    /// <summary>
    /// The name part of the file.
    /// </summary>
    public string Description
    {
        get { return description; }
    }

    /// <summary>
    /// The message framing that this message source uses.
    /// </summary>
    public MessageFraming Framing
    {
        get { return sharedFraming; }
    }

    /// <summary>
    /// A collection of errors that occurred while the file was loading.
    /// </summary>
    public IList<string> LoadErrors
    {
        get { return loadErrors; }
    }

    /// <summary>
    /// Closes the SQLite connection when the file is closed.
    /// </summary>
    public void Close()
    {
        lock (sqlliteConnection)
        {
            if (sqlliteConnection.State == ConnectionState.Open)
                sqlliteConnection.Close();
        }
    }

    /// <summary>
    /// Determines if a .log file is a valid Cloverleaf file format.
    /// </summary>
    /// <param name="stream">The .log stream to test.</param>
    /// <returns><c>true</c> if it's a Cloverleaf log file.</returns>
    public static bool IsSqliteFile(Stream stream)
    {
        var fileStream = stream as FileStream;
        if (fileStream == null)
        {
            return false;
        }

        if (HasSqliteHeader(stream))
        {
            // The header is readable, so we simply
            // check if the sqlite3_master table schema reads correctly.
            try
            {
                using (var sqlliteConnection = new SQLiteConnection(string.Format("Data Source={0};FailIfMissing=True;New=False", fileStream.Name)))
                {
                    return StreamIsValid(sqlliteConnection);
                }
            }
            catch
            {
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// <para>Validates a stream shows an unencrypted database header, by checking the contents of that header.</para>
    /// </summary>
    public static bool HasSqliteHeader(Stream stream)
    {
        stream.Position = 0;

        foreach (var headerByte in CloverleafHeader)
        {
            var value = stream.ReadByte();

            if (value < 0 || headerByte != (byte)value)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// <para>This attempts to load the database, prompting for the password if one has not been provided yet.</para>
    /// 
    /// <para>
    /// If a user-provided password is also provided, this continos to prompt until the password works, or the user cancels.
    /// </para>
    /// </summary>
    void TryLoadDatabase()
    {
        OpenSqlite();

        if (StreamIsValid(sqlliteConnection))
        {
            return;
        }

        List<SecureString> passwordsCopy;

        lock (passwords)
        {
            passwordsCopy = passwords.ToList();
        }

        foreach (var password in passwordsCopy)
        {
            SetPassword(password);

            if (StreamIsValid(sqlliteConnection))
            {
                return;
            }
        }

        var passwordProvider = ServiceLocator.GetInstance<IPasswordProvider>();
        if (passwordProvider == null)
        {
            throw new Exception(string.Format("Could not locate a password source for this file, and no encoding was specified: {0}", this.Path));
        }

        SecureString promptedPassword;
        while (true)
        {
            promptedPassword = passwordProvider.GetPassword();
            if (promptedPassword == null)
            {
                // The user cancelled adding a new password for us to try. Just quit.
                throw new Exception(string.Format("Could not locate a password source for this file, and no encoding was specified: {0}", this.Path));
            }

            SetPassword(promptedPassword);

            if (StreamIsValid(sqlliteConnection))
            {
                break;
            }
        }

        lock (passwords)
        {
            passwords.Add(promptedPassword);
        }
    }

    /// <summary>
    /// Closes the connection and sets the given password on it, clearing the unprotected copy of the password afterwards.
    /// </summary>
    void SetPassword(SecureString promptedPassword)
    {
        if (sqlliteConnection.State == ConnectionState.Open)
        {
            sqlliteConnection.Close();
        }

        var unsecuredString = Marshal.SecureStringToCoTaskMemUnicode(promptedPassword);

        try
        {
            sqlliteConnection.SetPassword(Marshal.PtrToStringUni(unsecuredString));
        }
        finally
        {
            Marshal.ZeroFreeCoTaskMemUnicode(unsecuredString);
        }
    }

    // ReSharper disable once InconsistentNaming
    static bool StreamIsValid(SQLiteConnection sqlliteConnection)
    {
        try
        {
            using (var sqliteCommand = new SQLiteCommand("SELECT count(*) FROM [sqlite_master]", sqlliteConnection))
            {
                var connectionState = sqlliteConnection.State;

                if (connectionState != ConnectionState.Open)
                {
                    sqlliteConnection.Open();
                }

                sqliteCommand.ExecuteScalar();
                return true;
            }
        }
        catch
        {
            // An exception was thrown, the password was incorrect, file isn't a Cloverleaf DB file, etc.
            return false;
        }
    }

    /// <summary>
    /// <para>A list of messages that have been loaded from this source. Implements IHl7MessageParent.Messages.</para>
    /// </summary>
    public IList<IMessage> Messages { get { return sourceMessages; } }

    /// <summary>
    /// <para>A reference to the collection of sources that have been loaded, in total. Implements IHl7MessageParent.Owner.</para>
    /// </summary>
    public MessageCollection Owner { get { return messageParent; } set { messageParent = value; } }

    /// <summary>
    /// <para>Loads messages from the database.</para>
    /// </summary>
    /// <param name="progressDelegate">A method that progress will be reported with.</param>
    public void Load(ProgressDelegate progressDelegate)
    {
        IMessage messageToRemove;
        LoadNewMessages(progressDelegate, out messageToRemove);
    }

    /// <summary>
    /// <para>Loads new messages from the database.</para>
    /// </summary>
    /// <param name="progressDelegate">A method that progress will be reported with.</param>
    /// <param name="messageToRemove">Unsupported in the Cloverleaf driver. The message to remove, before raising events. Can be <see langword="null" />.</param>
    public LoadNewMessagesReturnType LoadNewMessages(ProgressDelegate progressDelegate, out IMessage messageToRemove)
    {
        lock (sqlliteConnection)
        {
            messageToRemove = null;

            var hasAlreadyLoadedMessagesOnce = encoding != null;

            if (encoding == null)
            {
                TryLoadDatabase();

                using (var sqliteCommand = new SQLiteCommand("PRAGMA encoding;", sqlliteConnection))
                {
                    var encodingName = (string)sqliteCommand.ExecuteScalar();
                    try
                    {
                        encoding = Encoding.GetEncoding(encodingName);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Unable to determine encoding \"{0}\", defaulting to UTF-8: {1}.", encodingName, ex.GetExceptionChain(false));
                        encoding = Encoding.UTF8;
                    }
                }
            }

            OpenSqlite();

            long messageCount;

            using (var sqliteCommand = new SQLiteCommand("SELECT COUNT(ROW_ID) FROM Message_Log_Table", sqlliteConnection))
            {
                messageCount = (long)sqliteCommand.ExecuteScalar();

                if (messageCount == this.lastLoadedRowId)
                {
                    return LoadNewMessagesReturnType.NothingToLoad;
                }
            }

            string selectCommand;

            if (!hasAlreadyLoadedMessagesOnce)
            {
                // For the first load, read every row, reserving room for the messages up front.
                sourceMessages.Capacity = (int)Math.Min(messageCount, 5000000L);
                selectCommand = "SELECT ROW_ID, Length(MSG_TXT) FROM Message_Log_Table";
            }
            else
            {
                // For subsequent loads, only read the rows after the row already
                // read on the previous load.
                selectCommand = "SELECT ROW_ID, length(MSG_TXT) FROM Message_Log_Table WHERE ROW_ID > @lastRowId";
            }

            using (var sqliteCommand = new SQLiteCommand(selectCommand, sqlliteConnection))
            {
                if (hasAlreadyLoadedMessagesOnce)
                {
                    sqliteCommand.Parameters.AddWithValue("@lastRowId", this.lastLoadedRowId);
                }

                using (var sqliteReader = sqliteCommand.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    long lastRowId = 0;
                    var rowCount = lastLoadedRowId;
                    var statusEventArgs = new StatusEventArgs();
                    while (sqliteReader.Read())
                    {
                        var percentComplete = ++rowCount * 100 / messageCount;
                        if (percentComplete != lastRowId)
                        {
                            lastRowId = percentComplete;
                            statusEventArgs.PercentComplete = (int)percentComplete;
                            progressDelegate(this, statusEventArgs);
                        }

                        // The rowId is 64 bits, but the length ... is 32 bits. It's safe to cast this.
                        var message = new SqliteMessage(this, (long)sqliteReader[0], (int)(long)sqliteReader[1]);
                        sourceMessages.Add(message);
                    }
                }
            }

            var lastMessage = sourceMessages.LastOrDefault();

            if (lastMessage != null)
            {
                lastLoadedRowId = lastMessage.Position;
            }
        }

        return LoadNewMessagesReturnType.SomethingLoaded;
    }

    /// <summary>
    /// Gets the data associated with the assigned message.
    /// </summary>
    /// <param name="cloverleafMessage">The message containing the position to find the messages..</param>
    /// <returns>The message as a string.</returns>
    public string GetMessageData(IMessage cloverleafMessage)
    {
        var rawMessage = GetRawMessageData(cloverleafMessage);

        return encoding.GetString(rawMessage);
    }

    /// <summary>
    /// Gets the raw, uninterpreted data from the database.
    /// </summary>
    /// <param name="cloverleafMessage">The message containing the position to find the messages..</param>
    /// <returns>The message as a raw (byte[])</returns>
    public byte[] GetRawMessageData(IMessage cloverleafMessage)
    {
        lock (sqlliteConnection)
        {
            OpenSqlite();

            using (var sqliteCommand = new SQLiteCommand("SELECT MSG_TXT FROM Message_Log_Table WHERE ROW_ID = @rowId", sqlliteConnection))
            {
                sqliteCommand.Parameters.AddWithValue("@rowId", cloverleafMessage.Position);
                return (byte[])sqliteCommand.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// This message source does not read from a stream, so this always returns <see langword="null"/>.
    /// </summary>
    public Stream Stream
    {
        get { return null; }
    }

    /// <summary>
    /// <para>If the connection is closed, this opens it. If it is already open, this is not called.</para>
    /// </summary>
    void OpenSqlite()
    {
        // Ensure the connection is open!
        if (sqlliteConnection.State != ConnectionState.Open)
        {
            sqlliteConnection.Open();
        }
    }

    public void Dispose()
    {
        Close();
    }

    /// <summary>
    /// The initial byte sequence that identifies an unencrypted database file.
    /// </summary>
    static readonly byte[] CloverleafHeader = Encoding.ASCII.GetBytes("SQLite format 3\0");
}
