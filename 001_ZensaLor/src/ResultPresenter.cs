/*
 * Parses the typed text into an HL7Query over the active tab's messages, stores it in one reused
 * QueryRecord, and starts StatusQueryRunner on that record. The runner reports back through
 * ShowRowsFound while it runs and through ShowRunEnd when it finishes. The virtual grid reads
 * cells straight from the record's result table under the same lock that guards the table's
 * updates. Messages kept by the last run are published as a new collection for another view to
 * open.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Properties;
using ZensaLor.Views.MessageQuery;

/// <summary>
/// The HL7 query window: a SELECT query over the current tab's messages, run by StatusQueryRunner; the values it finds
/// in a grid, the log of the runs below, and the messages found to open in a new tab.
/// </summary>
internal sealed class ResultPresenter : HideOnCloseDockContent
{
    private readonly StatusQueryRunner _runner;
    /// <summary>
    /// One record serves every run: the runner fills it, and the grid and OpenMessages read it.
    /// </summary>
    private readonly QueryRecord _record = new QueryRecord();
    private readonly TextBox _queryBox = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, Font = new Font(FontFamily.GenericMonospace, 9f), Text = "SELECT MSH-7, MSH-9, PID-5 WHERE MSH-9.1 = 'ADT'" };
    /// <summary>
    /// In virtual mode the grid holds no values; each cell is fetched on demand through
    /// OnCellValueNeeded.
    /// </summary>
    private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
    private readonly TextBox _log = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false };
    /// <summary>
    /// The fixed first panel keeps the query box's height when the window is resized; its starting
    /// height is set in OnLoad.
    /// </summary>
    private readonly SplitContainer _split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1 };
    private readonly ToolStripButton _runButton = new ToolStripButton("Run (F5)");
    private readonly ToolStripButton _stopButton = new ToolStripButton("Stop") { Enabled = false };
    private readonly ToolStripButton _keepButton = new ToolStripButton("Keep messages") { CheckOnClick = true, Checked = true };
    private readonly ToolStripButton _openButton = new ToolStripButton("Open in a tab") { Enabled = false };

    public ResultPresenter(AppContext context)
        : base(context, context.DockArea)
    {
        _runner = new StatusQueryRunner(this);
        Text = "HL7 Query";
        Name = "ResultPresenter";
        TabIcon = Resources.Find_16x16;

        var examples = new ToolStripDropDownButton("Examples");
        // Examples are separated by blank lines, even lines holding only spaces; clicking one
        // copies its text into the query box.
        foreach (var example in Regex.Split(Resources.HL7QueryExamples.Trim(), @"\r?\n\s*\r?\n"))
        {
            examples.DropDownItems.Add(example.Trim(), null, (sender, e) => _queryBox.Text = ((ToolStripItem)sender).Text);
        }

        var syntax = new ToolStripButton("Syntax");
        syntax.Click += (sender, e) => MessageDialog.Show(this, Resources.HL7SQLSyntax, "HL7 Query Syntax", MessageBoxButtons.OK, MessageBoxIcon.Information);
        _runButton.Click += (sender, e) => Run();
        // Stop only raises a flag on the runner; the buttons are reset when ShowRunEnd runs.
        _stopButton.Click += (sender, e) => _runner.StopRequested = true;
        _openButton.Click += (sender, e) => OpenMessages();
        var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        tools.Items.AddRange(new ToolStripItem[] { _runButton, _stopButton, new ToolStripSeparator(), _keepButton, _openButton, new ToolStripSeparator(), examples, syntax });

        _grid.CellValueNeeded += OnCellValueNeeded;
        var results = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        results.Panel1.Controls.Add(_grid);
        results.Panel2.Controls.Add(_log);
        _split.Panel1.Controls.Add(_queryBox);
        _split.Panel2.Controls.Add(results);
        Controls.Add(_split);
        Controls.Add(tools);
        RegisterShortcut(Keys.F5, Run);
    }

    public override ConfigurableBase Host => _runner;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        _split.SplitterDistance = 80;
    }

    /// <summary>Gets whether a run keeps the messages it finds, to open them in a tab.</summary>
    public bool KeepsMessages => _keepButton.Checked;

    /// <summary>Shows the rows found so far; may be called from any thread.</summary>
    public void ShowRowsFound(QueryRecord record)
    {
        this.InvokeAction(() => ShowRows(record));
    }

    /// <summary>Shows the end of a run: its rows and log, and its errors if it had any.</summary>
    public void ShowRunEnd(QueryRecord record)
    {
        // This touches controls directly, so unlike ShowRowsFound it must be called on the UI
        // thread.
        ShowRows(record);
        _log.Text = record.Log.ToString();
        _log.SelectionStart = _log.TextLength;
        _log.ScrollToCaret();
        _runButton.Enabled = true;
        _stopButton.Enabled = false;
        // Open is enabled only when the run kept at least one message.
        _openButton.Enabled = record.KeptMessages.Count > 0;
        if (record.Errors.Length > 0)
        {
            MessageDialog.Show(this, record.Errors.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private void Run()
    {
        var messages = Workspace.ActiveView?.Messages;
        if (messages == null)
        {
            MessageDialog.Show(this, "Open a tab of messages first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        try
        {
            // If parsing throws, Tag keeps the previous query and the previous run's results stay
            // shown.
            _record.Tag = new HL7Query(_queryBox.Text, messages);
        }
        catch (ArgumentException exception)
        {
            MessageDialog.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        _record.QueryText = _queryBox.Text;
        // Run and Open stay disabled until ShowRunEnd re-enables them.
        _runButton.Enabled = _openButton.Enabled = false;
        _stopButton.Enabled = true;
        _runner.Start(_record);
        // Shows the record's columns and rows at once, without waiting for the runner's first
        // report.
        ShowRows(_record);
    }

    private void ShowRows(QueryRecord record)
    {
        lock (record.ResultTable)
        {
            var columns = record.ResultTable.Columns;
            // The grid has an extra "#" column at index 0, so it matches when it has one column
            // more and header i+1 equals column i. For example, columns MSH-7 and PID-5 give #,
            // MSH-7, PID-5. It is rebuilt only on a mismatch.
            if (_grid.ColumnCount != columns.Count + 1 || columns.Where((column, i) => _grid.Columns[i + 1].HeaderText != column.Name).Any())
            {
                _grid.RowCount = 0;
                _grid.Columns.Clear();
                _grid.Columns.Add("Row", "#");
                foreach (var column in columns)
                {
                    _grid.Columns.Add(column.Name, column.Name);
                }
            }

            // The row count is taken under the lock, so it matches the rows the runner has added
            // so far.
            _grid.RowCount = record.ResultTable.DataRows.Count;
        }

        _grid.Invalidate();
    }

    private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
        lock (_record.ResultTable)
        {
            // A newer run may have cleared the rows since RowCount was set, so indexes past the
            // end are left blank.
            if (e.RowIndex >= _record.ResultTable.DataRows.Count)
                return;

            var row = _record.ResultTable.DataRows[e.RowIndex];
            var value = e.ColumnIndex == 0 ? row.Id : row.Fields[e.ColumnIndex - 1];
            // A null in a "*" column shows the whole message, with carriage returns turned into
            // spaces so all segments fit on one line; other nulls show empty.
            e.Value = value ?? (e.ColumnIndex > 0 && _record.ResultTable.Columns[e.ColumnIndex - 1].Name == "*" ? row.Message.Data.Replace('\r', ' ') : null);
        }
    }

    private void OpenMessages()
    {
        // Open is enabled only after a run ends with kept messages, and Run sets Tag before
        // starting, so Tag holds an HL7Query here.
        var query = (HL7Query)_record.Tag;
        // The tab takes the query's INTO name when it has one; otherwise it is named "Query
        // results".
        var found = new MessageCollection(_record.KeptMessages.Cast<IMessage>(), query.Into ?? "Query results", 0);
        Workspace.Events.Publish(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(found) { ToolTip = _record.QueryText });
    }
}
