using ZensaLor.Core;

namespace ZensaLor.Views.MessageQuery
{
    /// <summary>
    /// A row of a query's result: its number, the HL7 message found in it (or <see langword="null"/>) and its values.
    /// </summary>
    public class QueryResultRow
    {
        public QueryResultRow(int id, IMessage message, int rowNumber, object[] fields)
        {
            Id = id;
            Message = message;
            RowNumber = rowNumber;
            Fields = fields;
        }

        public int Id { get; }

        public IMessage Message { get; }

        public int RowNumber { get; }

        public object[] Fields { get; }
    }
}
