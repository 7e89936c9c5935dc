using ZensaLor.Core;

/// <summary>A message an HL7Query picked, and the values of its columns in it.</summary>
internal sealed class QueryResult
{
    public QueryResult(IMessage message, object[] values)
    {
        Message = message;
        Values = values;
    }

    public IMessage Message { get; }

    /// <summary>Gets the values, in the order of the query's columns (null for <c>*</c>).</summary>
    public object[] Values { get; }

    /// <summary>Gets or sets where the message is among the messages the run kept; -1 when not kept.</summary>
    public int MessageIndex { get; set; } = -1;
}
