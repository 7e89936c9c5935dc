using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZensaLor.Core;
using ZensaLor.Views.MessageQuery;
using ZensaLor.Views.SqlLoader;

/// <summary>
/// A query and what its runs gave: the text, a log of the runs, the errors, the columns and rows of the result and the
/// messages kept. The HL7 query (StatusQueryRunner) and the SQL loader (SqlQueryRunner) fill it, each under its names.
/// </summary>
internal sealed class QueryRecord
{
    private readonly MessageCollection _messages = new MessageCollection(null, "Query");

    /// <summary>Raised when the rows and messages loaded so far are there to show.</summary>
    public event EventHandler Loaded;

    /// <summary>Gets or sets the query's text.</summary>
    public string QueryText { get; set; } = string.Empty;

    /// <summary>Gets or sets the query the runner runs (an HL7Query).</summary>
    public object Tag { get; set; }

    /// <summary>Gets the log of the runs.</summary>
    public StringBuilder Log { get; } = new StringBuilder();

    /// <summary>Gets the errors of the last run.</summary>
    public StringBuilder Errors { get; } = new StringBuilder();

    /// <summary>Gets the messages an HL7 query kept, in the order found.</summary>
    public ArrayList KeptMessages { get; } = new ArrayList();

    public QueryResultTable ResultTable { get; } = new QueryResultTable();

    /// <summary>Gets or sets the SQL loader's window, which keeps the messages it reads.</summary>
    public SqlLoaderView QrView { get; set; }

    /// <summary>Gets or sets what the last SQL load found, as text.</summary>
    public string ExecutedQueryMessage { get; set; }

    /// <summary>Gets the messages the SQL loader read.</summary>
    public MessageCollection Messages => _messages;

    public int MessageCount => _messages.Count;

    /// <summary>Makes ready for a run of the HL7 query: no rows, messages or errors, the query's columns.</summary>
    public void BeginRun()
    {
        lock (ResultTable)
        {
            ResultTable.DataRows.Clear();
            ResultTable.Columns.Clear();
            if (Tag is HL7Query query)
            {
                ResultTable.Columns.AddRange(query.Names.Select((name, i) => new ColumnInfo(name, i, typeof(object))));
            }
        }

        KeptMessages.Clear();
        Errors.Length = 0;
    }

    /// <summary>Makes ready for an SQL load: nothing loaded, no log or errors.</summary>
    public void BeginLoad()
    {
        Tag = null;
        BeginRun();
        Log.Length = 0;
        ExecutedQueryMessage = null;
    }

    public void AddFields(List<ColumnInfo> columns)
    {
        lock (ResultTable)
        {
            ResultTable.Columns.AddRange(columns);
        }
    }

    public void EndLoad()
    {
        Loaded?.Invoke(this, EventArgs.Empty);
    }

    #region Other names the SQL loader uses

    public StringBuilder SqlForLoad => Log;

    public StringBuilder ExecuteError => Errors;

    public QueryResultTable MessageQueryResult => ResultTable;

    #endregion
}
