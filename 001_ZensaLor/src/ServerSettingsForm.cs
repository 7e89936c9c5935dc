/*
 * Collects HL7 listener settings (port, local IPv4 addresses, stale-connection timeout, optional
 * log file) and, when the OK handler runs, starts one HL7Server per checked address on the chosen
 * port and then opens a log stream. The constructor fills the address list with the localhost IPv4
 * addresses first, then the machine's own, and checks them all. The OK handler validates the
 * input, creates the servers, then opens the log. If either step throws, the finally block stops
 * the servers started so far and closes the stream, and the window stays open. On success
 * DialogResult becomes OK, and callers read Servers, LogStream and StatusText.
 */
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

/// <summary>
/// Custom Document window.
/// </summary>
internal sealed class ServerSettingsForm : DockableView
{
    private readonly ServerFormManager host; // initialize upon creation
    /// <summary>
    /// Null until the OK handler runs, and replaced by a new list on every attempt.
    /// </summary>
    private List<HL7Server> servers;
    /// <summary>
    /// When logging is off, this holds a temporary file that is deleted once the stream is closed.
    /// </summary>
    private FileStream logStream;
    private string statusText;
    private IContainer components;
    private FolderBrowserDialog folderBrowserDialog;
    private GroupBox gbxServer;
    private Button btnSelectFile;
    private TextBox tbstrLogFile;
    private Label label11;
    private CheckBox cbxLog;
    private NumericUpDown tbstrPort;
    private CheckedListBox clbAddresses;
    private Label label24;
    private NumericUpDown nudStaleCheck;
    private Label label25;
    private NumericUpDown nudConCheck;
    private Label label1;
    private ZensaLorDataGridView dgv;
    private Panel pnlBottom;
    private GroupBox groupBox2;
    private Panel panel1;
    private ToolStrip toolStrip;
    private Button btnSelectImage;
    private Button btnRemoveImage;
    private Button btnImageAdd;
    private Button btnStartStop;
    /// <summary>
    /// Bound as the data source of clbAddresses, so its order is the order of the checklist items;
    /// no duplicates are removed.
    /// </summary>
    private readonly List<IPAddress> v = new List<IPAddress>(); // initialize upon creation

    #region construction
    /// <summary>
    /// Initializes a new instance of the <see cref="ServerSettingsForm"/> class with
    /// a reference to its <see cref="AppContext"/>.
    /// </summary>
    /// <param name="appContext">The <see cref="AppContext"/>.</param>
    public ServerSettingsForm(AppContext appContext) : base(appContext, null)
    {
        // InitializeComponent
        InitializeComponent();
        // Defaults
        tbstrPort.Minimum = decimal.Zero;
        // The range 0 to 65535 covers every TCP port number; 12000 is the default.
        tbstrPort.Maximum = 65535;
        tbstrPort.Value = 12000;
        // Note, localhost must come first for consistency for when the user does not know which NIC they want to use
        v.AddRange(Dns.GetHostEntry(@"localhost").AddressList.Where(ip => ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork));
        // Only InterNetwork (IPv4) addresses are kept from both lookups.
        v.AddRange(Dns.GetHostAddresses(Dns.GetHostName()).Where(ip => ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork));
        // Set defaults
        clbAddresses.DataSource = v;
        // Checking by index relies on the bound items having the same order as v, so every address
        // starts selected.
        for (var i = 0; i < v.Count; ++i)
            clbAddresses.SetItemCheckState(i, CheckState.Checked);
        // Set the window text
        Text = @"Start Server";
        // Set the tab icon
        TabIcon = Resources.Inbox_16x16;
        // Create the docked content's host
        host = new ServerFormManager(this);
        // Associate accelerators
        RegisterShortcut(Keys.Escape, Close);
    }
    #endregion

    #region properties
    /// <summary>
    /// Gets the created list of servers.
    /// </summary>
    public List<HL7Server> Servers
    {
        get { return servers; }
        private set { servers = value; }
    }

    /// <summary>
    /// Gets the created log stream.
    /// </summary>
    public FileStream LogStream
    {
        get { return logStream; }
        private set { logStream = value; }
    }

    /// <summary>
    /// Gets the status text of the server.
    /// </summary>
    public string StatusText
    {
        get { return statusText; }
        private set { statusText = value; }
    }

    /// <summary>
    /// Get the overridden DockContent host.
    /// </summary>
    public override ConfigurableBase Host
    {
        get { return host; }
    }
    #endregion properties

    #region events
    private void HandleCancelClick(object sender, EventArgs e)
    {
        Close();
    }

    private void HandleOkClick(object sender, EventArgs e)
    {
        // The cast holds because the checklist is bound to IPAddress objects.
        var addresses = clbAddresses.CheckedItems.Cast<IPAddress>().ToList();
        // An empty file name is rejected only while logging is enabled; the file check runs before
        // the address check.
        if (cbxLog.Checked && tbstrLogFile.Text.Length == 0)
        {
            MessageDialog.Show(this, @"Please supply a file name to store the log", @"Invalid log file name", MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        if (addresses.Count == 0)
        {
            MessageDialog.Show(this, @"Please select at least one address to bind to", @"Error: no addresses supplied", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Set only inside the catch blocks just before returning, so the success path leaves the
        // servers running and the log open.
        var dispose = false;
        StatusText = $@"Port {tbstrPort.Value}";
        // Create and start the servers
        Servers = new List<HL7Server>();
        try
        {
            // Declared outside the loop so the catch can name the endpoint; it is null if the
            // first HL7Server itself failed to construct, which leaves that part of the message
            // empty.
            HL7Server server = null;
            try
            {
                // Every address gets its own server on the same port, and the stale timeout is
                // converted from minutes to seconds: the default 60 becomes 3600, and the maximum
                // 1000000 becomes 60000000, which still fits in an int.
                foreach (var ip in addresses)
                {
                    // Create the server instance and set the behavior
                    server = new HL7Server
                    {
                        Framing = MessageFraming.Default,
                        StaleConnectionTimeoutSeconds = (int)nudStaleCheck.Value * 60
                    };
                    // Start the HL7 Server
                    server.Start(ip, (int)tbstrPort.Value);
                    // Add this to the list of servers.
                    Servers.Add(server);
                }
            }
            catch (Exception ex)
            {
                dispose = true;
                MessageDialog.Show(this, $@"Unable to bind {server?.EndPoint} {ex.Message}", @"Error binding to server!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The log opens only after all servers have started, so a log failure also stops them.
            // The temp-file branch uses FileMode.Open because Path.GetTempFileName has already
            // created the file.
            try
            {
                // If checked, open the log file, otherwise a temporary one
                LogStream = cbxLog.Checked
                    ? new FileStream(tbstrLogFile.Text, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete)
                    : new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete, 32768, FileOptions.DeleteOnClose);
            }
            catch (Exception ex)
            {
                dispose = true;
                MessageDialog.Show(this, ex.Message, @"Error creating log!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        finally
        {
            // Clean up if anything failed
            if (dispose)
            {
                // A server is added to the list only after its Start call returns, so the one
                // whose Start threw is not stopped here.
                Servers.ForEach(s => s.Stop());
                // LogStream is still null when binding failed, because the log is opened only
                // after every server has started.
                LogStream?.Close();
            }
        }
        DialogResult = DialogResult.OK;
        Close();
    }

    private void HandleLogFileCheckedChanged(object sender, EventArgs e)
    {
        // The file box and the browse button are enabled together, following the checkbox.
        tbstrLogFile.Enabled = btnSelectFile.Enabled = cbxLog.Checked;
    }

    /// <summary>
    /// Cancelling the save dialog leaves the current file name unchanged.
    /// </summary>
    private void HandleCsvButtonClick(object sender, EventArgs e)
    {
        var dlg = new SaveFileDialog();
        if (dlg.ShowDialog() == DialogResult.OK)
            tbstrLogFile.Text = dlg.FileName;
    }
    #endregion events

    #region dispose
    /// <summary>
    /// Release allocated resources.
    /// </summary>
    /// <param name="disposing">Whether unmanaged resources shall also be released.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    #endregion dispose

    #region windows designer
    /// <summary>
    /// Initialize the visual components.
    /// </summary>
    private void InitializeComponent()
    {
        folderBrowserDialog = new FolderBrowserDialog();
        gbxServer = new GroupBox();
        dgv = new ZensaLorDataGridView();
        pnlBottom = new Panel();
        nudConCheck = new NumericUpDown();
        nudStaleCheck = new NumericUpDown();
        cbxLog = new CheckBox();
        label11 = new Label();
        tbstrPort = new NumericUpDown();
        tbstrLogFile = new TextBox();
        label25 = new Label();
        btnSelectFile = new Button();
        label1 = new Label();
        clbAddresses = new CheckedListBox();
        label24 = new Label();
        groupBox2 = new GroupBox();
        panel1 = new Panel();
        toolStrip = new ToolStrip();
        btnSelectImage = new Button();
        btnRemoveImage = new Button();
        btnImageAdd = new Button();
        btnStartStop = new Button();
        gbxServer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
        pnlBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)nudConCheck).BeginInit();
        ((System.ComponentModel.ISupportInitialize)nudStaleCheck).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tbstrPort).BeginInit();
        groupBox2.SuspendLayout();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // folderBrowserDialog
        // 
        folderBrowserDialog.ShowNewFolderButton = false;
        // 
        // gbxServer
        // 
        gbxServer.Controls.Add(dgv);
        gbxServer.Controls.Add(pnlBottom);
        gbxServer.Dock = DockStyle.Fill;
        gbxServer.Location = new Point(0, 0);
        gbxServer.Margin = new Padding(2);
        gbxServer.Name = "gbxServer";
        gbxServer.Padding = new Padding(2);
        gbxServer.Size = new Size(823, 449);
        gbxServer.TabIndex = 44;
        gbxServer.TabStop = false;
        gbxServer.Text = @"Server Options";
        // 
        // dgv
        // 
        dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgv.Dock = DockStyle.Fill;
        dgv.Location = new Point(2, 15);
        dgv.Name = "dgv";
        dgv.Size = new Size(819, 306);
        dgv.TabIndex = 54;
        // 
        // pnlBottom
        // 
        pnlBottom.Controls.Add(groupBox2);
        pnlBottom.Controls.Add(panel1);
        pnlBottom.Dock = DockStyle.Bottom;
        pnlBottom.Location = new Point(2, 321);
        pnlBottom.Name = "pnlBottom";
        pnlBottom.Size = new Size(819, 126);
        pnlBottom.TabIndex = 53;
        // 
        // nudConCheck
        // 
        nudConCheck.Location = new Point(130, 40);
        nudConCheck.Margin = new Padding(2);
        nudConCheck.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        nudConCheck.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        nudConCheck.Name = "nudConCheck";
        nudConCheck.Size = new Size(88, 20);
        nudConCheck.TabIndex = 48;
        nudConCheck.Value = new decimal(new int[] { 10, 0, 0, 0 });
        // 
        // nudStaleCheck
        // 
        nudStaleCheck.Location = new Point(130, 66);
        nudStaleCheck.Margin = new Padding(2);
        nudStaleCheck.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
        nudStaleCheck.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        nudStaleCheck.Name = "nudStaleCheck";
        nudStaleCheck.Size = new Size(88, 20);
        nudStaleCheck.TabIndex = 51;
        nudStaleCheck.Value = new decimal(new int[] { 60, 0, 0, 0 });
        // 
        // cbxLog
        // 
        cbxLog.AutoSize = true;
        cbxLog.Location = new Point(8, 99);
        cbxLog.Margin = new Padding(2);
        cbxLog.Name = "cbxLog";
        cbxLog.Size = new Size(80, 17);
        cbxLog.TabIndex = 2;
        cbxLog.Text = @"Create log";
        cbxLog.UseVisualStyleBackColor = true;
        cbxLog.CheckedChanged += new EventHandler(HandleLogFileCheckedChanged);
        // 
        // label11
        // 
        label11.AutoSize = true;
        label11.Location = new Point(5, 16);
        label11.Margin = new Padding(2, 0, 2, 0);
        label11.Name = "label11";
        label11.Size = new Size(74, 13);
        label11.TabIndex = 34;
        label11.Text = @"Port Number: ";
        // 
        // tbstrPort
        // 
        tbstrPort.Location = new Point(130, 14);
        tbstrPort.Margin = new Padding(2);
        tbstrPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
        tbstrPort.Name = "tbstrPort";
        tbstrPort.Size = new Size(88, 20);
        tbstrPort.TabIndex = 0;
        tbstrPort.Value = new decimal(new int[] { 12000, 0, 0, 0 });
        // 
        // tbstrLogFile
        // 
        tbstrLogFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        tbstrLogFile.Enabled = false;
        tbstrLogFile.Location = new Point(130, 100);
        tbstrLogFile.Margin = new Padding(2);
        tbstrLogFile.Name = "tbstrLogFile";
        tbstrLogFile.Size = new Size(306, 20);
        tbstrLogFile.TabIndex = 3;
        // 
        // label25
        // 
        label25.AutoSize = true;
        label25.Location = new Point(5, 68);
        label25.Margin = new Padding(2, 0, 2, 0);
        label25.Name = "label25";
        label25.Size = new Size(115, 13);
        label25.TabIndex = 52;
        label25.Text = @"Stale Check Timeout:";
        // 
        // btnSelectFile
        // 
        btnSelectFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSelectFile.Enabled = false;
        btnSelectFile.Location = new Point(440, 99);
        btnSelectFile.Margin = new Padding(2);
        btnSelectFile.Name = "btnSelectFile";
        btnSelectFile.Size = new Size(39, 21);
        btnSelectFile.TabIndex = 43;
        btnSelectFile.Text = @"...";
        btnSelectFile.UseVisualStyleBackColor = true;
        btnSelectFile.Click += new EventHandler(HandleCsvButtonClick);
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(5, 41);
        label1.Margin = new Padding(2, 0, 2, 0);
        label1.Name = "label1";
        label1.Size = new Size(114, 13);
        label1.TabIndex = 49;
        label1.Text = @"Connection Check:";
        // 
        // clbAddresses
        // 
        clbAddresses.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        clbAddresses.CheckOnClick = true;
        clbAddresses.FormattingEnabled = true;
        clbAddresses.Location = new Point(239, 24);
        clbAddresses.Margin = new Padding(2);
        clbAddresses.Name = "clbAddresses";
        clbAddresses.Size = new Size(236, 64);
        clbAddresses.TabIndex = 1;
        // 
        // label24
        // 
        label24.AutoSize = true;
        label24.Location = new Point(236, 8);
        label24.Margin = new Padding(2, 0, 2, 0);
        label24.Name = "label24";
        label24.Size = new Size(97, 13);
        label24.TabIndex = 47;
        label24.Text = @"Listening on NIC:";
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(nudConCheck);
        groupBox2.Controls.Add(label11);
        groupBox2.Controls.Add(label1);
        groupBox2.Controls.Add(clbAddresses);
        groupBox2.Controls.Add(btnSelectFile);
        groupBox2.Controls.Add(tbstrLogFile);
        groupBox2.Controls.Add(cbxLog);
        groupBox2.Controls.Add(nudStaleCheck);
        groupBox2.Controls.Add(tbstrPort);
        groupBox2.Controls.Add(label25);
        groupBox2.Controls.Add(label24);
        groupBox2.Dock = DockStyle.Fill;
        groupBox2.Location = new Point(334, 0);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new Size(485, 126);
        groupBox2.TabIndex = 53;
        groupBox2.TabStop = false;
        groupBox2.Text = "groupBox2";
        // 
        // panel1
        // 
        panel1.Controls.Add(btnSelectImage);
        panel1.Controls.Add(btnRemoveImage);
        panel1.Controls.Add(btnImageAdd);
        panel1.Controls.Add(btnStartStop);
        panel1.Controls.Add(toolStrip);
        panel1.Dock = DockStyle.Left;
        panel1.Location = new Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new Size(334, 126);
        panel1.TabIndex = 54;
        // 
        // toolStrip
        // 
        toolStrip.Location = new Point(0, 0);
        toolStrip.Name = "toolStrip";
        toolStrip.Size = new Size(334, 25);
        toolStrip.TabIndex = 0;
        toolStrip.Text = "toolStrip";
        // 
        // btnSelectImage
        // 
        btnSelectImage.ImageIndex = 0;
        btnSelectImage.Location = new Point(14, 67);
        btnSelectImage.Name = "btnSelectImage";
        btnSelectImage.RightToLeft = RightToLeft.No;
        btnSelectImage.Size = new Size(75, 25);
        btnSelectImage.TabIndex = 41;
        btnSelectImage.Text = @"Edit Data";
        btnSelectImage.TextImageRelation = TextImageRelation.ImageBeforeText;
        btnSelectImage.UseVisualStyleBackColor = true;
        // 
        // btnRemoveImage
        // 
        btnRemoveImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnRemoveImage.Image = Resources.EditTable;
        btnRemoveImage.Location = new Point(42, 32);
        btnRemoveImage.Name = "btnRemoveImage";
        btnRemoveImage.Size = new Size(23, 22);
        btnRemoveImage.TabIndex = 40;
        btnRemoveImage.TabStop = false;
        btnRemoveImage.UseVisualStyleBackColor = true;
        // 
        // btnImageAdd
        // 
        btnImageAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnImageAdd.Image = Resources.Delete_16x16;
        btnImageAdd.Location = new Point(71, 32);
        btnImageAdd.Name = "btnImageAdd";
        btnImageAdd.Size = new Size(23, 22);
        btnImageAdd.TabIndex = 39;
        btnImageAdd.TabStop = false;
        btnImageAdd.UseVisualStyleBackColor = true;
        // 
        // btnStartStop
        // 
        btnStartStop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnStartStop.Image = Resources.Add;
        btnStartStop.Location = new Point(100, 32);
        btnStartStop.Name = "btnStartStop";
        btnStartStop.Size = new Size(23, 22);
        btnStartStop.TabIndex = 38;
        btnStartStop.TabStop = false;
        btnStartStop.UseVisualStyleBackColor = true;
        // 
        // StartStopWindow
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(823, 449);
        Controls.Add(gbxServer);
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        IsLocked = true;
        Margin = new Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new Size(427, 431);
        Name = "StartStopWindow";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        gbxServer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
        pnlBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)nudConCheck).EndInit();
        ((System.ComponentModel.ISupportInitialize)nudStaleCheck).EndInit();
        ((System.ComponentModel.ISupportInitialize)tbstrPort).EndInit();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ResumeLayout(false);
    }
    #endregion windows designer
}
