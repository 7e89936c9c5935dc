/*
 * Lets the user choose or edit a send target, pick which messages go out and watch the replies,
 * while SendHL7Presenter does the sending. Targets are loaded and saved through
 * TargetSettingsManager, and the chosen one is remembered in SendHL7Settings.LastDestination. Send
 * turns the range boxes, or a batch built in BatchSettingsForm, into a start and count for the
 * presenter. The public update methods refresh the labels from the presenter's Status, and
 * CompleteSending swaps the Send and Stop buttons back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor.Core;
using ZensaLor.Properties;
using ZensaLor.Views.SendHL7;

/// <summary>
/// Sends a tab's messages to a target over TCP (MLLP): the target, the range of messages, an optional batch
/// header, and what came back.
/// </summary>
internal sealed class MessageDetailsWindow : DockableView
{
	private readonly MessageCollection _messages;
	private readonly SendHL7Presenter _presenter;
	private readonly TargetSettingsManager _targets = new TargetSettingsManager();
	private readonly SendHL7Settings _settings;

	private ComboBox _target;
	private Button _newTarget;
	private Button _deleteTarget;
	private PropertyGrid _targetGrid;
	private NumericUpDown _first;
	private NumericUpDown _count;
	private CheckBox _batch;
	private CheckBox _repeat;
	private CheckBox _forwardAccepted;
	private CheckBox _forwardErrors;
	private CheckBox _forwardRejected;
	private Button _connect;
	private Button _send;
	private Button _stop;
	private Label _connection;
	private Label _status;
	private TextBox _lastAck;

	public MessageDetailsWindow(AppContext context, DockPanel dockPanel, MessageCollection messages)
		: base(context, dockPanel)
	{
		_messages = messages;
		InitializeComponent();
		TabIcon = Resources.Send_16x16;
		// ForwardOnAccept is set before the bindings so the accepted box starts checked;
		// OnPropertyChanged pushes each click into the presenter at once.
		_presenter = new SendHL7Presenter(this, messages) { ForwardOnAccept = true };
		_forwardAccepted.DataBindings.Add("Checked", _presenter, "ForwardOnAccept", false, DataSourceUpdateMode.OnPropertyChanged);
		_forwardErrors.DataBindings.Add("Checked", _presenter, "ForwardOnError", false, DataSourceUpdateMode.OnPropertyChanged);
		_forwardRejected.DataBindings.Add("Checked", _presenter, "ForwardOnReject", false, DataSourceUpdateMode.OnPropertyChanged);
		_settings = context.CoreSettings.EnsureSettings(SendHL7Settings.Instance, false);

		_targets.Initialize();
		_targets.Load();
		// A first run with no stored target gets one default target, so the list and grid have
		// something to show.
		if (_targets.Settings.Count == 0)
		{
			AddTarget();
		}

		_target.DataSource = _targets.Settings;
		// Falls back to the first target when no stored target has the remembered key.
		_target.SelectedItem = _targets.Settings.FirstOrDefault(s => s.Key == _settings.LastDestination) ?? _targets.Settings[0];
		_targetGrid.SelectedObject = _target.SelectedItem;
		// Hooked only after the first selection, so opening the window does not rewrite
		// LastDestination.
		_target.SelectedIndexChanged += (sender, e) => TargetChanged();

		RegisterShortcut(Keys.Escape, Close);
		UpdateConnectionStatus();
		UpdateStatus();
	}

	/// <summary>Gets the messages this window sends.</summary>
	public MessageCollection MessageCollection => _messages;

	public MessageCollection Content => _messages;

	public override ConfigurableBase Host => _presenter;

	private HL7TargetSetting Target => _target.SelectedItem as HL7TargetSetting;

	public void UpdateConnectionStatus()
	{
		var client = _presenter.Status.Client;
		_connection.Text = client.Connected ? "Connected to " + client.RemoteEndPoint : "Not connected";
		_connection.Image = client.Connected ? Resources.Connected_16x16 : Resources.Network_Connection_Disconnected;
	}

	public void UpdateStatus()
	{
		var status = _presenter.Status;
		_status.Text = string.Format("Message {0} of {1}; ACKs {2}: {3} accepted, {4} errors, {5} rejected, {6} other; {7} waiting. {8}",
			status.RetryCount, _messages.Count, status.MessageCount, status.TimeoutCount, status.SkippedCount, status.ErrorCount,
			status.ResponseCount, status.AckCount, status.StatusText);
		// HL7 segments end in carriage returns, so these become line breaks and each segment shows
		// on its own line.
		_lastAck.Text = (status.Client.LastAck ?? string.Empty).Replace("\r", Environment.NewLine);
	}

	/// <summary>Called when a send has ended.</summary>
	public void CompleteSending(bool updateStatus)
	{
		_send.Enabled = true;
		_stop.Enabled = false;
		if (updateStatus)
		{
			UpdateStatus();
			UpdateConnectionStatus();
		}
	}

	/// <summary>Tells whether the messages are sent once more after the last.</summary>
	public bool ContinueListUpdate()
	{
		return _repeat.Checked;
	}

	protected override void OnBeforeClose(CancelEventArgs e)
	{
		// Lets the presenter shut down before the window closes.
		_presenter.Shutdown();
	}

	private void TargetChanged()
	{
		_targetGrid.SelectedObject = Target;
		if (Target != null)
		{
			_settings.LastDestination = Target.Key;
			Workspace.CoreSettings.SetSettings(SendHL7Settings.Instance, _settings, false);
		}
	}

	private void AddTarget()
	{
		var target = new HL7TargetSetting { Name = "Untitled", Host = "127.0.0.1", Port = 12000, SendTimeout = 20 };
		_targets.Settings.Add(target);
		_targets.Save(target);
		_target.SelectedItem = target;
	}

	private void DeleteTarget()
	{
		if (Target == null || MessageDialog.Show(this, "Delete the target " + Target + "?", "Delete target", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			return;
		}

		_targets.Delete(Target);
		_targetGrid.SelectedObject = Target;
	}

	private void Send()
	{
		if (Target == null)
		{
			return;
		}

		// "From message" counts from 1 while the presenter takes a 0-based start, so 3 becomes 2;
		// a count of 0 stands for all messages.
		var first = (int)_first.Value - 1;
		var count = (int)_count.Value;
		MessageContext batch = null;
		if (_batch.Checked)
		{
			using (var form = new BatchSettingsForm(Workspace, this))
			{
				form.ShowView();
				// If the batch form reports IsLoaded after ShowView, nothing is sent.
				if (form.IsLoaded)
				{
					return;
				}

				batch = form.BuildBatchModel();
				// With a batch, its StartOffset and EndOffset replace the values from the range
				// boxes.
				first = batch.StartOffset;
				count = batch.EndOffset;
			}
		}

		// Send stays disabled and Stop enabled until CompleteSending swaps them back.
		_send.Enabled = false;
		_stop.Enabled = true;
		_presenter.StartSending(Target, first, count, false, batch);
	}

	/// <summary>
	/// async void so a button click can await the connection; the connection label is refreshed
	/// only once the attempt finishes.
	/// </summary>
	private async void Connect()
	{
		if (Target != null)
		{
			await _presenter.ConnectAsync(Target);
			UpdateConnectionStatus();
		}
	}

	/// <summary>
	/// Builds a table of 9 columns and 6 rows: the target row, the property grid taking 60% of the
	/// spare height, the range and send row, the reply check boxes with the connection state, the
	/// status line, and the last reply taking 40%. Editing a property saves the target and redraws
	/// the combo box so that its summary shows the change.
	/// </summary>
	private void InitializeComponent()
	{
		var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 9, RowCount = 6, Padding = new Padding(6) };
		_target = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Summary", Dock = DockStyle.Fill };
		_newTarget = new Button { Text = "New", AutoSize = true };
		_deleteTarget = new Button { Text = "Delete", AutoSize = true };
		_targetGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false, PropertySort = PropertySort.Alphabetical };
		_first = new NumericUpDown { Minimum = 1, Maximum = int.MaxValue, Value = 1, Width = 80 };
		_count = new NumericUpDown { Minimum = 0, Maximum = int.MaxValue, Value = 0, Width = 80 };
		_batch = new CheckBox { Text = "Batch", AutoSize = true };
		_repeat = new CheckBox { Text = "Repeat", AutoSize = true };
		_forwardAccepted = new CheckBox { Text = "accepted", AutoSize = true };
		_forwardErrors = new CheckBox { Text = "errors", AutoSize = true };
		_forwardRejected = new CheckBox { Text = "rejected", AutoSize = true };
		_connect = new Button { Text = "Connect", AutoSize = true };
		_send = new Button { Text = "Send", AutoSize = true, Image = Resources.Send_16x16, TextImageRelation = TextImageRelation.ImageBeforeText };
		_stop = new Button { Text = "Stop", AutoSize = true, Enabled = false };
		_connection = new Label { AutoSize = true, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Padding = new Padding(18, 0, 0, 0), Anchor = AnchorStyles.Left };
		_status = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
		_lastAck = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 8.25f) };

		layout.ColumnStyles.Add(new ColumnStyle());
		layout.ColumnStyles.Add(new ColumnStyle());
		layout.ColumnStyles.Add(new ColumnStyle());
		layout.ColumnStyles.Add(new ColumnStyle());
		layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		layout.RowStyles.Add(new RowStyle());
		layout.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
		layout.RowStyles.Add(new RowStyle());
		layout.RowStyles.Add(new RowStyle());
		layout.RowStyles.Add(new RowStyle());
		layout.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
		layout.Controls.Add(new Label { Text = "Target:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
		layout.Controls.Add(_target, 1, 0);
		layout.SetColumnSpan(_target, 6);
		layout.Controls.Add(_newTarget, 7, 0);
		layout.Controls.Add(_deleteTarget, 8, 0);
		layout.Controls.Add(_targetGrid, 0, 1);
		layout.SetColumnSpan(_targetGrid, 9);
		layout.Controls.Add(new Label { Text = "From message:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
		layout.Controls.Add(_first, 1, 2);
		layout.Controls.Add(new Label { Text = "Count (0: all):", AutoSize = true, Anchor = AnchorStyles.Left }, 2, 2);
		layout.Controls.Add(_count, 3, 2);
		layout.Controls.Add(_batch, 4, 2);
		layout.Controls.Add(_repeat, 5, 2);
		layout.Controls.Add(_connect, 6, 2);
		layout.Controls.Add(_send, 7, 2);
		layout.Controls.Add(_stop, 8, 2);
		layout.Controls.Add(new Label { Text = "Replies to a tab:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 3);
		layout.Controls.Add(_forwardAccepted, 1, 3);
		layout.Controls.Add(_forwardErrors, 2, 3);
		layout.Controls.Add(_forwardRejected, 3, 3);
		layout.Controls.Add(_connection, 4, 3);
		layout.SetColumnSpan(_connection, 5);
		layout.Controls.Add(_status, 0, 4);
		layout.SetColumnSpan(_status, 9);
		layout.Controls.Add(_lastAck, 0, 5);
		layout.SetColumnSpan(_lastAck, 9);
		Controls.Add(layout);

		_newTarget.Click += (sender, e) => AddTarget();
		_deleteTarget.Click += (sender, e) => DeleteTarget();
		_targetGrid.PropertyValueChanged += (sender, e) =>
		{
			_targets.Save(Target);
			_target.Invalidate();
		};
		_connect.Click += (sender, e) => Connect();
		_send.Click += (sender, e) => Send();
		_stop.Click += (sender, e) => _presenter.StopSending();

		ClientSize = new Size(760, 420);
		ShowHint = DockState.Document;
	}
}
