/*
 * A dialog that edits one ConnectionSettings in place. OnLoad copies the login into the fields and
 * UpdateFields enables only those its type uses; OnOk checks the server or folder, writes every
 * field back and sets the OK result. Cancel leaves the login untouched, because nothing is written
 * before OnOk passes its check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rebex.Net;
using SecurePasswordTextBox;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Edits a login of the file browser: an FTP(S) or SFTP server, or a folder.</summary>
    public class LoginForm : Form
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(6), AutoSize = true };
        private readonly TextBox nameText = new TextBox();
        /// <summary>
        /// The list is bound to every LoginType value, so SelectedItem and the Type property hold
        /// the enum itself.
        /// </summary>
        private readonly ComboBox typeCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(LoginType)) };
        private readonly TextBox serverText = new TextBox();
        /// <summary>
        /// The range 0 to 65535 covers every TCP port; 0 is also what DefaultPort gives for a
        /// folder login.
        /// </summary>
        private readonly NumericUpDown portNumber = new NumericUpDown { Maximum = 65535 };
        private readonly TextBox userText = new TextBox();
        private readonly SecureTextBox passwordText = new SecureTextBox { PasswordChar = '*' };
        private readonly CheckBox savePasswordCheck = new CheckBox { Text = "Save password", AutoSize = true };
        private readonly TextBox directoryText = new TextBox();
        private readonly CheckBox requiresLoginCheck = new CheckBox { Text = "The folder needs a login", AutoSize = true };
        private readonly CheckBox passiveCheck = new CheckBox { Text = "Passive mode", AutoSize = true };
        private readonly ComboBox securityCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DataSource = Enum.GetValues(typeof(FtpSecurity)) };
        private readonly TextBox privateKeyText = new TextBox();
        private readonly TextBox commentText = new TextBox();

        public LoginForm(ConnectionSettings settings)
        {
            ConnectionSettings = settings;
            InitializeComponent();
        }

        /// <summary>The login edited: the one given, changed when the dialog ends with OK.</summary>
        public ConnectionSettings ConnectionSettings { get; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ConnectionSettings s = ConnectionSettings;
            nameText.Text = s.SettingName;
            typeCombo.SelectedItem = s.LoginType;
            serverText.Text = s.Server;
            // A stored port of 0 means none was set, so an SFTP login shows 22, an FTP login 21
            // and a folder 0.
            portNumber.Value = s.Port != 0 ? s.Port : DefaultPort(s.LoginType);
            userText.Text = s.UserName;
            savePasswordCheck.Checked = s.SavePassword;
            // The stored password is shown only for a login set to keep it; otherwise the box
            // starts empty.
            if (s.SavePassword)
                passwordText.SecureText = s.Password;
            directoryText.Text = s.Directory;
            requiresLoginCheck.Checked = s.RequiresLogin;
            passiveCheck.Checked = s.Passive;
            securityCombo.SelectedItem = s.SecurityMode;
            privateKeyText.Text = s.PrivateKey;
            commentText.Text = s.Comment;
            // The handler is attached only after the stored type is selected, so loading a login
            // does not replace its stored port with the type's default.
            typeCombo.SelectedIndexChanged += OnTypeChanged;
            UpdateFields();
        }

        private static int DefaultPort(LoginType type)
        {
            return type == LoginType.SFTP ? 22 : type == LoginType.FTP ? 21 : 0;
        }

        private LoginType Type
        {
            get { return (LoginType)typeCombo.SelectedItem; }
        }

        private void OnTypeChanged(object sender, EventArgs e)
        {
            portNumber.Value = DefaultPort(Type);
            UpdateFields();
        }

        private void UpdateFields()
        {
            bool server = Type != LoginType.File;
            // A folder login uses neither server nor port; passive mode and security apply only to
            // FTP, the private key only to SFTP, and the login check only to folders.
            serverText.Enabled = portNumber.Enabled = server;
            passiveCheck.Enabled = securityCombo.Enabled = Type == LoginType.FTP;
            privateKeyText.Enabled = Type == LoginType.SFTP;
            requiresLoginCheck.Enabled = !server;
        }

        private void OnOk(object sender, EventArgs e)
        {
            bool server = Type != LoginType.File;
            // A server login needs a server and a folder login needs a folder; the form stays open
            // on a warning, since the OK button carries no DialogResult of its own.
            if (server ? serverText.Text.Trim().Length == 0 : directoryText.Text.Trim().Length == 0)
            {
                MessageDialog.Show(this, server ? "Enter the server." : "Enter the folder.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ConnectionSettings s = ConnectionSettings;
            // A blank name is stored as null, so FolderItem.Name shows the login by its
            // SettingName fallback chain instead of an empty text.
            s.SettingName = nameText.Text.Trim().Length == 0 ? null : nameText.Text.Trim();
            s.LoginType = Type;
            s.Server = serverText.Text.Trim();
            s.Port = (int)portNumber.Value;
            s.UserName = userText.Text.Trim();
            s.SavePassword = savePasswordCheck.Checked;
            // The password is kept only when Save password is checked; PasswordWasReset is cleared
            // on each save.
            s.Password = savePasswordCheck.Checked ? passwordText.SecureText : null;
            s.PasswordWasReset = false;
            s.Directory = directoryText.Text.Trim();
            s.RequiresLogin = requiresLoginCheck.Checked;
            s.Passive = passiveCheck.Checked;
            s.SecurityMode = (FtpSecurity)securityCombo.SelectedItem;
            s.PrivateKey = privateKeyText.Text.Trim();
            s.Comment = commentText.Text;
            // Setting DialogResult closes the modal dialog with OK; the caller reads the changed
            // login from ConnectionSettings.
            DialogResult = DialogResult.OK;
        }

        private void AddRow(string label, Control control)
        {
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            // Each call adds a label and a control, which the two-column table places as one row;
            // checkboxes get an empty label to stay in the right column.
            table.Controls.Add(control);
        }

        /// <summary>
        /// Enter presses OK and Escape presses Cancel, which closes the dialog on its own. The
        /// table is added before the button strip so the bottom-docked buttons take their strip
        /// first and the filled table gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            var ok = new Button { Text = "OK" };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += OnOk;
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 34 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Name", nameText);
            AddRow("Type", typeCombo);
            AddRow("Server", serverText);
            AddRow("Port", portNumber);
            AddRow("User", userText);
            AddRow("Password", passwordText);
            AddRow("", savePasswordCheck);
            AddRow("Folder", directoryText);
            AddRow("", requiresLoginCheck);
            AddRow("", passiveCheck);
            AddRow("Security", securityCombo);
            AddRow("Private key", privateKeyText);
            AddRow("Comment", commentText);

            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(380, 400);
            Controls.Add(table);
            Controls.Add(buttons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Login";
        }
    }
}
