using DevExpress.Utils;
using DevExpress.XtraTab;

partial class ServerSettingsDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
    private FramingEditor _messageFramingSelected;
    private System.Windows.Forms.Button _btnSetResultFile;
    private System.Windows.Forms.TextBox _resultFileName;
    private System.Windows.Forms.Label _tcpPortTagLabel;
    private System.Windows.Forms.Button _createAllServersButton;
    private System.Windows.Forms.Button _createSelectedServerButton;
    private System.Windows.Forms.NumericUpDown _port;
    private System.Windows.Forms.CheckedListBox _ipAddressesListBox;
    private System.Windows.Forms.NumericUpDown _staleConnectionInterval;
    private System.Windows.Forms.Label _staleConnectionIntervalLabel;
    private System.Windows.Forms.CheckBox _deleteLogs;
    private System.Windows.Forms.ToolTip _toolTip;
    private System.Windows.Forms.Label _labelDisplayedResultFileName;
    private System.Windows.Forms.Label _logFilePrefixTagLabel;
    private System.Windows.Forms.TextBox _logFilePrefixLabel;
    private System.Windows.Forms.TextBox _logFileSuffix;
    private System.Windows.Forms.NumericUpDown _messageSizeUpDown;
    private System.Windows.Forms.Label _messageSizeUpDownLabel;
    private System.Windows.Forms.CheckBox _preFillLocalIpAddresses;
    private System.Windows.Forms.CheckBox _setDontLinger;
    private System.Windows.Forms.CheckBox _setNoDelay;
    private System.Windows.Forms.CheckBox _setKeepAlive;
    private System.Windows.Forms.Label _socketOptionsLabel;
    private System.Windows.Forms.Label _trafficLoggingLabel;
    private System.Windows.Forms.LinkLabel _logFolderPathLabel;
    private System.Windows.Forms.CheckBox _serverTrafficLogging;
    private System.Windows.Forms.CheckBox _logAllNetworkData;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label _logSettingsLabel;
    private System.Windows.Forms.TableLayoutPanel _mainPanel;
    private XtraTabControl _tabControl;
    private XtraTabPage _mainTab;
    private XtraTabPage _loggingTab;
    private System.Windows.Forms.Label _groupBoxIpAddresses;
    private System.Windows.Forms.CheckBox _autoOpenMonitor;
    private System.Windows.Forms.CheckBox _useSSL;
    private System.Windows.Forms.TextBox _SelectedSslCertificateSubject;
    private System.Windows.Forms.Label _SelectedSslCertificateSubjectLabel;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        SuperToolTip superToolTip1 = new SuperToolTip();
        ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
        ToolTipItem toolTipItem1 = new ToolTipItem();
        SuperToolTip superToolTip2 = new SuperToolTip();
        ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
        ToolTipItem toolTipItem2 = new ToolTipItem();
        this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        this._toolTip = new System.Windows.Forms.ToolTip(this.components);
        this._deleteLogs = new System.Windows.Forms.CheckBox();
        this._resultFileName = new System.Windows.Forms.TextBox();
        this._preFillLocalIpAddresses = new System.Windows.Forms.CheckBox();
        this._setDontLinger = new System.Windows.Forms.CheckBox();
        this._setNoDelay = new System.Windows.Forms.CheckBox();
        this._setKeepAlive = new System.Windows.Forms.CheckBox();
        this._messageSizeUpDown = new System.Windows.Forms.NumericUpDown();
        this._staleConnectionInterval = new System.Windows.Forms.NumericUpDown();
        this._port = new System.Windows.Forms.NumericUpDown();
        this._ipAddressesListBox = new System.Windows.Forms.CheckedListBox();
        this._autoOpenMonitor = new System.Windows.Forms.CheckBox();
        this._createAllServersButton = new System.Windows.Forms.Button();
        this._createSelectedServerButton = new System.Windows.Forms.Button();
        this._messageFramingSelected = new FramingEditor();
        this._labelDisplayedResultFileName = new System.Windows.Forms.Label();
        this._btnSetResultFile = new System.Windows.Forms.Button();
        this._logAllNetworkData = new System.Windows.Forms.CheckBox();
        this._serverTrafficLogging = new System.Windows.Forms.CheckBox();
        this._logFolderPathLabel = new System.Windows.Forms.LinkLabel();
        this._trafficLoggingLabel = new System.Windows.Forms.Label();
        this._socketOptionsLabel = new System.Windows.Forms.Label();
        this._messageSizeUpDownLabel = new System.Windows.Forms.Label();
        this._logFileSuffix = new System.Windows.Forms.TextBox();
        this._logFilePrefixTagLabel = new System.Windows.Forms.Label();
        this._logFilePrefixLabel = new System.Windows.Forms.TextBox();
        this._staleConnectionIntervalLabel = new System.Windows.Forms.Label();
        this._tcpPortTagLabel = new System.Windows.Forms.Label();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this._logSettingsLabel = new System.Windows.Forms.Label();
        this._groupBoxIpAddresses = new System.Windows.Forms.Label();
        this._useSSL = new System.Windows.Forms.CheckBox();
        this._SelectedSslCertificateSubject = new System.Windows.Forms.TextBox();
        this._SelectedSslCertificateSubjectLabel = new System.Windows.Forms.Label();
        this._mainPanel = new System.Windows.Forms.TableLayoutPanel();
        this._tabControl = new DevExpress.XtraTab.XtraTabControl();
        this._mainTab = new DevExpress.XtraTab.XtraTabPage();
        this._loggingTab = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)(this._messageSizeUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._staleConnectionInterval)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._port)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this._mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
        this._tabControl.SuspendLayout();
        this._mainTab.SuspendLayout();
        this._loggingTab.SuspendLayout();
        this.SuspendLayout();
        // 
        // _folderBrowserDialog
        // 
        this._folderBrowserDialog.ShowNewFolderButton = false;
        // 
        // _deleteLogs
        // 
        this._deleteLogs.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._deleteLogs.AutoSize = true;
        this._deleteLogs.Checked = true;
        this._deleteLogs.CheckState = System.Windows.Forms.CheckState.Checked;
        this.tableLayoutPanel1.SetColumnSpan(this._deleteLogs, 3);
        this._deleteLogs.Location = new System.Drawing.Point(123, 245);
        this._deleteLogs.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._deleteLogs.Name = "_deleteLogs";
        this._deleteLogs.Size = new System.Drawing.Size(120, 17);
        this._deleteLogs.TabIndex = 53;
        this._deleteLogs.Text = "Clear at program exit";
        this._toolTip.SetToolTip(this._deleteLogs, "Deletes all logging files at program shutdown.");
        this._deleteLogs.UseVisualStyleBackColor = true;
        // 
        // _resultFileName
        // 
        this.tableLayoutPanel1.SetColumnSpan(this._resultFileName, 6);
        this._resultFileName.Dock = System.Windows.Forms.DockStyle.Fill;
        this._resultFileName.Location = new System.Drawing.Point(123, 220);
        this._resultFileName.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        this._resultFileName.Name = "_resultFileName";
        this._resultFileName.Size = new System.Drawing.Size(356, 20);
        this._resultFileName.TabIndex = 3;
        this._toolTip.SetToolTip(this._resultFileName, "The name of the server results file");
        // 
        // _preFillLocalIpAddresses
        // 
        this._preFillLocalIpAddresses.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._preFillLocalIpAddresses.AutoSize = true;
        this._preFillLocalIpAddresses.Location = new System.Drawing.Point(350, 94);
        this._preFillLocalIpAddresses.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._preFillLocalIpAddresses.Name = "_preFillLocalIpAddresses";
        this._preFillLocalIpAddresses.Size = new System.Drawing.Size(78, 17);
        this._preFillLocalIpAddresses.TabIndex = 63;
        this._preFillLocalIpAddresses.Text = "IPv6";
        this._toolTip.SetToolTip(this._preFillLocalIpAddresses, "Deletes all logging files at program shutdown.");
        this._preFillLocalIpAddresses.UseVisualStyleBackColor = true;
        this._preFillLocalIpAddresses.CheckedChanged += new System.EventHandler(this._preFillLocalIpAddresses_CheckedChanged);
        // 
        // _setDontLinger
        // 
        this._setDontLinger.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._setDontLinger.AutoSize = true;
        this._setDontLinger.Checked = true;
        this._setDontLinger.CheckState = System.Windows.Forms.CheckState.Checked;
        this._setDontLinger.Location = new System.Drawing.Point(270, 94);
        this._setDontLinger.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._setDontLinger.Name = "_setDontLinger";
        this._setDontLinger.Size = new System.Drawing.Size(78, 17);
        this._setDontLinger.TabIndex = 62;
        this._setDontLinger.Text = "NoLinger";
        this._toolTip.SetToolTip(this._setDontLinger, "Deletes all logging files at program shutdown.");
        this._setDontLinger.UseVisualStyleBackColor = true;
        // 
        // _setNoDelay
        // 
        this._setNoDelay.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._setNoDelay.AutoSize = true;
        this._setNoDelay.Checked = true;
        this._setNoDelay.CheckState = System.Windows.Forms.CheckState.Checked;
        this._setNoDelay.Location = new System.Drawing.Point(201, 94);
        this._setNoDelay.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._setNoDelay.Name = "_setNoDelay";
        this._setNoDelay.Size = new System.Drawing.Size(67, 17);
        this._setNoDelay.TabIndex = 61;
        this._setNoDelay.Text = "NoDelay";
        this._toolTip.SetToolTip(this._setNoDelay, "Deletes all logging files at program shutdown.");
        this._setNoDelay.UseVisualStyleBackColor = true;
        // 
        // _setKeepAlive
        // 
        this._setKeepAlive.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._setKeepAlive.AutoSize = true;
        this._setKeepAlive.Checked = true;
        this._setKeepAlive.CheckState = System.Windows.Forms.CheckState.Checked;
        this._setKeepAlive.Location = new System.Drawing.Point(123, 94);
        this._setKeepAlive.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._setKeepAlive.Name = "_setKeepAlive";
        this._setKeepAlive.Size = new System.Drawing.Size(74, 17);
        this._setKeepAlive.TabIndex = 60;
        this._setKeepAlive.Text = "KeepAlive";
        this._toolTip.SetToolTip(this._setKeepAlive, "Deletes all logging files at program shutdown.");
        this._setKeepAlive.UseVisualStyleBackColor = true;
        // 
        // _messageSizeUpDown
        // 
        this._messageSizeUpDown.AutoSize = true;
        this._messageSizeUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
        this._messageSizeUpDown.Increment = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this._messageSizeUpDown.Location = new System.Drawing.Point(123, 65);
        this._messageSizeUpDown.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._messageSizeUpDown.Maximum = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this._messageSizeUpDown.Name = "_messageSizeUpDown";
        this._messageSizeUpDown.Size = new System.Drawing.Size(74, 20);
        this._messageSizeUpDown.TabIndex = 57;
        this._messageSizeUpDown.ThousandsSeparator = true;
        this._toolTip.SetToolTip(this._messageSizeUpDown, "Line set the maximum allowed message size which this server will accept.");
        // 
        // _staleConnectionInterval
        // 
        this._staleConnectionInterval.AutoSize = false;
        this._staleConnectionInterval.Dock = System.Windows.Forms.DockStyle.Fill;
        this._staleConnectionInterval.Location = new System.Drawing.Point(123, 41);
        this._staleConnectionInterval.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._staleConnectionInterval.Maximum = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
        this._staleConnectionInterval.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this._staleConnectionInterval.Name = "_staleConnectionInterval";
        this._staleConnectionInterval.Size = new System.Drawing.Size(74, 20);
        this._staleConnectionInterval.TabIndex = 51;
        this._toolTip.SetToolTip(this._staleConnectionInterval, "Line set the maximum allowed message size which this server will accept.");
        this._staleConnectionInterval.Value = new decimal(new int[] {
        60,
        0,
        0,
        0});
        // 
        // _port
        // 
        this._port.AutoSize = false;
        this._port.Dock = System.Windows.Forms.DockStyle.Fill;
        this._port.Location = new System.Drawing.Point(123, 17);
        this._port.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._port.Maximum = new decimal(new int[] {
        65535,
        0,
        0,
        0});
        this._port.Name = "_port";
        this._port.Size = new System.Drawing.Size(74, 20);
        this._port.TabIndex = 0;
        this._toolTip.SetToolTip(this._port, "The port number to listen on");
        this._port.Value = new decimal(new int[] {
        12000,
        0,
        0,
        0});
        // 
        // _ipAddressesListBox
        // 
        this._ipAddressesListBox.CheckOnClick = true;
        this.tableLayoutPanel1.SetColumnSpan(this._ipAddressesListBox, 4);
        this._ipAddressesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this._ipAddressesListBox.FormattingEnabled = true;
        this._ipAddressesListBox.Location = new System.Drawing.Point(201, 17);
        this._ipAddressesListBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._ipAddressesListBox.MultiColumn = true;
        this._ipAddressesListBox.Name = "_ipAddressesListBox";
        this.tableLayoutPanel1.SetRowSpan(this._ipAddressesListBox, 3);
        this._ipAddressesListBox.Size = new System.Drawing.Size(279, 68);
        this._ipAddressesListBox.TabIndex = 1;
        this._toolTip.SetToolTip(this._ipAddressesListBox, "Select IP addresses which will allow HL7 messages from network traffic or filter " +
    "out unwanted network requests. Leave all unchecked to allow all traffic.");
        // 
        // _autoOpenMonitor
        // 
        this._autoOpenMonitor.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._autoOpenMonitor.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this._autoOpenMonitor, 3);
        this._autoOpenMonitor.Location = new System.Drawing.Point(270, 245);
        this._autoOpenMonitor.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._autoOpenMonitor.Name = "_autoOpenMonitor";
        this._autoOpenMonitor.Size = new System.Drawing.Size(109, 17);
        this._autoOpenMonitor.TabIndex = 71;
        this._autoOpenMonitor.Text = "Open Monitor";
        this._toolTip.SetToolTip(this._autoOpenMonitor, "Opens the monitor automatically when the server starts.");
        this._autoOpenMonitor.UseVisualStyleBackColor = true;
        // 
        // _createAllServersButton
        // 
        this._createAllServersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this._createAllServersButton.AutoSize = true;
        this._createAllServersButton.Location = new System.Drawing.Point(460, 2);
        this._createAllServersButton.Margin = new System.Windows.Forms.Padding(0);
        this._createAllServersButton.MinimumSize = new System.Drawing.Size(24, 11);
        this._createAllServersButton.Name = "_createAllServersButton";
        this._createAllServersButton.Size = new System.Drawing.Size(50, 23);
        this._createAllServersButton.TabIndex = 4;
        this._createAllServersButton.Text = "Start";
        this._createAllServersButton.UseVisualStyleBackColor = true;
        this._createAllServersButton.Click += new System.EventHandler(this._btnOK_Click);
        // 
        // _createSelectedServerButton
        // 
        this._createSelectedServerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this._createSelectedServerButton.AutoSize = true;
        this._createSelectedServerButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this._createSelectedServerButton.Location = new System.Drawing.Point(410, 2);
        this._createSelectedServerButton.Margin = new System.Windows.Forms.Padding(0);
        this._createSelectedServerButton.MinimumSize = new System.Drawing.Size(24, 11);
        this._createSelectedServerButton.Name = "_createSelectedServerButton";
        this._createSelectedServerButton.Size = new System.Drawing.Size(50, 23);
        this._createSelectedServerButton.TabIndex = 5;
        this._createSelectedServerButton.Text = "Cancel";
        this._createSelectedServerButton.UseVisualStyleBackColor = true;
        this._createSelectedServerButton.Click += new System.EventHandler(this._btnCancel_Click);
        // 
        // _messageFramingSelected
        // 
        this._messageFramingSelected.AutoSize = true;
        this._messageFramingSelected.Dock = System.Windows.Forms.DockStyle.Fill;
        this._messageFramingSelected.Location = new System.Drawing.Point(0, 0);
        this._messageFramingSelected.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._messageFramingSelected.MinimumSize = new System.Drawing.Size(64, 125);
        this._messageFramingSelected.Name = "_messageFramingSelected";
        this._messageFramingSelected.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
        this._messageFramingSelected.Size = new System.Drawing.Size(510, 287);
        this._messageFramingSelected.TabIndex = 37;
        // 
        // _labelDisplayedResultFileName
        // 
        this._labelDisplayedResultFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._labelDisplayedResultFileName.AutoSize = true;
        this._labelDisplayedResultFileName.Location = new System.Drawing.Point(2, 224);
        this._labelDisplayedResultFileName.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._labelDisplayedResultFileName.Name = "_labelDisplayedResultFileName";
        this._labelDisplayedResultFileName.Size = new System.Drawing.Size(51, 13);
        this._labelDisplayedResultFileName.TabIndex = 55;
        this._labelDisplayedResultFileName.Text = "Log File";
        // 
        // _btnSetResultFile
        // 
        this._btnSetResultFile.AutoSize = true;
        this._btnSetResultFile.Location = new System.Drawing.Point(481, 218);
        this._btnSetResultFile.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
        this._btnSetResultFile.Name = "_btnSetResultFile";
        this.tableLayoutPanel1.SetRowSpan(this._btnSetResultFile, 2);
        this._btnSetResultFile.Size = new System.Drawing.Size(26, 23);
        this._btnSetResultFile.TabIndex = 43;
        this._btnSetResultFile.Text = "...";
        this._btnSetResultFile.UseVisualStyleBackColor = true;
        this._btnSetResultFile.Click += new System.EventHandler(this.BtnSetResultFile_Click);
        // 
        // _logAllNetworkData
        // 
        this._logAllNetworkData.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._logAllNetworkData.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this._logAllNetworkData, 2);
        this._logAllNetworkData.Enabled = false;
        this._logAllNetworkData.Location = new System.Drawing.Point(201, 167);
        this._logAllNetworkData.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._logAllNetworkData.Name = "_logAllNetworkData";
        this._logAllNetworkData.Size = new System.Drawing.Size(87, 17);
        this._logAllNetworkData.TabIndex = 69;
        this._logAllNetworkData.Text = "Log Network Data";
        this._logAllNetworkData.UseVisualStyleBackColor = true;
        // 
        // _serverTrafficLogging
        // 
        this._serverTrafficLogging.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._serverTrafficLogging.AutoSize = true;
        this._serverTrafficLogging.Location = new System.Drawing.Point(123, 167);
        this._serverTrafficLogging.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._serverTrafficLogging.Name = "_serverTrafficLogging";
        this._serverTrafficLogging.Size = new System.Drawing.Size(59, 17);
        this._serverTrafficLogging.TabIndex = 68;
        this._serverTrafficLogging.Text = "Log traffic";
        this._serverTrafficLogging.UseVisualStyleBackColor = true;
        this._serverTrafficLogging.CheckedChanged += new System.EventHandler(this._serverTrafficLogging_CheckedChanged);
        // 
        // _logFolderPathLabel
        // 
        this._logFolderPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._logFolderPathLabel.AutoEllipsis = true;
        this._logFolderPathLabel.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this._logFolderPathLabel, 5);
        this._logFolderPathLabel.Location = new System.Drawing.Point(123, 188);
        this._logFolderPathLabel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._logFolderPathLabel.Name = "_logFolderPathLabel";
        this._logFolderPathLabel.Size = new System.Drawing.Size(55, 13);
        this._logFolderPathLabel.TabIndex = 69;
        this._logFolderPathLabel.TabStop = true;
        this._logFolderPathLabel.Text = "[Default]";
        this._logFolderPathLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openHl7ServerLogFolderLinkLabel_LinkClicked);
        // 
        // _trafficLoggingLabel
        // 
        this._trafficLoggingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._trafficLoggingLabel.AutoSize = true;
        this._trafficLoggingLabel.Location = new System.Drawing.Point(2, 169);
        this._trafficLoggingLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._trafficLoggingLabel.Name = "_trafficLoggingLabel";
        this._trafficLoggingLabel.Size = new System.Drawing.Size(80, 13);
        this._trafficLoggingLabel.TabIndex = 64;
        this._trafficLoggingLabel.Text = "Traffic Logging";
        // 
        // _socketOptionsLabel
        // 
        this._socketOptionsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._socketOptionsLabel.AutoSize = true;
        this._socketOptionsLabel.Location = new System.Drawing.Point(2, 96);
        this._socketOptionsLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._socketOptionsLabel.Name = "_socketOptionsLabel";
        this._socketOptionsLabel.Size = new System.Drawing.Size(80, 13);
        this._socketOptionsLabel.TabIndex = 59;
        this._socketOptionsLabel.Text = "Socket Options";
        // 
        // _messageSizeUpDownLabel
        // 
        this._messageSizeUpDownLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._messageSizeUpDownLabel.AutoSize = true;
        this._messageSizeUpDownLabel.Location = new System.Drawing.Point(2, 68);
        this._messageSizeUpDownLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._messageSizeUpDownLabel.Name = "_messageSizeUpDownLabel";
        this._messageSizeUpDownLabel.Size = new System.Drawing.Size(119, 13);
        this._messageSizeUpDownLabel.TabIndex = 58;
        this._messageSizeUpDownLabel.Text = "Max Message Buffer Size";
        // 
        // _logFileSuffix
        // 
        this.tableLayoutPanel1.SetColumnSpan(this._logFileSuffix, 5);
        this._logFileSuffix.Dock = System.Windows.Forms.DockStyle.Fill;
        this._logFileSuffix.Location = new System.Drawing.Point(201, 143);
        this._logFileSuffix.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._logFileSuffix.Name = "_logFileSuffix";
        this._logFileSuffix.Size = new System.Drawing.Size(305, 20);
        this._logFileSuffix.TabIndex = 56;
        this._logFileSuffix.Text = ".log";
        // 
        // _logFilePrefixTagLabel
        // 
        this._logFilePrefixTagLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._logFilePrefixTagLabel.AutoSize = true;
        this._logFilePrefixTagLabel.Location = new System.Drawing.Point(2, 146);
        this._logFilePrefixTagLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._logFilePrefixTagLabel.Name = "_logFilePrefixTagLabel";
        this._logFilePrefixTagLabel.Size = new System.Drawing.Size(95, 13);
        this._logFilePrefixTagLabel.TabIndex = 54;
        this._logFilePrefixTagLabel.Text = "File Prefix";
        // 
        // _logFilePrefixLabel
        // 
        this._logFilePrefixLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._logFilePrefixLabel.Location = new System.Drawing.Point(123, 143);
        this._logFilePrefixLabel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._logFilePrefixLabel.Name = "_logFilePrefixLabel";
        this._logFilePrefixLabel.Size = new System.Drawing.Size(74, 20);
        this._logFilePrefixLabel.TabIndex = 53;
        this._logFilePrefixLabel.Text = "HL7";
        this._logFilePrefixLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // _staleConnectionIntervalLabel
        // 
        this._staleConnectionIntervalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._staleConnectionIntervalLabel.AutoSize = true;
        this._staleConnectionIntervalLabel.Location = new System.Drawing.Point(2, 44);
        this._staleConnectionIntervalLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._staleConnectionIntervalLabel.Name = "_staleConnectionIntervalLabel";
        this._staleConnectionIntervalLabel.Size = new System.Drawing.Size(115, 13);
        this._staleConnectionIntervalLabel.TabIndex = 52;
        this._staleConnectionIntervalLabel.Text = "Connection timeout:";
        // 
        // _tcpPortTagLabel
        // 
        this._tcpPortTagLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._tcpPortTagLabel.AutoSize = true;
        this._tcpPortTagLabel.Location = new System.Drawing.Point(2, 20);
        this._tcpPortTagLabel.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
        this._tcpPortTagLabel.Name = "_tcpPortTagLabel";
        this._tcpPortTagLabel.Size = new System.Drawing.Size(74, 13);
        this._tcpPortTagLabel.TabIndex = 34;
        this._tcpPortTagLabel.Text = "Listening Port";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.ColumnCount = 10;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
        this.tableLayoutPanel1.Controls.Add(this._logSettingsLabel, 1, 13);
        this.tableLayoutPanel1.Controls.Add(this._labelDisplayedResultFileName, 1, 15);
        this.tableLayoutPanel1.Controls.Add(this._deleteLogs, 2, 17);
        this.tableLayoutPanel1.Controls.Add(this._resultFileName, 2, 15);
        this.tableLayoutPanel1.Controls.Add(this._logAllNetworkData, 4, 10);
        this.tableLayoutPanel1.Controls.Add(this._tcpPortTagLabel, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this._port, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this._serverTrafficLogging, 2, 10);
        this.tableLayoutPanel1.Controls.Add(this._trafficLoggingLabel, 1, 10);
        this.tableLayoutPanel1.Controls.Add(this._staleConnectionIntervalLabel, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this._logFileSuffix, 4, 9);
        this.tableLayoutPanel1.Controls.Add(this._logFilePrefixLabel, 2, 9);
        this.tableLayoutPanel1.Controls.Add(this._logFilePrefixTagLabel, 1, 9);
        this.tableLayoutPanel1.Controls.Add(this._staleConnectionInterval, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this._setDontLinger, 5, 6);
        this.tableLayoutPanel1.Controls.Add(this._messageSizeUpDownLabel, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this._setNoDelay, 4, 6);
        this.tableLayoutPanel1.Controls.Add(this._messageSizeUpDown, 2, 4);
        this.tableLayoutPanel1.Controls.Add(this._setKeepAlive, 2, 6);
        this.tableLayoutPanel1.Controls.Add(this._socketOptionsLabel, 1, 6);
        this.tableLayoutPanel1.Controls.Add(this._logFolderPathLabel, 2, 11);
        this.tableLayoutPanel1.Controls.Add(this._preFillLocalIpAddresses, 6, 6);
        this.tableLayoutPanel1.Controls.Add(this._btnSetResultFile, 8, 14);
        this.tableLayoutPanel1.Controls.Add(this._ipAddressesListBox, 4, 2);
        this.tableLayoutPanel1.Controls.Add(this._groupBoxIpAddresses, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this._autoOpenMonitor, 5, 17);
        this.tableLayoutPanel1.Controls.Add(this._useSSL, 2, 7);
        this.tableLayoutPanel1.Controls.Add(this._SelectedSslCertificateSubject, 4, 7);
        this.tableLayoutPanel1.Controls.Add(this._SelectedSslCertificateSubjectLabel, 7, 7);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 20;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(510, 287);
        this.tableLayoutPanel1.TabIndex = 65;
        // 
        // _logSettingsLabel
        // 
        this._logSettingsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._logSettingsLabel.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this._logSettingsLabel, 4);
        this._logSettingsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._logSettingsLabel.Location = new System.Drawing.Point(1, 205);
        this._logSettingsLabel.Margin = new System.Windows.Forms.Padding(0);
        this._logSettingsLabel.Name = "_logSettingsLabel";
        this._logSettingsLabel.Size = new System.Drawing.Size(105, 13);
        this._logSettingsLabel.TabIndex = 66;
        this._logSettingsLabel.Text = "Log Settings";
        // 
        // _groupBoxIpAddresses
        // 
        this._groupBoxIpAddresses.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._groupBoxIpAddresses.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this._groupBoxIpAddresses, 4);
        this._groupBoxIpAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
        this._groupBoxIpAddresses.Location = new System.Drawing.Point(1, 2);
        this._groupBoxIpAddresses.Margin = new System.Windows.Forms.Padding(0);
        this._groupBoxIpAddresses.Name = "_groupBoxIpAddresses";
        this._groupBoxIpAddresses.Size = new System.Drawing.Size(49, 13);
        this._groupBoxIpAddresses.TabIndex = 70;
        this._groupBoxIpAddresses.Text = "Host Network(s):";
        // 
        // _useSSL
        // 
        this._useSSL.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._useSSL.AutoSize = true;
        this._useSSL.Location = new System.Drawing.Point(123, 117);
        this._useSSL.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._useSSL.Name = "_useSSL";
        this._useSSL.Size = new System.Drawing.Size(68, 17);
        this._useSSL.TabIndex = 74;
        this._useSSL.Text = "Enable";
        this._useSSL.UseVisualStyleBackColor = true;
        // 
        // _SelectedSslCertificateSubject
        // 
        this.tableLayoutPanel1.SetColumnSpan(this._SelectedSslCertificateSubject, 3);
        this._SelectedSslCertificateSubject.Dock = System.Windows.Forms.DockStyle.Fill;
        this._SelectedSslCertificateSubject.Location = new System.Drawing.Point(203, 116);
        this._SelectedSslCertificateSubject.Name = "_SelectedSslCertificateSubject";
        this._SelectedSslCertificateSubject.Size = new System.Drawing.Size(223, 20);
        this._SelectedSslCertificateSubject.TabIndex = 75;
        // 
        // _SelectedSslCertificateSubjectLabel
        // 
        this._SelectedSslCertificateSubjectLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this._SelectedSslCertificateSubjectLabel.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this._SelectedSslCertificateSubjectLabel, 2);
        this._SelectedSslCertificateSubjectLabel.Location = new System.Drawing.Point(432, 119);
        this._SelectedSslCertificateSubjectLabel.Name = "_SelectedSslCertificateSubjectLabel";
        this._SelectedSslCertificateSubjectLabel.Size = new System.Drawing.Size(60, 13);
        this._SelectedSslCertificateSubjectLabel.TabIndex = 76;
        this._SelectedSslCertificateSubjectLabel.Text = "Certificate:";
        // 
        // _mainPanel
        // 
        this._mainPanel.AutoSize = true;
        this._mainPanel.ColumnCount = 4;
        this._mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
        this._mainPanel.Controls.Add(this._createSelectedServerButton, 1, 1);
        this._mainPanel.Controls.Add(this._createAllServersButton, 2, 1);
        this._mainPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this._mainPanel.Location = new System.Drawing.Point(0, 315);
        this._mainPanel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
        this._mainPanel.Name = "_mainPanel";
        this._mainPanel.RowCount = 2;
        this._mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        this._mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._mainPanel.Size = new System.Drawing.Size(516, 25);
        this._mainPanel.TabIndex = 66;
        // 
        // _tabControl
        // 
        this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tabControl.Location = new System.Drawing.Point(0, 0);
        this._tabControl.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._tabControl.Name = "_tabControl";
        this._tabControl.SelectedTabPage = this._mainTab;
        this._tabControl.Size = new System.Drawing.Size(516, 315);
        this._tabControl.TabIndex = 67;
        this._tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this._mainTab,
        this._loggingTab});
        // 
        // _mainTab
        // 
        this._mainTab.Controls.Add(this.tableLayoutPanel1);
        this._mainTab.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._mainTab.Name = "_mainTab";
        this._mainTab.Size = new System.Drawing.Size(510, 287);
        toolTipTitleItem1.Text = "Display settings";
        toolTipItem1.LeftIndent = 6;
        toolTipItem1.Text = "These settings are security critical. ";
        superToolTip1.Items.Add(toolTipTitleItem1);
        superToolTip1.Items.Add(toolTipItem1);
        this._mainTab.SuperTip = superToolTip1;
        this._mainTab.Text = "Main";
        // 
        // _loggingTab
        // 
        this._loggingTab.Controls.Add(this._messageFramingSelected);
        this._loggingTab.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._loggingTab.Name = "_loggingTab";
        this._loggingTab.Size = new System.Drawing.Size(510, 287);
        toolTipTitleItem2.Text = "Framing";
        toolTipItem2.LeftIndent = 6;
        toolTipItem2.Text = "These Settings help to designate on which protocol HL7 messages are transfered.\r\n" +
" ";
        superToolTip2.Items.Add(toolTipTitleItem2);
        superToolTip2.Items.Add(toolTipItem2);
        this._loggingTab.SuperTip = superToolTip2;
        this._loggingTab.Text = "Round Trip";
        // 
        // ServerSettingsDialog
        // 
        this.AcceptButton = this._createAllServersButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = true;
        this.AutoSize = true;
        this.CancelButton = this._createSelectedServerButton;
        this.ClientSize = new System.Drawing.Size(516, 340);
        this.Controls.Add(this._tabControl);
        this.Controls.Add(this._mainPanel);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.IsLocked = true;
        this.Margin = new System.Windows.Forms.Padding(0);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(183, 179);
        this.Name = "HL7ServerDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        ((System.ComponentModel.ISupportInitialize)(this._messageSizeUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._staleConnectionInterval)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._port)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this._mainPanel.ResumeLayout(false);
        this._mainPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
        this._tabControl.ResumeLayout(false);
        this._mainTab.ResumeLayout(false);
        this._mainTab.PerformLayout();
        this._loggingTab.ResumeLayout(false);
        this._loggingTab.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
