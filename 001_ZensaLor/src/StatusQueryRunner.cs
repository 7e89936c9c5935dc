using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Expressions;

/// <summary>
/// Helper class for executing query async
/// </summary>
/// <remarks>
/// Don't know how to do this by extending System.ComponentModel.BackgroundWorker so I just roll my
/// own thing
/// </remarks>
internal sealed class StatusQueryRunner : ConfigurableBase
{
    private readonly ResultPresenter presenter;
    /// <summary>
    /// Starts signaled so the first run does not wait; each run takes the signal and gives it back
    /// in its finally, so only one query runs at a time.
    /// </summary>
    private readonly AutoResetEvent queryDone = new((true));
    private          bool           stopRequested;

    /// <summary>
    /// Initializes a new instance of the <see cref="StatusQueryRunner"/> class.
    /// </summary>
    /// <param name="presenter">The MessageVisual form instance.</param>
    public StatusQueryRunner(ResultPresenter presenter) : base(presenter) { this.presenter = presenter; }

    public void Start(QueryRecord record) {
        record.BeginRun();

        _ = Task.Run(() => {
            // Raising the stop flag first makes any query still running leave its loop, so the
            // wait below ends soon instead of after the whole previous run.
            this.StopRequested = true;
            this.queryDone.WaitOne();

            try {
                record.Log.AppendFormat("\r\n\r\n{0}\r\n", record.QueryText.Trim());

                this.StopRequested = false;
                this.RunQuery(record);
            } catch (Exception ex) {
                string chain = ex.GetExceptionChain(false);

                record.Log.AppendLine(chain);
                record.Errors.AppendLine(chain);
            } finally {
                // Released before the UI call so the next queued run need not wait for the UI
                // thread.
                this.queryDone.Set();
                ControlExtensions.InvokeAction(this.presenter, () => this.presenter.ShowRunEnd(record));
            }
        });
    }

    /// <summary>
    /// Executes the specifed argument
    /// </summary>
    /// <param name="record">ZensaLor query</param>
    private void RunQuery(QueryRecord record) {
        // Null records or tags other than HL7Query do nothing here, but Start still calls
        // ShowRunEnd.
        if (record is not { Tag: HL7Query query })
            return;

        Stopwatch watch = Stopwatch.StartNew();
        Stopwatch perfWatch = Stopwatch.StartNew();
        // Starts at -1 so the first kept message gets index 0. It advances only for kept messages,
        // so without KeepsMessages only the 500 ms refresh fires.
        int n = -1;

        void Action(StatusEventArgs args) {
            this.OnQueryStatus(this, args);

            if (perfWatch.ElapsedMilliseconds <= 500) return;

            //Refresh after every 500 milliseconds, don't want
            //the tree to have a slow down every 2000 messages
            this.presenter.ShowRowsFound(record);
            perfWatch.Restart();
        }

        try {
            foreach (QueryResult queryResult in query.ExecuteQuery(Action, true)) {
                if (this.StopRequested)
                    return;

                // Fires at n = 2000, 4000 and so on.
                if (n % 2000 is 0 && n > 0) {
                    //Refresh after every 2000 messages, don't want
                    //the tree to have a slow down every 500 milliseconds
                    //as can happen with smaller counts
                    this.presenter.ShowRowsFound(record);
                    perfWatch.Restart();
                }

                if (this.presenter.KeepsMessages) {
                    //Keep the raw message (wait until here so cancel exits faster)
                    _ = record.KeptMessages.Add(queryResult.Message);
                    queryResult.MessageIndex = ++n;
                }

                _ = record.ResultTable.AddRow(queryResult); //add it to the tree
            }
        } finally {
            // Runs on stop, normal end or exception, so the elapsed time and query errors are
            // always logged.
            var timeElapsedMessage = string.Format("Time elapsed (ss.fff) {0:0.000} seconds", watch.Elapsed.TotalSeconds);
            var statusEventArgs = new StatusEventArgs(timeElapsedMessage, 100, 5);

            //final status message
            this.Context.ReportStatus(statusEventArgs);

            _ = record.Log.Append(timeElapsedMessage);
            _ = record.Log.AppendLine(query.Messages.ToString());
            _ = record.Log.AppendLine(query.Errors.ToString());
            _ = record.Errors.Append(query.Errors);
            this.presenter.ShowRowsFound(record);
        }
    }

    /// <summary>
    /// Event handler from HL7Query.ExecuteQuery
    /// </summary>
    private void OnQueryStatus(object sender, StatusEventArgs args) {
        this.Context.ReportStatus(args);

        // This only ever sets the flag; Start clears it for the next run.
        if (args.StopRequested)
            this.StopRequested = true;
    }

    public bool StopRequested {
        get => this.stopRequested;

        set => this.stopRequested = value;
    }
}
