using System.Collections.Generic;

namespace ZensaLor.Views.MessageQuery
{
    /// <summary>The columns and rows of a query's result. Rows are added while the query runs: lock the table to read it.</summary>
    internal sealed class QueryResultTable
    {
        public List<ColumnInfo> Columns { get; } = new List<ColumnInfo>();

        public List<QueryResultRow> DataRows { get; } = new List<QueryResultRow>();

        /// <summary>Adds the row of an HL7 query's result.</summary>
        public QueryResultRow AddRow(QueryResult result)
        {
            lock (this)
            {
                var row = new QueryResultRow(DataRows.Count + 1, result.Message, DataRows.Count + 1, result.Values);
                DataRows.Add(row);
                return row;
            }
        }
    }
}
