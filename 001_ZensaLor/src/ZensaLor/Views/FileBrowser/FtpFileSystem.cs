/*
 * Exposes a remote FTP server as a browsable file system on top of the Rebex Ftp client, using a
 * pool of FtpConnection objects so several operations can run at once. Most remote operations go
 * through ExecutionWrapper. It takes or opens a connection with GrabFreeConnection and moves it to
 * the shared current directory with SyncDirectory. It then runs the client call, retries it once
 * after a recoverable failure, and clears the busy flag in a finally block. New connections are
 * set up by the private Connect, which applies the saved settings, proxy and TLS options and loops
 * until login succeeds or the user cancels; a timer sends keepalives on idle connections and
 * Disconnect tears the pool down.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using ZensaLor.Core;

namespace ZensaLor.Views.FileBrowser
{
    public class FtpFileSystem : FileSystemBase
	{
		/// <summary>
		/// Directory every pooled connection is synced to before use; null is read as the root by
		/// CurrentDirectory.
		/// </summary>
		private string _currentDirectoryPath;
		/// <summary>
		/// Pool of open sessions; the list is also the lock object guarding the IsBusy flags and
		/// _connectionDirectories.
		/// </summary>
		private readonly List<FtpConnection> _connections = new List<FtpConnection>();
		private readonly Timer _keepaliveTimer = new Timer();
		/// <summary>
		/// Last directory each connection was changed to, so SyncDirectory can skip a redundant
		/// change-directory round trip.
		/// </summary>
		private readonly Dictionary<FtpConnection, string> _connectionDirectories = new Dictionary<FtpConnection, string>();

	    public FtpFileSystem(ConnectionSettings settings) :
			base(settings)
		{
			_currentDirectoryPath = settings.Directory;

			_keepaliveTimer.Elapsed += Keepalive;
			// The timer interval is in milliseconds, so a setting of 5 minutes gives 5 * 60 * 1000
			// = 300000.
			_keepaliveTimer.Interval = settings.KeepAliveIntervalInMinutes * 60 * 1000;
			_keepaliveTimer.Start();

			// Without a saved password, Password stays unset and Connect asks through
			// OnPasswordRequired on the first login.
			if (settings.SavePassword)
			{
				Password = settings.Password;
			}
		}

		public override char DirectorySeparatorChar
		{
			get
			{
				return '/';
			}
		}

		public override bool IsConnected
		{
			get
			{
				lock (_connections)
				{
					// A connection counts as live while it is in use or its client is still
					// authenticated.
					return _connections.Count > 0 && _connections.Any(c => c.IsBusy || c.FtpClient.IsAuthenticated);
				}
			}
		}

		public override string CurrentDirectory
		{
			get { return _currentDirectoryPath ?? "/"; }
		}

		public override string GetFullPath(string fileName)
		{
			// Joins with a slash, so in /pub the name a.txt becomes /pub/a.txt.
			return CurrentDirectory + "/" + fileName;
		}

		public override string ChangeDirectory(string directory)
		{
			// The path the server reports after the change, not the requested string, becomes the
			// new shared directory.
			_currentDirectoryPath = ExecutionWrapper(client =>
			{
				client.ChangeDirectory(directory);
				return client.GetCurrentDirectory();
			});
			return _currentDirectoryPath;
		}

		public override RemoteFile OpenFile(string remotePath, long startOffset, bool cache)
		{
			// The local cache entry is fetched first; locking it keeps two callers from appending
			// to the same cached file at once.
			RemoteFile file = FileCacheManager.Instance.GetRemoteFile(this, Settings.Key, remotePath, null, startOffset, cache, true);

			lock (file)
			{
			    ExecutionWrapper(client =>
			    {
			        if (cache)
			        {
			            try
			            {
			                long remoteFileLength = client.GetFileLength(file.RemoteFilePath);
			                // Bytes already held locally plus the remote offset they start at;
			                // with a 1000-byte remote file, 400 cached bytes and offset 0 this
			                // gives 400, so the download below resumes at byte 400.
			                long cachedFileLength = file.GetLocalFileLength() + file.RemoteOffset;

			                if (cachedFileLength >= remoteFileLength)
			                {
			                    //file is already in cache, no need to download it
			                    return;
			                }
			            }
			            catch
			            {
			                //the remote file does not exist - return empty cached file
			                file = FileCacheManager.Instance.GetRemoteFile(this, Settings.Key, remotePath, null, startOffset, false, true);
			            }
			        }

			        // Reached when caching is off, when the cached copy is shorter than the remote
			        // file, or when the length query failed.
			        using (FileStream stream = file.CreateFileStream())
			        {
			            //we will write at the end of the cached location on the local disk
			            stream.Seek(0, SeekOrigin.End);

			            try
			            {
			                // Resumes at the remote position matching the end of the local data
			                // and appends the rest to the stream.
			                client.GetFile(file.RemoteFilePath, stream, file.RemoteOffset + stream.Length);
			            }
			            catch (Exception e)
			            {
			                //when we already have some data cached on local file system
			                //and the download of the rest fails, we don't want to propagate the error to the parent component, 
			                //so the cached version will be displayed
			                if (stream.Length == 0) throw;
			                // Partial data is kept and the error is stored on the file, so callers
			                // can still show the cached part.
			                file.LastError = e;
			            }
			        }
			    });
			}

			return file;
		}

		public override void CopyFile(string remoteFilePath, FileStream fileStream)
		{
			ExecutionWrapper(client => client.GetFile(remoteFilePath, fileStream));
		}

		public override void PutFile(FileStream fileStream, string remoteFilePath)
		{
			ExecutionWrapper(client => client.PutFile(fileStream, remoteFilePath));
		}

		public override void DeleteFile(string remoteFileName)
		{
			ExecutionWrapper(client => client.DeleteFile(remoteFileName));
		}

		public override void CreateDirectory(string directoryName)
		{
			ExecutionWrapper(client => client.CreateDirectory(directoryName));	
		}

		public override void MoveFile(string fromPath, string toPath)
		{
			ExecutionWrapper(client => client.Rename(fromPath, toPath));
		}

		public override long GetFileLenth(string remoteFilePath)
		{
			return ExecutionWrapper(client => client.GetFileLength(remoteFilePath));
		}

		/// <summary>
		/// Iterator method: the connection is only taken when enumeration starts, and the finally
		/// block releases it when enumeration finishes or is disposed.
		/// </summary>
		public override IEnumerable<FileSystemItem> ListDirectory(string searchPattern)
		{
			Regex re = null;

			if (!string.IsNullOrEmpty(searchPattern))
			{
				re = SearchToRegex(searchPattern);
			}

			FtpConnection conn = null;

			try
			{
				//grab available connection for our thread, otherwise create a new one
				conn = GrabFreeConnection();
				SyncDirectory(conn);

				foreach (FtpItem item in conn.FtpClient.GetList())
				{
					// Directories always pass; only files are filtered by the pattern.
					if (re != null && !item.IsDirectory && !re.IsMatch(item.Name))
					{
						continue;
					}

					yield return item;
				}
			}
			finally
			{
				if (conn != null)
				{
					lock (_connections)
					{
						conn.IsBusy = false;
					}
				}
			}
		}

		public override string GetCurrentDirectory()
		{
			string directory = ExecutionWrapper(client => client.GetCurrentDirectory());
			_currentDirectoryPath = directory;
			return directory;
		}

		public override FtpResponse SendCommand(string command)
		{
			return ExecutionWrapper(client =>
			{
				client.SendCommand(command);
				return client.ReadResponse();
			});
		}

		//session has been terminated, we have to reconnect (most likely the existing session expired or was prematurely closed)
		private bool HandleFtpException(Rebex.Net.Ftp client, Exception exception)
		{
			// Returns true when the session was repaired and the caller may retry once; false lets
			// the exception propagate. Closed connections are reconnected, protocol errors abort
			// the client, and other FTP statuses are not handled.
			FtpException ftpException;

			if ((ftpException = exception as FtpException) != null)
			{
				switch (ftpException.Status)
				{
					case FtpExceptionStatus.ConnectionClosed:
					{
						//connect again
						Reconnect(client);
						return true;
					}
					
					case FtpExceptionStatus.ProtocolError:
					{
                        client.Abort();
						return true;
					}
				}

				return false;
			}

			SocketException socketException;

			// A socket connection abort is handled like a closed session.
			if ((socketException = exception as SocketException) != null && socketException.ErrorCode == 10053) //NET_ABORTED
			{
				//connect again
				Reconnect(client);
				return true;
			}

            if (exception.Message == "net_io_connectionclosed")
            {
                //connect again
                Reconnect(client);
                return true;
            }

			return false;
		}
		
		private void ExecutionWrapper(Action<Rebex.Net.Ftp> action)
		{
			// Adapts a void action to the generic wrapper by returning a dummy value.
			ExecutionWrapper(client =>
			{
				action(client);
				return true;
			});
		}

		/// <summary>
		/// The retry after HandleFtpException runs inside the catch block, so a second failure
		/// propagates to the caller.
		/// </summary>
		private T ExecutionWrapper<T>(Func<Rebex.Net.Ftp, T> action)
		{
			FtpConnection conn = null;

			try
			{
				conn = GrabFreeConnection();
				SyncDirectory(conn);
				return action(conn.FtpClient);
			}
			catch (LoginCanceledException)
			{
				// The user cancelled the login prompt, so the method returns the type's default
				// value (null, 0 or false) instead of throwing.
				return default(T);
			}
			catch (Exception exception)
			{
				if (conn != null && HandleFtpException(conn.FtpClient, exception))
				{
					return action(conn.FtpClient);
				}

				throw;
			}
			finally
			{
				// Releases the connection on every outcome; otherwise it would stay busy and each
				// later call would open another one.
				if (conn != null)
				{
					lock (_connections)
					{
						conn.IsBusy = false;
					}
				}
			}
		}

		private void SyncDirectory(FtpConnection conn)
		{
			string directory = CurrentDirectory;
			string clientDirectory;

			lock (_connections)
			{
				// Skips the server round trip when the connection already sits in the shared
				// directory.
				if (_connectionDirectories.TryGetValue(conn, out clientDirectory) && clientDirectory == directory)
				{
					return;
				}
			}

			// The directory change runs outside the lock, so a slow server reply does not block
			// other threads using the pool.
			conn.FtpClient.ChangeDirectory(directory);

			lock (_connections)
			{
				_connectionDirectories[conn] = directory;
			}
		}

		private FtpConnection GrabFreeConnection()
		{
			bool created = false;
			int connectionCount;
			FtpConnection conn;

			lock (_connections)
			{
				//grab first available connection
				conn = _connections.FirstOrDefault(c => !c.IsBusy);

				if (conn == null)
				{
					// A new client is added to the pool before it connects so the slot is
					// reserved; if connecting fails, the catch below removes it.
					conn = new FtpConnection(new Rebex.Net.Ftp {LogWriter = LogWriter});
					_connections.Add(conn);
					created = true;
				}

				connectionCount = _connections.Count;
				conn.IsBusy = true;
			}

			conn.Status.Reset();

			if (!created)
			{
				return conn;
			}

			try
			{
				// Only the first connection of the pool reports the Connecting state.
				if (connectionCount == 1)
				{
					ConnectionStateChanged(ConnectionState.Connecting);
				}

				Connect(conn.FtpClient);
				conn.FtpClient.ChangeDirectory(CurrentDirectory);

				// Lets a stop request on Status cancel a running transfer from inside the progress
				// callback.
				conn.FtpClient.TransferProgressChanged += (sender, args) =>
				{
					if (conn.Status.StopRequested)
					{
						conn.FtpClient.Abort();
					}
					else if (OnProgress != null)
					{
						OnProgress(conn, args);
					}
				};

				// Restarts the keepalive timer if Disconnect stopped it.
				if (!_keepaliveTimer.Enabled)
				{
					_keepaliveTimer.Enabled = true;
				}

				ConnectionStateChanged(ConnectionState.Connected);
				return conn;
			}
			catch (Exception)
			{
				lock (_connections)
				{
					_connections.Remove(conn);

					// Reports Disconnected only when the failed connection was the last one in the
					// pool.
					if (_connections.Count == 0)
					{
						ConnectionStateChanged(ConnectionState.Disconnected);
					}
				}

				throw;
			}
		}

		private void Keepalive(object source, ElapsedEventArgs e)
		{
			lock (_connections)
			{
				// Only idle connections get a keepalive; if one fails, that client is reconnected.
				foreach (FtpConnection conn in _connections.Where(c => !c.IsBusy))
				{
					try
					{
						conn.FtpClient.KeepAlive();
					}
					catch (Exception)
					{
						Reconnect(conn.FtpClient);
					}
				}
			}
		}

		private void Reconnect(Rebex.Net.Ftp client)
		{
			try
			{
				// Errors while disconnecting are ignored because the session is being replaced
				// anyway.
				client.Disconnect();
			}
			catch { }

			Connect(client);
		}

        public override void Connect()
		{
			lock (_connections)
			{
				// Opens the first connection through a no-op operation; the lock is re-entrant, so
				// GrabFreeConnection can take it again on the same thread.
				if (_connections.Count == 0)
				{
					ExecutionWrapper(client => { });
				}
			}
		}

		private void Connect(Rebex.Net.Ftp client)
		{
			client.Passive = Settings.Passive;
			// Seconds are converted to milliseconds, so 30 gives 30000.
			client.Timeout = Settings.ConnectionTimeoutInSeconds*1000;
			client.Settings.UseLargeBuffers = true;

			client.Settings.DoNotSendAbort = Settings.DoNotSendAbort;
			client.Settings.DoNotSendSignals = Settings.DoNotSendSignals;
			client.Settings.ForceListHiddenFiles = Settings.ForceListHiddenFiles;
			client.Settings.KeepAliveDuringTransfer = Settings.KeepAliveDuringTransfer;
			client.Settings.IgnorePassiveModeAddress = Settings.IgnorePassiveModeAddress;
			client.Settings.ConnectPassiveLater = Settings.ConnectPassiveLater;

			if (Settings.UseProxy)
			{
				if (!string.IsNullOrEmpty(Settings.ProxyUser))
				{
					string pwd = Settings.ProxyPassword.Unwrap();
                    // An empty proxy password is passed as null.
                    client.Proxy = new FtpProxy(Settings.ProxyType, Settings.ProxyServer, Settings.ProxyPort, new System.Net.NetworkCredential(Settings.ProxyUser, pwd == "" ? null : pwd));

					client.Proxy.AuthenticationMethod = Settings.ProxyAuthenticationMethod;
				}
				else
				{
					client.Proxy = new FtpProxy(Settings.ProxyType, Settings.ProxyServer, Settings.ProxyPort);
				}
			}

			SslMode defaultSecurity = Convert(Settings.SecurityMode);
			TlsParameters tlsParameters = null;

			if (defaultSecurity != SslMode.None)
			{
				tlsParameters = new TlsParameters
				{
					CertificateVerifier = new Verifier(),
					AllowedSuites = Settings.TlsCipherSuite,
					CommonName = Settings.Server,
					Version = Settings.TlsVersion
				};

				// A configured client certificate file needs a passphrase; cancelling the dialog
				// aborts the connection with an exception.
				if (!string.IsNullOrWhiteSpace(Settings.Certificate))
				{
					var dlg = new PassphraseDialog();

					if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						CertificateChain chain = CertificateChain.LoadPfx(Settings.Certificate, dlg.Passphrase);
						tlsParameters.CertificateRequestHandler = CertificateRequestHandler.CreateRequestHandler(chain);
					}
					else
					{
						throw new ApplicationException("Certificate cannot be loaded without the specified password");
					}
				}
				else
				{
					tlsParameters.CertificateRequestHandler = new RequestHandler();
				}

				// enable SSL
				client.SecureTransfers = true;
			}

            client.Settings.SslAllowedSuites = Settings.TlsCipherSuite;
		    client.Settings.SslAllowedVersions = Settings.TlsVersion;
            
			// connect
			client.Connect(Settings.Server, Settings.Port, tlsParameters, defaultSecurity);

			var passwordRequiredEventArgs = new PasswordRequiredEventArgs {UserName = Settings.UserName};

			// Loops until login succeeds; each failure clears Password and stores the error
			// message in the event args so the next prompt can show it.
			while (!client.IsAuthenticated)
			{
				SecureString password = Password;
				var userName = Settings.UserName;

				// The handler is asked when the password was reset, when none is stored, or when
				// no user name is set.
				if (Settings.PasswordWasReset || password == null || string.IsNullOrEmpty(Settings.UserName))
				{
					if (OnPasswordRequired != null)
					{
						OnPasswordRequired(this, passwordRequiredEventArgs);

						if (passwordRequiredEventArgs.Cancel)
						{
							throw new LoginCanceledException();
						}

						password = passwordRequiredEventArgs.Password;
						userName = passwordRequiredEventArgs.UserName;
					}
				}

				try
				{
					client.Login(userName, password.Unwrap().Trim());
					// A password that worked is kept for the later connections in the pool.
					Password = password;
					Settings.PasswordWasReset = false;
					break;
				}
				catch (Exception exception)
				{
					passwordRequiredEventArgs.LastError = exception.Message;
					Password = null;
				}
			}

			// UTF-8 is used only when both the setting and the server's advertised extensions
			// allow it.
			if (Settings.Utf8Encoding && (client.SupportedExtensions & FtpExtensions.Utf8) == FtpExtensions.Utf8)
			{
				client.Encoding = Encoding.UTF8;
			}

			client.Settings.KeepAliveDuringIdleInterval = Math.Min(Settings.KeepAliveIntervalInMinutes, 1)*60;
			client.TransferType = Settings.TransferMode == TransferMode.ASCII ? FtpTransferType.Ascii : FtpTransferType.Binary;

			if (Settings.EnableCompression)
			{
				client.TransferMode = FtpTransferMode.Zlib;
			}

			// Clearing the command channel is only tried on a secured session; a failure is logged
			// and the connection is still used.
			if (Settings.ClearCommandChannel && defaultSecurity != SslMode.None)
			{
				try
				{
					client.SecureTransfers = true;
					client.ClearCommandChannel();
				}
				catch (Exception exception)
				{
					LogWriter.Write(LogLevel, GetType(), client.ServerPort, 
                          "Cannot close command channel: {0}", exception.GetExceptionChain(false));
				}
			}
		}

		private void SendCommandHandler(object sender, FtpCommandSentEventArgs e)
		{
			Console.Write(e.Command);
		}

		private void ReceiveResponseHandler(object sender, FtpResponseReadEventArgs e)
		{
			Console.Write(e.Response);
		}

		/// <summary>
		/// Maps the configured security to the client's mode; any other value means a plain
		/// connection.
		/// </summary>
		private static SslMode Convert(FtpSecurity security)
		{
			switch (security)
			{
				case FtpSecurity.ExplicitSsl:
					return SslMode.Explicit;
				case FtpSecurity.ImplicitSsl:
					return SslMode.Implicit;
			}

			return SslMode.None;
		}

	    /// <summary>
	    /// Stops transfers on busy connections only; the list is copied under the lock and aborted
	    /// outside it, and errors are ignored.
	    /// </summary>
	    public override void Abort()
	    {
            List<FtpConnection> connections;

			lock(_connections)
			{
				connections = _connections.Where(c => c.IsBusy).ToList();
			}

	        foreach (FtpConnection conn in connections)
	        {
	            try
	            {
	                conn.FtpClient.Abort();
	            }
	            catch
	            {
	            }
	        }
	    }

        /// <summary>
        /// Stops the keepalive timer and empties the pool under the lock, then disconnects and
        /// disposes each client outside it. Finally it resets the shared directory to the
        /// configured start and reports Disconnected.
        /// </summary>
        public override void Disconnect()
		{
			_keepaliveTimer.Stop();
			List<FtpConnection> connections;

			lock (_connections)
			{
				connections = _connections.ToList();
				_connections.Clear();
				_connectionDirectories.Clear();
			}
			
			foreach (FtpConnection conn in connections)
			{
			    try
			    {
			        conn.FtpClient.Disconnect();
			        conn.FtpClient.Dispose();
			    }
			    catch
                {
                }
			}

			_currentDirectoryPath = Settings.Directory;
			ConnectionStateChanged(ConnectionState.Disconnected);
		}
	}
}
