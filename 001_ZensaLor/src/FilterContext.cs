/*
 * Builds a form of seven rows, each a check box with an optional expression box and a count label,
 * and loads and saves their states through CleanupViewSettings. A click on the run button takes
 * the active tab's messages, validates the chosen expressions, copies the check boxes into
 * read-only properties, saves the settings and starts a MessageFilterTask on a thread-pool task.
 * That task reads the form through those properties and reports through ShowCounts; closing the
 * form asks it to stop. The run button stays disabled until the task ends, whether it failed or
 * not.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Views.Cleanup;

/// <summary>
/// The clean-up window: takes out of the current tab the duplicate messages (same value of a key expression, or the
/// same message again right after), the ACKs whose MSA-1 is AA, AE or AR, the messages with no segment but the MSH,
/// and those a condition picks. MessageFilterTask does the work, off the UI thread; the choices are kept in
/// CleanupViewSettings. Filtering instead of cleaning up leaves the tab alone and opens what was picked in a new tab.
/// </summary>
internal sealed class FilterContext : DockableView
{
    private readonly bool _filterOnly;
    private readonly CleanupViewSettings _settings;
    private readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true, Padding = new Padding(6) };
    private readonly CheckBox _duplicates = new CheckBox { Text = "Duplicates, by the value of:", AutoSize = true };
    private readonly ExpressionTextBox _keyBox = new ExpressionTextBox { Dock = DockStyle.Fill, MinimumSize = new Size(150, 20) };
    private readonly CheckBox _consecutive = new CheckBox { Text = "The same message again right after", AutoSize = true };
    private readonly CheckBox _acceptAcks = new CheckBox { Text = "ACKs with MSA-1 AA", AutoSize = true };
    private readonly CheckBox _errorAcks = new CheckBox { Text = "ACKs with MSA-1 AE", AutoSize = true };
    private readonly CheckBox _rejectAcks = new CheckBox { Text = "ACKs with MSA-1 AR", AutoSize = true };
    private readonly CheckBox _mshOnly = new CheckBox { Text = "Messages with only an MSH segment", AutoSize = true };
    private readonly CheckBox _condition = new CheckBox { Text = "Messages where:", AutoSize = true };
    private readonly ExpressionTextBox _conditionBox = new ExpressionTextBox { Dock = DockStyle.Fill, MinimumSize = new Size(150, 20), ExpectCondition = true };
    private readonly CheckBox _toNewTab = new CheckBox { Text = "Open the removed messages in a new tab", AutoSize = true };
    /// <summary>
    /// One count label per row 1 to 7. AddRow fills index row − 1, and ShowCounts writes them in
    /// row order.
    /// </summary>
    private readonly Label[] _counts = new Label[7];
    private readonly ProgressBar _progress = new ProgressBar { Anchor = AnchorStyles.Left | AnchorStyles.Right };
    private readonly Button _runButton = new Button { Text = "Clean up", AutoSize = true };
    private readonly Button _closeButton = new Button { Text = "Close", AutoSize = true };
    /// <summary>
    /// The last task started, kept so that OnBeforeClose can ask it to stop.
    /// </summary>
    private MessageFilterTask _task;
    private MessageCollection _messages;
    /// <summary>
    /// _key and _where hold the expression boxes only when their check box was ticked at the last
    /// run; otherwise they are null.
    /// </summary>
    private ExpressionTextBox _key;
    private ExpressionTextBox _where;

    public FilterContext(AppContext context, bool filterOnly)
        : base(context, null)
    {
        _filterOnly = filterOnly;
        // The settings are read once here; SaveSettings writes changes back to this same object.
        _settings = context.Settings.ReadValue(CleanupViewSettings.SharedSettings, false);
        Text = filterOnly ? "Filter Messages" : "Clean Up Messages";
        Name = "FilterContext";
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        Size = new Size(520, 360);
        _runButton.Text = filterOnly ? "Filter" : "Clean up";

        _table.Controls.Add(new Label { Text = filterOnly ? "Pick out of the current tab:" : "Remove from the current tab:", AutoSize = true }, 0, 0);
        AddRow(1, _duplicates, _keyBox);
        AddRow(2, _consecutive, null);
        AddRow(3, _acceptAcks, null);
        AddRow(4, _errorAcks, null);
        AddRow(5, _rejectAcks, null);
        AddRow(6, _mshOnly, null);
        AddRow(7, _condition, _conditionBox);
        _table.Controls.Add(_toNewTab, 0, 8);
        _table.SetColumnSpan(_toNewTab, 3);
        // The new-tab choice is shown only for cleaning up. While hidden, its saved value is still
        // loaded and stored.
        _toNewTab.Visible = !filterOnly;
        _table.Controls.Add(_progress, 0, 9);
        _table.SetColumnSpan(_progress, 3);
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        buttons.Controls.Add(_closeButton);
        buttons.Controls.Add(_runButton);
        Controls.Add(_table);
        Controls.Add(buttons);

        // The check boxes and expressions start from the choices saved at the last run.
        _duplicates.Checked = _settings.RemoveDuplicates;
        _keyBox.Text = _settings.KeyExpression;
        _consecutive.Checked = _settings.RemoveConsecutiveDuplicates;
        _acceptAcks.Checked = _settings.RemoveAAs;
        _errorAcks.Checked = _settings.RemoveAEs;
        _rejectAcks.Checked = _settings.RemoveARs;
        _mshOnly.Checked = _settings.RemoveWithMshOnly;
        _condition.Checked = _settings.RemoveWithUserCondition;
        _conditionBox.Text = _settings.UserCondition;
        _toNewTab.Checked = _settings.RemovedToNewTab;

        _runButton.Click += OnRunClick;
        _closeButton.Click += (sender, e) => Close();
        AcceptButton = _runButton;
        CancelButton = _closeButton;
    }

    #region What MessageFilterTask reads, fixed when a run starts

    /// <summary>Gets the messages cleaned up.</summary>
    public MessageCollection Messages => _messages;

    /// <summary>Gets the key expression of the duplicates, or null.</summary>
    public ExpressionTextBox KeyExpression => _key;

    /// <summary>Gets the condition of the messages to remove, or null.</summary>
    public ExpressionTextBox Condition => _where;

    /// <summary>Gets whether a message equal to the one before it goes.</summary>
    public bool RemoveConsecutiveDuplicates { get; private set; }

    /// <summary>Gets whether the messages with only an MSH segment go.</summary>
    public bool RemoveWithMshOnly { get; private set; }

    public bool RemoveAAs { get; private set; }

    public bool RemoveAEs { get; private set; }

    public bool RemoveARs { get; private set; }

    /// <summary>Gets whether the tab stays as it is and the messages picked open in a new tab.</summary>
    public bool FilterOnly => _filterOnly;

    /// <summary>Gets whether the messages removed open in a new tab.</summary>
    public bool RemovedToNewTab { get; private set; }

    #endregion

    /// <summary>Shows how many messages each choice took out, and the progress.</summary>
    public void ShowCounts(int consecutive, int duplicates, int condition, int acceptAcks, int errorAcks, int rejectAcks, int mshOnly, int percent)
    {
        // The parameters arrive in a different order from the rows. This array puts them in row
        // order (duplicates, consecutive, AA, AE, AR, MSH only, condition) to match _counts.
        int[] counts = { duplicates, consecutive, acceptAcks, errorAcks, rejectAcks, mshOnly, condition };
        for (int i = 0; i < counts.Length; i++)
        {
            _counts[i].Text = counts[i].ToString();
        }

        // ProgressBar.Value throws outside its range, so the percent is clamped: 130 shows 100 and
        // −5 shows 0.
        _progress.Value = Math.Max(0, Math.Min(100, percent));
    }

    protected override void OnBeforeClose(System.ComponentModel.CancelEventArgs e)
    {
        if (_task != null)
        {
            // This only sets the flag; the form closes without waiting for the task.
            _task.IsStopRequested = true;
        }

        base.OnBeforeClose(e);
    }

    private void AddRow(int row, CheckBox box, Control editor)
    {
        // Rows start at 1 because row 0 holds the heading. The count goes in column 2, and the
        // editor, if any, in column 1.
        _counts[row - 1] = new Label { AutoSize = true, Text = "", ForeColor = SystemColors.GrayText };
        _table.Controls.Add(box, 0, row);
        if (editor != null)
        {
            _table.Controls.Add(editor, 1, row);
        }

        _table.Controls.Add(_counts[row - 1], 2, row);
    }

    private void OnRunClick(object sender, EventArgs e)
    {
        // The messages are fixed at the click, taken from whichever tab is active then.
        _messages = Workspace.ActiveView?.Messages;
        if (_messages == null)
        {
            MessageDialog.Show(this, "Open a tab of messages first.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Both boxes are validated even when unticked, so their error state is current; only the
        // ticked ones are checked below.
        _keyBox.ValidateExpression();
        _conditionBox.ValidateExpression();
        _key = _duplicates.Checked ? _keyBox : null;
        _where = _condition.Checked ? _conditionBox : null;
        // When both are wrong, the key expression is reported before the condition.
        var wrong = _key != null && _key.HasError ? _key : _where != null && _where.HasError ? _where : null;
        if (wrong != null)
        {
            // With no ValidationError, the text falls back to saying the expression does not give
            // true or false.
            MessageDialog.Show(this, string.Format("'{0}' is not a valid {1}: {2}", wrong.Text, wrong == _key ? "expression" : "condition",
                wrong.ExpressionEvaluator.ValidationError?.Message ?? "it does not give true or false."), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // The choices are copied into properties before the task starts, so the task reads fixed
        // values rather than the live check boxes.
        RemoveConsecutiveDuplicates = _consecutive.Checked;
        RemoveWithMshOnly = _mshOnly.Checked;
        RemoveAAs = _acceptAcks.Checked;
        RemoveAEs = _errorAcks.Checked;
        RemoveARs = _rejectAcks.Checked;
        RemovedToNewTab = _toNewTab.Checked;
        SaveSettings();

        // The background lambda uses the local copy, and _task keeps the same task for
        // OnBeforeClose.
        var task = _task = new MessageFilterTask(this);
        _runButton.Enabled = false;
        Task.Run(() =>
        {
            try
            {
                task.Run();
            }
            catch (Exception exception)
            {
                // Errors of the run are shown on the UI thread and are not rethrown.
                this.InvokeAction(() => MessageDialog.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning));
            }
            finally
            {
                // The end status is raised and the button is enabled again whether the run
                // finished or failed.
                Workspace.RaiseProcessingEventBroker(StatusEventArgs.End);
                this.InvokeAction(() => _runButton.Enabled = true);
            }
        });
    }

    private void SaveSettings()
    {
        _settings.RemoveDuplicates = _duplicates.Checked;
        _settings.KeyExpression = _keyBox.Text;
        _settings.RemoveConsecutiveDuplicates = RemoveConsecutiveDuplicates;
        _settings.RemoveAAs = RemoveAAs;
        _settings.RemoveAEs = RemoveAEs;
        _settings.RemoveARs = RemoveARs;
        _settings.RemoveWithMshOnly = RemoveWithMshOnly;
        _settings.RemoveWithUserCondition = _condition.Checked;
        _settings.UserCondition = _conditionBox.Text;
        _settings.RemovedToNewTab = RemovedToNewTab;
        // The settings are stored only when something changed. The flag is then reset, so an
        // unchanged next run writes nothing.
        if (_settings.HasChanges)
        {
            Workspace.Settings.StoreValue(CleanupViewSettings.SharedSettings, _settings, false);
            _settings.HasChanges = false;
        }
    }
}
