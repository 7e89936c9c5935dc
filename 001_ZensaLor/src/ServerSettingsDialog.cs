/*
 * Collects HL7 server settings (port, framing, local IP addresses, SSL certificate, traffic
 * logging, socket options), saves any changed ones to the profile store, and builds one HL7Server
 * for each checked IP address. OnLoad repairs stored values that are out of range and fills the
 * address list. The OK handler, also reached through Confirm when the form was never shown, checks
 * the license, the addresses, the logging folder and the certificate in that order. It then passes
 * the dialog itself to a ServerMonitorPresenter, which starts the servers when its view appears
 * and stops them when that view closes.
 */
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Model.License;
using ZensaLor.Properties;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

internal sealed partial class ServerSettingsDialog : DockableView
{
    private static readonly Logger Log = LogManager.GetLogger("HL7ServerDialog");

    private readonly SettingsController _pluginController;

    /// <summary>
    /// Bound as the list box data source, so list indices match list box item indices for
    /// SetItemCheckState.
    /// </summary>
    private readonly BindingList<IPAddress> _ipAddresses = new BindingList<IPAddress>();

    /// <summary>
    /// Rebuilt on every OK and emptied on Cancel, so a caller reading Servers after Cancel gets an
    /// empty list.
    /// </summary>
    private readonly List<HL7Server> _hl7Servers = new List<HL7Server>();

    private readonly AppContext _mdiContainer;

    /// <summary>
    /// Resolves to Personal\ZensaLor\ServerLogs. Every server logs here, and the folder link opens
    /// it; it is separate from the result file's folder.
    /// </summary>
    private readonly string _defaultLogFolderPath;

    /// <summary>
    /// Changes made in OnLoad stay in memory. SaveServerOptions writes the object back only when
    /// some field differs from a control.
    /// </summary>
    private readonly ConnectionSettings2 _serverOptions;

    private string _logFileName;

    public ServerSettingsDialog(AppContext mdiContainer) : base(mdiContainer, null)
    {
        InitializeComponent();
        _pluginController = new SettingsController(this);
        _serverOptions = Workspace.ProfileManager.GetStoreItem<ConnectionSettings2>(ConnectionSettings2.Current, false);
        _ipAddressesListBox.MultiColumn = false;
        _ipAddressesListBox.IntegralHeight = false;
        _mdiContainer = mdiContainer;
        _defaultLogFolderPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "ZensaLor"), "ServerLogs");
        _logFolderPathLabel.Text = _defaultLogFolderPath;
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        Text = "HL7 Server";
        TabIcon = Resources.Inbox_16x16;

        _port.Minimum = 0M;
        _port.Maximum = 65535M;

        // NumericUpDown.Value throws when set outside Minimum and Maximum, so a bad stored port is
        // replaced by 12000 before it is assigned.
        if (_serverOptions.Port < 0 || _serverOptions.Port > 65535)
        {
            _serverOptions.Port = 12000;
        }

        if (string.IsNullOrEmpty(_serverOptions.Directory) || !Directory.Exists(_serverOptions.Directory))
        {
            _serverOptions.Directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        _port.Value = _serverOptions.Port;
        _deleteLogs.Checked = _serverOptions.DeleteOnClose;
        // The framing is always reset to the default and is not read from the stored settings.
        _messageFramingSelected.Framing = MessageFraming.Default;

        _useSSL.Checked = _serverOptions.UseSsl;
        _SelectedSslCertificateSubject.Text = _serverOptions.SslCertificateSubject;

        RegisterShortcut(Keys.Escape, Close);

        // The handler is attached only after the port and file name are set, so loading does not
        // regenerate the file name again.
        _resultFileName.Text = GetDefaultResultFileName();
        _port.ValueChanged += _port_ValueChanged;

        _ipAddressesListBox.DataSource = _ipAddresses;

        // Trigger _preFillLocalIpAddresses_CheckedChanged to prefill ip address list:
        _preFillLocalIpAddresses_CheckedChanged(this, EventArgs.Empty);

        // This only disables the button; the OK handler checks the license again itself.
        if (!LicenseChecker.Registration.IsValid)
        {
            _createAllServersButton.Enabled = false;
            _toolTip.SetToolTip(_createAllServersButton, "This function is not available in this version of ZensaLor.");
        }
    }

    public List<HL7Server> Servers
    {
        get
        {
            return _hl7Servers;
        }
    }

    public string LogFileName
    {
        get
        {
            return _logFileName;
        }
        private set
        {
            _logFileName = value;
        }
    }

    public override ConfigurableBase Host
    {
        get
        {
            return _pluginController;
        }
    }

    private void _btnCancel_Click(object sender, EventArgs e)
    {
        Servers.Clear();
        Close();
    }

    private string GetDefaultResultFileName()
    {
        var dt = DateTime.Now;
        // Each date and time part is added as a plain number, with no separators between them.
        var fileName = $@"{_port.Value} - {dt.Year}{dt.Month}{dt.Day}{dt.Hour}{dt.Minute}{dt.Second}-HL7MessageServer.hl7";
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName);
    }

    public MessageFraming Framing
    {
        get
        {
            return _messageFramingSelected.Framing;
        }
    }

    public int Port
    {
        // The decimal is cast to int. Once OnLoad has run, the setter raises ValueChanged, which
        // rebuilds the default result file name.
        get { return (int)_port.Value; }
        set { _port.Value = value; }
    }

    public string FilePrefix
    {
        get { return _logFilePrefixLabel.Text; }
    }

    public string FileSuffix
    {
        get { return _logFileSuffix.Text; }
    }

    public bool DeleteOnClose
    {
        get { return _deleteLogs.Checked; }
    }

    public bool AutoOpenMonitor
    {
        get { return _autoOpenMonitor.Checked; }
    }

    public string LogFilePath
    {
        get
        {
            // Empty text falls back to a new temporary file from GetTempFileName. Trim is applied
            // to either path.
            return (string.IsNullOrEmpty(_resultFileName.Text) ? Path.GetTempFileName() : _resultFileName.Text).Trim();
        }
    }

    public void Confirm()
    {
        // OnLoad writes the stored port into _port, so the caller's port is saved first and
        // restored afterwards. Restoring it also regenerates the result file name for that port.
        if (!Created)
        {
            // Started from the command line: the dialog was never shown, so its defaults are not loaded yet.
            var port = Port;
            OnLoad(EventArgs.Empty);
            Port = port;
        }

        _btnOK_Click(this, EventArgs.Empty);
    }

    /// <summary>
    /// Compares each control with its stored value, copies over only the ones that differ, and
    /// writes to the store at most once.
    /// </summary>
    private void SaveServerOptions()
    {
        var serverOptionsChanged = false;

        var oldPort = _serverOptions.Port;
        var port = (int)_port.Value;
        if (oldPort != port)
        {
            _serverOptions.Port = port;
            serverOptionsChanged = true;
        }

        if (_serverOptions.DeleteOnClose != _deleteLogs.Checked)
        {
            _serverOptions.DeleteOnClose = _deleteLogs.Checked;
            serverOptionsChanged = true;
        }

        string selectedDirectory = Path.GetDirectoryName(_resultFileName.Text);

        // The folder is kept only if it is non-empty, differs ignoring case, and exists; a folder
        // that does not exist yet is never stored.
        if (!string.IsNullOrEmpty(selectedDirectory) &&
            string.Compare(_serverOptions.Directory, selectedDirectory, StringComparison.OrdinalIgnoreCase) != 0 &&
            Directory.Exists(selectedDirectory))
        {
            _serverOptions.Directory = selectedDirectory;
            serverOptionsChanged = true;
        }

        if (_serverOptions.SslCertificateSubject != _SelectedSslCertificateSubject.Text)
        {
            _serverOptions.SslCertificateSubject = _SelectedSslCertificateSubject.Text;
            serverOptionsChanged = true;
        }

        if (_serverOptions.UseSsl != _useSSL.Checked)
        {
            _serverOptions.UseSsl = _useSSL.Checked;
            serverOptionsChanged = true;
        }

        if (serverOptionsChanged)
        {
            Workspace.ProfileManager.SetStoreItem<ConnectionSettings2>(ConnectionSettings2.Current, _serverOptions, false);
        }
    }

    private void _btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            if (!LicenseChecker.Registration.IsValid)
            {
                return;
            }

            SaveServerOptions();

            // The finally block re-enables both buttons on every exit path, including the early
            // returns and exceptions.
            _createAllServersButton.Enabled = _createSelectedServerButton.Enabled = false;

            // Cleared first so that pressing OK again does not add servers twice.
            _hl7Servers.Clear();

            var listOfCheckedIpAdresses = _ipAddressesListBox.CheckedItems.Cast<IPAddress>().ToList();

            if (listOfCheckedIpAdresses.Count == 0)
            {
                MessageDialog.Show(this,
                                   "At least one IP address has to be selected.",
                                   "No IP address was selected", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Stays None unless logging is checked and the folder can be created. If creating it
            // fails, the user either continues with None or cancels the whole OK.
            var logLevel = ProtocolLogLevel.None;

            if (_serverTrafficLogging.Checked)
            {
                try
                {
                    Directory.CreateDirectory(_defaultLogFolderPath);
                    logLevel = _logAllNetworkData.Checked ? ProtocolLogLevel.RawNetworkData : ProtocolLogLevel.UnwrappedMessage;
                }
                catch (Exception ex)
                {
                    if (MessageDialog.Show(this,
                        string.Format("The logging directory {0} could not be created:\r\n{1}\r\nContinue without logging?",
                            _defaultLogFolderPath, ex.GetExceptionChain(false)),
                        "Logging error",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            X509Certificate2 certificate = null;
            if (_serverOptions.UseSsl)
            {
                if (string.IsNullOrWhiteSpace(_serverOptions.SslCertificateSubject))
                {
                    // Nothing in this method catches this exception; only the finally block runs,
                    // and it reaches the caller.
                    throw new Exception("Please select a certificate before enabling SSL.");
                }

                certificate = CertificateHelper.GetCertificate(_serverOptions.SslCertificateSubject);
                if (certificate == null)
                {
                    var errorMessage = string.Format("The selected SSL certificate '{0}' could not be loaded.",
                        _serverOptions.SslCertificateSubject);

                    MessageDialog.Show(this,
                        errorMessage,
                        "Error while loading SSL certificate",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }

                // Reading certificate.PrivateKey can throw when the key cannot be reached. Any
                // exception from this log call is reported as a permission problem and aborts OK.
                try
                {
                    Log.Debug("Configured server certificate {0} permitted networks {1}", certificate.FriendlyName, certificate.PrivateKey.KeyExchangeAlgorithm);
                }
                catch (Exception exception)
                {
                    var msg = $@"Current User {Environment.UserDomainName}\{Environment.UserName} does not have enough permission to access server certificate {_serverOptions.SslCertificateSubject}. Details: {exception.Message}";
                    Log.Debug(msg);

                    MessageDialog.Show(this,
                        msg,
                        "Warning",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                    return;
                }
            }

            // Only the file name part is kept; the folder part is dropped.
            LogFileName = Path.GetFileName(_resultFileName.Text);

            foreach (var ipAdr in listOfCheckedIpAdresses)
            {
                // Every server shares the same port, certificate and log level. The timeout is
                // entered in minutes (5 gives 300 seconds), and the size in thousands of bytes (64
                // gives 64000).
                var hl7Server = new HL7Server
                {
                    Framing = _messageFramingSelected.Framing,
                    EndPoint = new IPEndPoint(ipAdr, (int)_port.Value),
                    StaleConnectionTimeoutSeconds = (int)_staleConnectionInterval.Value * 60,
                    KeepAlive = _setKeepAlive.Checked,
                    NoDelay = _setNoDelay.Checked,
                    DontLinger = _setDontLinger.Checked,
                    LoggingDirectoryPath = _defaultLogFolderPath,
                    MaximumMessageSize = (int)_messageSizeUpDown.Value * 1000,
                    BatchMode = BatchMode.Auto,
                    UseSsl = _serverOptions.UseSsl,
                    SslCertificate = certificate,
                    DebugLogging = logLevel
                };
                _hl7Servers.Add(hl7Server);
            }

            if (Servers.Count == 0)
            {
                return;
            }

            var monitor = new ServerMonitorPresenter(Workspace);
            try
            {
                monitor.Configure(this);
                monitor.View.Bind(monitor.CreateModel());

                // Both handlers are attached before ShowView, so the start on first show and the
                // stop on close are not missed.
                monitor.View.ViewShown += (o, args) => monitor.StartServers();
                ((Form)monitor.View).FormClosing += (o, args) => monitor.StopServers();
                monitor.View.ShowView();
            }
            catch (Exception ex)
            {
                // Returning here leaves the dialog open, with the servers already built in
                // Servers.
                MessageDialog.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        finally
        {
            _createAllServersButton.Enabled = _createSelectedServerButton.Enabled = true;
        }

        // Reached only after the monitor view has been shown; every early return leaves the dialog
        // open without a result.
        DialogResult = DialogResult.OK;
        Close();
    }

    private void BtnSetResultFile_Click(object sender, EventArgs e)
    {
        var sfd = new SaveFileDialog();
        sfd.FileName = Path.GetFileName(_resultFileName.Text);
        sfd.InitialDirectory = _serverOptions.Directory;
        // This lets the user pick a folder that does not exist. SaveServerOptions will not store
        // such a folder as the default directory.
        sfd.CheckPathExists = false;

        if (sfd.ShowDialog() == DialogResult.OK)
        {
            _resultFileName.Text = sfd.FileName;
        }
    }

    /// <summary>
    /// Always offers the IPv4 addresses of "localhost" and of the host name, and adds the host's
    /// IPv6 addresses only while the checkbox is checked.
    /// </summary>
    private void _preFillLocalIpAddresses_CheckedChanged(object sender, EventArgs e)
    {
        var addresses = Dns.GetHostEntry("localhost").AddressList.Where(i => i.AddressFamily == AddressFamily.InterNetwork).Union(Dns.GetHostAddresses(Dns.GetHostName()).Where(i => i.AddressFamily == AddressFamily.InterNetwork));

        if (_preFillLocalIpAddresses.Checked)
        {
            addresses = addresses.Union(Dns.GetHostAddresses(Dns.GetHostName()).Where(i => i.AddressFamily == AddressFamily.InterNetworkV6));
        }

        // The list is rebuilt and every entry is checked again, so toggling the checkbox undoes
        // any addresses the user had unchecked.
        _ipAddresses.Clear();

        foreach (var adr in addresses)
        {
            // Union has already removed addresses that compare equal, so this check adds nothing
            // further to the list.
            if (!_ipAddresses.Any(i => i.Equals(adr)))
                _ipAddresses.Add(adr);
        }

        for (var addressIndex = 0; addressIndex < _ipAddresses.Count; ++addressIndex)
        {
            _ipAddressesListBox.SetItemCheckState(addressIndex, CheckState.Checked);
        }
    }

    private void openHl7ServerLogFolderLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            // Failure is ignored here. Explorer is still launched with the quoted path and a
            // trailing separator.
            Directory.CreateDirectory(_defaultLogFolderPath);
        }
        catch { }

        var psi = new ProcessStartInfo
        {
            FileName = @"explorer.exe",
            Arguments = string.Format("\"{0}{1}\"", _defaultLogFolderPath, Path.DirectorySeparatorChar),
            UseShellExecute = true
        };
        Process.Start(psi);
    }

    private void _serverTrafficLogging_CheckedChanged(object sender, EventArgs e)
    {
        // Raw network data can be chosen only while traffic logging is on; the OK handler reads it
        // only in that case.
        _logAllNetworkData.Enabled = _serverTrafficLogging.Checked;
    }

    private void _port_ValueChanged(object sender, EventArgs e)
    {
        // Any file the user picked through the Save dialog is replaced by the default name for the
        // new port.
        _resultFileName.Text = GetDefaultResultFileName();
    }
}
