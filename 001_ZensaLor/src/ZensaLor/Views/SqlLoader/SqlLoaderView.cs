/*
 * A docked SQL loader: the left panel edits the selected stored connection through data bindings,
 * and the right panel holds the query, a last-column option and a log. Assigning
 * DatabaseConnectionSetting is the single switch point: it saves the outgoing query, rebinds every
 * field, loads the new query and records the choice. Run saves the setting and hands the query to
 * the SqlQueryRunner, and MessagesLoaded reports an error or publishes the messages found. The
 * toolbar list is rebuilt from the manager's stored settings after each add, save or delete.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Properties;

namespace ZensaLor.Views.SqlLoader
{
    /// <summary>
    /// The SQL loader: picks or edits a stored database connection, runs a query on it and opens the HL7 messages
    /// found in the rows in a new tab.
    /// </summary>
    internal sealed class SqlLoaderView : HideOnCloseDockContent
    {
        private readonly SqlQueryRunner runner;
        /// <summary>
        /// The list is drop-down only, so only stored connections can be picked, and AutoSize is
        /// off so the fixed width holds.
        /// </summary>
        private readonly ToolStripComboBox connections = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false, Width = 260 };
        private readonly ToolStripLabel status = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
        private readonly ComboBox provider = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly TextBox name = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox server = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox port = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox database = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox user = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox password = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
        private readonly Button browse = new Button { Text = "...", Width = 28 };
        private readonly CheckBox manual = new CheckBox { Text = "Connection string", AutoSize = true };
        private readonly TextBox connectionString = new TextBox { Multiline = true, Height = 80, Anchor = AnchorStyles.Left | AnchorStyles.Right };
        private readonly CheckBox lastFieldOnly = new CheckBox { Text = "Messages in the last column only", Dock = DockStyle.Bottom };
        private readonly TextBox sql = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9.75f) };
        private readonly TextBox log = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Bottom, Height = 180 };
        /// <summary>
        /// These are the controls bound to the current setting, whose bindings are cleared and
        /// refreshed together; the browse button has no binding and is not included.
        /// </summary>
        private readonly Control[] bound;
        private DatabaseConnectionSetting setting;

        public SqlLoaderView(AppContext context)
            : base(context, context.DockArea)
        {
            Text = TabCaption = "SQL Loader";
            TabIcon = Resources.Database_16x16;
            Size = new Size(900, 560);
            // Setting ValueMember makes SelectedValue the provider name string, which the binding
            // to ProviderName reads and writes.
            provider.DataSource = ProviderFactory.Providers;
            provider.DisplayMember = provider.ValueMember = "ProviderName";
            browse.Click += (sender, args) => BrowseDatabaseFile();
            bound = new Control[] { name, provider, server, port, database, user, password, manual, connectionString };

            // The layout has three columns: labels, fields, and a narrow third column used only by
            // the browse button beside Database.
            var fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 3, Padding = new Padding(4) };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            AddField(fields, "Name", name);
            AddField(fields, "Provider", provider);
            AddField(fields, "Server", server);
            AddField(fields, "Port", port);
            AddField(fields, "Database", database);
            fields.Controls.Add(browse);
            AddField(fields, "User", user);
            AddField(fields, "Password", password);
            fields.Controls.Add(manual);
            fields.SetColumnSpan(manual, 3);
            fields.Controls.Add(connectionString);
            fields.SetColumnSpan(connectionString, 3);
            var connection = new Panel { Dock = DockStyle.Left, Width = 320 };
            connection.Controls.Add(fields);

            // Docking follows the reverse of the add order: the log, the splitter and the checkbox
            // are docked at the bottom first, and sql, added first, fills what is left.
            var query = new Panel { Dock = DockStyle.Fill };
            query.Controls.Add(sql);
            query.Controls.Add(lastFieldOnly);
            query.Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            query.Controls.Add(log);
            // In the same way, the toolbar (added last) takes the top, the connection panel and
            // its splitter take the left, and the query panel fills the rest, so changing the add
            // order changes the layout.
            Controls.Add(query);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(connection);

            var tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            tools.Items.Add(new ToolStripLabel("Connection"));
            tools.Items.Add(connections);
            tools.Items.Add("New", null, (sender, args) => AddConnection());
            tools.Items.Add("Save", null, (sender, args) => SaveConnection());
            tools.Items.Add("Delete", null, (sender, args) => DeleteConnection());
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add("Run (F5)", null, (sender, args) => Run());
            tools.Items.Add("Stop", null, (sender, args) => runner.IsCancelled = true);
            tools.Items.Add(status);
            Controls.Add(tools);
            RegisterShortcut(Keys.F5, Run);

            // The stored connections are loaded before the runner is made and before a connection
            // is chosen.
            SqlQueryRunner.ConnectionSettingsManager.Load();
            runner = new SqlQueryRunner(this);
            // With no connection set yet, a default one is added and selected; otherwise the
            // toolbar list is filled and shows the current one.
            if (DatabaseConnectionSetting == null)
                AddConnection();
            else
                ShowConnections();
            // This handler is attached last; its check skips a null selection and a reselection of
            // the current setting, which would otherwise save its query and rebind everything.
            connections.SelectedIndexChanged += (sender, args) =>
            {
                if (connections.SelectedItem is DatabaseConnectionSetting selected && selected != setting)
                    DatabaseConnectionSetting = selected;
            };
        }

        public override ConfigurableBase Host => runner;

        /// <summary>Gets or sets the connection the query runs on; its fields are shown for editing.</summary>
        public DatabaseConnectionSetting DatabaseConnectionSetting
        {
            get { return setting; }
            set
            {
                // The outgoing setting keeps the editor's query, so switching back shows it again,
                // and it stops notifying this view.
                if (setting != null)
                {
                    setting.LastQuery = sql.Text;
                    setting.PropertyChanged -= OnSettingChanged;
                }
                setting = value;
                // All bindings are cleared before rebinding; with a null setting the controls stay
                // unbound and keep their last text.
                foreach (var control in bound)
                    control.DataBindings.Clear();
                if (setting == null)
                    return;

                Bind(name, "Text", "Name");
                Bind(provider, "SelectedValue", "ProviderName");
                Bind(server, "Text", "Server");
                Bind(port, "Text", "Port");
                Bind(database, "Text", "Database");
                Bind(user, "Text", "User");
                Bind(password, "Text", "Password");
                Bind(manual, "Checked", "UseManualConnectionString");
                Bind(connectionString, "Text", "ConnectionString");
                setting.PropertyChanged += OnSettingChanged;
                OnSettingChanged(setting, null);
                sql.Text = setting.LastQuery;
                // runner is null until its constructor returns, so a setting chosen before then is
                // not stored as last selected.
                if (runner != null)
                {
                    runner.Settings.LastSelected = setting.Key;
                    Workspace.Settings.StoreValue(SettingsRegistry.SqlLoader, runner.Settings, false);
                }
            }
        }

        /// <summary>Sets the progress shown while rows are read.</summary>
        public string LoadingMessage
        {
            set { status.Text = value; }
        }

        /// <summary>Makes a message of an HL7 text found in a row.</summary>
        public IMessage WriteMessage(string data)
        {
            return new StreamedMessage(data);
        }

        /// <summary>
        /// Shows how the query went; reports its error, else opens the messages found in a new tab.
        /// </summary>
        public void MessagesLoaded(QueryRecord result)
        {
            log.Text = result.SqlForLoad.ToString();
            // A null query message is taken to mean the connection failed.
            status.Text = result.ExecutedQueryMessage ?? "Could not connect.";
            // Any error text is shown in a dialog, and no messages are published.
            if (result.ExecuteError.Length > 0)
            {
                MessageDialog.Show(this, result.ExecuteError.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (result.Messages.Count == 0)
                return;

            // The display name comes from the connection's name and the tooltip from the query
            // text.
            var collection = new MessageCollection(result.Messages, setting.Name, 0);
            Workspace.Events.Publish(AppEventKeys.ExportOptionsEvent, this,
                new MessageCollectionEventArgs(collection) { DisplayName = setting.Name, ToolTip = sql.Text, RemoveFromRecentFilesList = true });
        }

        private void Run()
        {
            if (setting == null)
                return;

            // The query is saved with the setting before the run starts, so it is kept even if the
            // run fails.
            setting.LastQuery = sql.Text;
            SqlQueryRunner.ConnectionSettingsManager.Save(setting);
            log.Text = string.Empty;
            status.Text = "Running...";
            // A fresh record tied to this view is passed along with the query text and the
            // last-column-only option.
            runner.Execute(new QueryRecord { QrView = this }, sql.Text, lastFieldOnly.Checked, false);
        }

        private void AddConnection()
        {
            // A default setting goes into the manager's list and becomes current, and the list is
            // then rebuilt to show it.
            var added = new DatabaseConnectionSetting { Name = "New connection", ProviderName = "MySql.Data.MySqlClient", Server = "127.0.0.1" };
            SqlQueryRunner.ConnectionSettingsManager.Settings.Add(added);
            DatabaseConnectionSetting = added;
            ShowConnections();
        }

        private void SaveConnection()
        {
            if (setting != null)
                SqlQueryRunner.ConnectionSettingsManager.Save(setting);
            ShowConnections();
        }

        private void DeleteConnection()
        {
            if (setting == null)
                return;

            // The list is taken before Delete; if it is empty afterwards, a new default connection
            // is added so that a setting stays selected, otherwise the first one is chosen.
            var settings = SqlQueryRunner.ConnectionSettingsManager.Settings;
            SqlQueryRunner.ConnectionSettingsManager.Delete(setting);
            if (settings.Count == 0)
                AddConnection();
            else
                DatabaseConnectionSetting = settings[0];
            ShowConnections();
        }

        private void ShowConnections()
        {
            connections.Items.Clear();
            foreach (var item in SqlQueryRunner.ConnectionSettingsManager.Settings)
                connections.Items.Add(item);
            connections.SelectedItem = setting;
        }

        private void BrowseDatabaseFile()
        {
            using (var dialog = new OpenFileDialog { Filter = "SQLite databases (*.db;*.sqlite;*.log)|*.db;*.sqlite;*.log|All Files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    setting.Database = dialog.FileName;
            }
        }

        private void OnSettingChanged(object sender, PropertyChangedEventArgs e)
        {
            // Which fields can be edited follows the setting's flags, so changing the provider can
            // disable server, port, user or password.
            server.Enabled = setting.CanEditServer;
            port.Enabled = setting.CanEditPort;
            user.Enabled = setting.CanEditUser;
            password.Enabled = setting.CanEditPassword;
            browse.Enabled = setting.IsFileBasedDatabase;
            connectionString.Enabled = setting.UseManualConnectionString;
            // Mono's bindings do not follow PropertyChanged: show what the setting changed itself (a browsed file, a connection string)
            foreach (var control in bound)
            {
                // A focused control is skipped so the refresh does not overwrite what the user is
                // typing.
                if (!control.Focused)
                    foreach (Binding binding in control.DataBindings)
                        binding.ReadValue();
            }
        }

        private void Bind(Control control, string property, string member)
        {
            // Formatting is on, and each change to the control's property is written to the
            // setting at once, not only when the control loses focus.
            control.DataBindings.Add(property, setting, member, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void AddField(TableLayoutPanel fields, string label, Control control)
        {
            fields.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            fields.Controls.Add(control);
            // Database spans one column so that the browse button added after it lands in the
            // third column of the same row.
            fields.SetColumnSpan(control, control == database ? 1 : 2);
        }
    }
}
