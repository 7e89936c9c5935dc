// Stand-in for Rebex.Net.Ftp (Rebex FTP, a paid library): an FTP/FTPS client handing the work on to FluentFTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using FluentFTP;
using FluentFTP.Proxy.SyncProxy;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// An FTP client. Rebex connects first and logs in later, while FluentFTP wants the credentials before it
	/// connects: Connect keeps the address, Login opens the connection.
	/// </summary>
	public class Ftp : IFtp, IDisposable
	{
		private FtpClient client;
		private string serverName;
		private SslMode security;
		private TlsParameters parameters;
		private FtpResponse response;
		private volatile bool aborting;

		public LogWriterBase LogWriter { get; set; }

		public bool Passive { get; set; } = true;

		/// <summary>Milliseconds.</summary>
		public int Timeout { get; set; } = 60000;

		/// <summary>Whether the data connections are encrypted too (with SslMode Explicit or Implicit).</summary>
		public bool SecureTransfers { get; set; }

		public FtpTransferType TransferType { get; set; }

		/// <summary>Kept only: FluentFTP has no MODE Z, so transfers are not compressed.</summary>
		public FtpTransferMode TransferMode { get; set; }

		public Encoding Encoding { get; set; }

		public FtpProxy Proxy { get; set; }

		public FtpSettings Settings { get; } = new FtpSettings();

		public int ServerPort { get; private set; }

		public event EventHandler<TransferProgressChangedEventArgs> TransferProgressChanged;

		public bool IsAuthenticated
		{
			get { return client != null && client.IsConnected && client.IsAuthenticated; }
		}

		public FtpExtensions SupportedExtensions
		{
			// Only the UTF8 flag is ever reported in this stub, while Rebex reports every
			// extension the server announces.
			get { return Run(c => c.HasFeature(FtpCapability.UTF8)) ? FtpExtensions.Utf8 : 0; }
		}

		/// <summary>Keeps the address for Login; TLS parameters, where given, decide on the server's certificate (their verifier) and give the client certificate (their request handler's chain).</summary>
		public void Connect(string serverName, int serverPort, TlsParameters parameters, SslMode security)
		{
			this.serverName = serverName;
			ServerPort = serverPort;
			this.parameters = parameters;
			this.security = security;
		}

		public void Login(string userName, string password)
		{
			if (serverName == null)
				throw new InvalidOperationException("Connect was not called.");

			Disconnect();
			var credentials = new NetworkCredential(userName, password);
			FtpClient c = CreateClient(credentials);
			c.Host = serverName;
			c.Port = ServerPort;
			c.Credentials = credentials;
			c.Config.EncryptionMode = security == SslMode.Implicit ? FtpEncryptionMode.Implicit
				: security == SslMode.Explicit ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
			c.Config.SslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12; // TlsVersion.All
			c.ValidateCertificate += (control, e) =>
			{
				CertificateChain chain = CertificateChain.FromServer(e.Certificate, e.Chain);
				e.Accept = parameters?.CertificateVerifier != null
					? parameters.CertificateVerifier.Verify(new TlsSocket(), parameters.CommonName ?? serverName, chain) == TlsCertificateAcceptance.Accept
					: chain.Validate(serverName, ValidationOptions.None).Valid;
			};
			if (parameters?.CertificateRequestHandler?.Chain != null)
				c.Config.ClientCertificates.Add(parameters.CertificateRequestHandler.Chain.LeafCertificate.X509);
			c.LegacyLogger = Log;
			Configure(c);

			try
			{
				c.Connect();
			}
			catch (Exception exception)
			{
				c.Dispose();
				Exception mapped = Map(exception);
				if (mapped == exception)
					throw;
				throw mapped;
			}

			client = c;
		}

		public void ChangeDirectory(string path)
		{
			Run(c => { c.SetWorkingDirectory(path); return true; });
		}

		public string GetCurrentDirectory()
		{
			return Run(c => c.GetWorkingDirectory());
		}

		public void CreateDirectory(string path)
		{
			if (!Run(c => c.CreateDirectory(path, false)))
				throw new FtpException("The directory already exists: " + path, FtpExceptionStatus.ProtocolError, null);
		}

		public void DeleteFile(string path)
		{
			Run(c => { c.DeleteFile(path); return true; });
		}

		public void Rename(string fromPath, string toPath)
		{
			Run(c => { c.Rename(fromPath, toPath); return true; });
		}

		public long GetFileLength(string path)
		{
			long length = Run(c => c.GetFileSize(path, -1));
			if (length < 0)
				throw new FtpException("Cannot get the length of " + path, FtpExceptionStatus.ProtocolError, null);
			return length;
		}

		/// <summary>Lists the current directory.</summary>
		public List<FtpItem> GetList()
		{
			FtpListItem[] listing = Run(c => c.GetListing("", Settings.ForceListHiddenFiles ? FtpListOption.AllFiles : FtpListOption.Auto));
			var items = new List<FtpItem>();
			foreach (FtpListItem item in listing)
			{
				if (item.Name != "." && item.Name != "..")
					items.Add(new FtpItem(item));
			}
			return items;
		}

		public void GetFile(string remotePath, Stream outputStream)
		{
			GetFile(remotePath, outputStream, 0);
		}

		/// <summary>Appends the remote file from remoteOffset on to the stream.</summary>
		public void GetFile(string remotePath, Stream outputStream, long remoteOffset)
		{
			aborting = false;
			if (!Run(c => c.DownloadStream(outputStream, remotePath, remoteOffset, OnProgress)))
				throw new FtpException("Cannot download " + remotePath, FtpExceptionStatus.ProtocolError, null);
		}

		/// <summary>Writes the stream, from its position on, to the remote file (replaced if there).</summary>
		public void PutFile(Stream sourceStream, string remotePath)
		{
			aborting = false;
			if (Run(c => c.UploadStream(sourceStream, remotePath, FtpRemoteExists.Overwrite, false, OnProgress)) != FtpStatus.Success)
				throw new FtpException("Cannot upload " + remotePath, FtpExceptionStatus.ProtocolError, null);
		}

		/// <summary>Stops the transfer under way, if any, at its next block.</summary>
		public void Abort()
		{
			aborting = true;
		}

		/// <summary>Sends a command; ReadResponse gives its reply.</summary>
		public void SendCommand(string command)
		{
			// Waits for the reply here, whereas Rebex's SendCommand returns once the command is
			// sent and ReadResponse then reads the reply.
			FtpReply reply = Run(c => c.Execute(command));
			response = new FtpResponse(reply.Code + " " + reply.Message);
		}

		public FtpResponse ReadResponse()
		{
			FtpResponse last = response;
			response = null;
			if (last == null)
				throw new InvalidOperationException("No command is waiting for its response.");
			return last;
		}

		public void KeepAlive()
		{
			FtpReply reply = Run(c => c.Execute("NOOP"));
			if (!reply.Success)
				throw new FtpException(reply.Code + " " + reply.Message, FtpExceptionStatus.ProtocolError, null);
		}

		public void ClearCommandChannel()
		{
			// Throws in this stub, unlike Rebex, which sends CCC to return the command channel to
			// plain text after TLS.
			throw new NotSupportedException("FluentFTP cannot clear the command channel (CCC).");
		}

		public void Disconnect()
		{
			FtpClient c = client;
			client = null;
			if (c == null)
				return;

			try
			{
				c.Disconnect();
			}
			finally
			{
				c.Dispose();
			}
		}

		public void Dispose()
		{
			Disconnect();
		}

		private FtpClient CreateClient(NetworkCredential credentials)
		{
			if (Proxy == null || Proxy.ProxyType == FtpProxyType.None)
				return new FtpClient();

			var profile = new FtpProxyProfile
			{
				ProxyHost = Proxy.Host,
				ProxyPort = Proxy.Port,
				ProxyCredentials = Proxy.Credentials,
				FtpHost = serverName,
				FtpPort = ServerPort,
				FtpCredentials = credentials
			};

			switch (Proxy.ProxyType)
			{
				case FtpProxyType.Socks4:
					return new FtpClientSocks4Proxy(profile);
				case FtpProxyType.Socks4a:
					return new FtpClientSocks4aProxy(profile);
				case FtpProxyType.Socks5:
					return new FtpClientSocks5Proxy(profile);
				default:
					return new FtpClientHttp11Proxy(profile);
			}
		}

		// the settings the callers may change between calls
		private void Configure(FtpClient c)
		{
			FtpConfig config = c.Config;
			config.ConnectTimeout = config.ReadTimeout = Timeout;
			config.DataConnectionConnectTimeout = config.DataConnectionReadTimeout = Timeout;
			config.DataConnectionType = !Passive ? FtpDataConnectionType.AutoActive
				: Settings.IgnorePassiveModeAddress ? FtpDataConnectionType.PASVUSE : FtpDataConnectionType.AutoPassive;
			config.DataConnectionEncryption = SecureTransfers;
			config.DownloadDataType = TransferType == FtpTransferType.Ascii ? FtpDataType.ASCII : FtpDataType.Binary;
			config.TransferChunkSize = Settings.UseLargeBuffers ? 262144 : 65536;
			config.SanitizeTraversal = false; // a file browser goes to ".."
			if (Encoding != null)
				c.Encoding = Encoding;
		}

		private T Run<T>(Func<FtpClient, T> action)
		{
			FtpClient c = client;
			if (c == null)
				throw new FtpException("Not connected.", FtpExceptionStatus.ConnectionClosed, null);

			try
			{
				Configure(c);
				return action(c);
			}
			catch (Exception exception)
			{
				Exception mapped = Map(exception);
				if (mapped == exception)
					throw;
				throw mapped;
			}
		}

		// a refusal of the server is a protocol error, a broken socket a closed connection
		private static Exception Map(Exception exception)
		{
			for (Exception inner = exception; inner != null; inner = inner.InnerException)
			{
				if (inner is OperationCanceledException)
					return inner;
				if (inner is FluentFTP.Exceptions.FtpCommandException)
					return new FtpException(inner.Message, FtpExceptionStatus.ProtocolError, exception);
				if (inner is IOException || inner is SocketException || inner is ObjectDisposedException)
					return new FtpException(inner.Message, FtpExceptionStatus.ConnectionClosed, exception);
			}
			return exception;
		}

		private void OnProgress(FtpProgress progress)
		{
			// The event args carry no progress figures in this stub, unlike Rebex, which reports
			// the bytes transferred.
			TransferProgressChanged?.Invoke(this, new TransferProgressChangedEventArgs());
			if (aborting)
				throw new OperationCanceledException("The transfer was aborted.");
		}

		private void Log(FtpTraceLevel level, string message)
		{
			LogWriterBase writer = LogWriter;
			LogLevel mapped = level == FtpTraceLevel.Error ? LogLevel.Error : level == FtpTraceLevel.Verbose ? LogLevel.Debug : LogLevel.Info;
			if (writer != null && mapped >= writer.Level)
				writer.Write(mapped, typeof(Ftp), ServerPort, "FTP", message);
		}
	}

	/// <summary>Fine settings of the FTP client. Those FluentFTP has no counterpart for are kept only.</summary>
	public class FtpSettings
	{
		public bool ConnectPassiveLater { get; set; }

		public bool DoNotSendAbort { get; set; }

		public bool DoNotSendSignals { get; set; }

		/// <summary>Lists with LIST -a.</summary>
		public bool ForceListHiddenFiles { get; set; }

		/// <summary>Opens passive data connections to the control connection's address.</summary>
		public bool IgnorePassiveModeAddress { get; set; }

		public int KeepAliveDuringIdleInterval { get; set; }

		public bool KeepAliveDuringTransfer { get; set; }

		public TlsCipherSuite SslAllowedSuites { get; set; }

		public TlsVersion SslAllowedVersions { get; set; }

		public bool UseLargeBuffers { get; set; }
	}
}
