using System.Text;
using ZensaLor.Core;

/// <summary>
/// This class represents a single message, or row, in the Cloverleaf message log.
/// </summary>
sealed class SqliteMessage : IMessage
{
    /// <summary>
    /// <para>The message data, if edited in the UI. Otherwise, <see langword="null"/>, and the message data remains in
    /// <see cref="SqliteMessageSource"/>.</para>
    /// <para>Cloverleaf restricts encoding to a single character encoding per file (unlike, e.g. PostgreSQL, which
    /// allows one encoding per database). We can therefore store the message data in a single managed string here.</para>
    /// </summary>
    string editedMessageData;

    /// <summary>The length of the message data, in characters.</summary>
    readonly int messageDataLength;

    /// <summary>The unique ROW_ID for this row in the table in the database.</summary>
    readonly long rowId;

    /// <summary>A reference to the source of this message.</summary>
    readonly SqliteMessageSource cloverleafMessageSource;

    /// <summary>
    /// Creates a new <see cref="SqliteMessage"/> instance.
    /// </summary>
    /// <param name="cloverleafMessageSource">A reference to the source of this message.</param>
    /// <param name="rowId">The unique ROW_ID for this row in the table in the database.</param>
    /// <param name="messageDataLength">The length of the message data, in characters.</param>
    public SqliteMessage(SqliteMessageSource cloverleafMessageSource, long rowId, int messageDataLength)
    {
        this.rowId = rowId;
        this.messageDataLength = messageDataLength;
        this.cloverleafMessageSource = cloverleafMessageSource;
    }

    /// <summary>
    /// <see cref="SqliteMessageSource"/> implements <see cref="IStreamedMessageSource"/>, so we can return a reference to
    /// <see cref="cloverleafMessageSource"/>.
    /// </summary>
    public IStreamedMessageSource Source
    {
        get { return cloverleafMessageSource; }
    }

    /// <summary>
    /// Sets <see cref="Data" />. Sets <see cref="editedMessageData" /> to <see langword="null" /> if the value of
    /// <paramref name="value" /> is the same as in the database.
    /// </summary>
    /// <param name="value">The value for <see cref="Data" />.</param>
    public void SetData(string value)
    {
        if (editedMessageData == value && value != null)
        {
            return;
        }

        var storedData = cloverleafMessageSource != null ? cloverleafMessageSource.GetMessageData(this) : string.Empty;

        // When we've edited this message, `editedMessageData` isn't null. When it is null, we haven't edited the message.
        editedMessageData = storedData == value ? null : value;
    }

    /// <summary>
    /// <para>For unmodified messages, this returns the message data from the database.</para>
    /// <para>For messages that have been modified in the UI, the modified data is returned.</para>
    /// </summary>
    public string Data
    {
        get { return editedMessageData ?? cloverleafMessageSource?.GetMessageData(this) ?? string.Empty; }
    }

    /// <summary>
    /// <para>When a message has not been modified, this returns the value in the database.</para>
    /// <para>When a message has been modified, this encodes the modified data as an array.</para>
    /// 
    /// This only deal with either a string of characters, or raw data. The string may contain non-ASCII
    /// characters, but the array (of encoded bytes) would contain multibyte characters, and thus
    /// certain message traversal functions need to be aware of message encoding.
    /// </summary>
    public byte[] RawData
    {
        get
        {
            return
                cloverleafMessageSource != null
                    ? editedMessageData == null
                          ? cloverleafMessageSource.GetRawMessageData(this)
                          : cloverleafMessageSource.Framing.Encoding.GetBytes(editedMessageData)
                    : Encoding.Default.GetBytes(editedMessageData ?? string.Empty);
        }
    }

    /// <summary>
    /// If we've edited this message, the <see cref="editedMessageData" /> variable isn't null, and thus we return <see langword="true"/>.
    /// If it is null, we return <see langword="false"/>.
    /// </summary>
    public bool Modified
    {
        get { return editedMessageData != null; }
    }

    /// <summary>
    /// <para>Value in bytes of <see cref="Data" />'s size.</para>
    /// 
    /// <para>
    /// If <see cref="editedMessageData"/> is <see langword="null"/>, and thus
    /// our implementation for <see cref="Data"/> returns the contents of the database, the size 
    /// can then be trivially returned from the database without requiring reading the message contents.
    /// </para>
    /// 
    /// <para>However, if we've modified the message and injected it into this object, it returns the length of that string.</para>
    /// </summary>
    public int Size
    {
        get
        {
            int size = editedMessageData == null
                ? messageDataLength
                : editedMessageData.Length;
            return size;
        }
    }

    /// <summary>
    /// Returns the unique row id in the database.
    /// </summary>
    public long Position
    {
        get { return rowId; }
    }
}
