using ZensaLor.Core;

namespace ZensaLor.Views.MessageQuery
{
    /// <summary>A row of a query's result: its values and the message it comes from.</summary>
    internal sealed class QueryResultRow
    {
        public QueryResultRow(int id, IMessage message, int messageIndex, object[] fields)
        {
            Id = id;
            Message = message;
            MessageIndex = messageIndex;
            Fields = fields;
        }

        /// <summary>Gets the row's number, from 1.</summary>
        public int Id { get; }

        public IMessage Message { get; }

        /// <summary>Gets where the message is among the messages kept; -1 when not kept.</summary>
        public int MessageIndex { get; }

        public object[] Fields { get; }
    }
}
