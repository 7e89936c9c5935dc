// Stand-in for Rebex.Net.Sftp (Rebex SFTP, a paid library): an SFTP client handing the work on to SSH.NET.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Rebex.IO;
using Renci.SshNet;

namespace Rebex.Net
{
	/// <summary>
	/// An SFTP client. Rebex connects first and logs in later, while SSH.NET takes the credentials when the
	/// client is made: Connect keeps the address, Login makes the SSH.NET client and connects it.
	/// </summary>
	public class Sftp : IFtp, IDisposable
	{
		private SftpClient client;
		private string serverName;
		private int serverPort;
		private volatile bool aborting;

		/// <summary>Kept only: SSH.NET logs for the whole process (Microsoft.Extensions.Logging), not per client.</summary>
		public LogWriterBase LogWriter { get; set; }

		/// <summary>Milliseconds.</summary>
		public int Timeout { get; set; } = 60000;

		/// <summary>The encoding of file names.</summary>
		public Encoding Encoding { get; set; }

		/// <summary>Kept only: SSH.NET transfers the bytes as they are.</summary>
		public SftpTransferType TransferType { get; set; }

		public Proxy Proxy { get; set; }

		public SftpSettings Settings { get; } = new SftpSettings();

		public event EventHandler<TransferProgressChangedEventArgs> TransferProgressChanged;

		public bool IsAuthenticated
		{
			get { return client != null && client.IsConnected; }
		}

		public void Connect(string serverName, int serverPort)
		{
			this.serverName = serverName;
			this.serverPort = serverPort;
		}

		public void Login(string userName, string password)
		{
			Login(userName, password, null);
		}

		/// <summary>Logs in with the password, the key or both (a null password is not tried).</summary>
		public void Login(string userName, string password, SshPrivateKey privateKey)
		{
			if (serverName == null)
				throw new InvalidOperationException("Connect was not called.");

			var methods = new List<AuthenticationMethod>();
			if (password != null)
				methods.Add(new PasswordAuthenticationMethod(userName, password));
			if (privateKey != null)
				methods.Add(new PrivateKeyAuthenticationMethod(userName, privateKey.Key));

			ConnectionInfo info = Proxy == null || Proxy.ProxyType == FtpProxyType.None
				? new ConnectionInfo(serverName, serverPort, userName, methods.ToArray())
				: new ConnectionInfo(serverName, serverPort, userName, ProxyType(Proxy.ProxyType), Proxy.Host, Proxy.Port,
					Proxy.Credentials?.UserName, Proxy.Credentials?.Password, methods.ToArray());
			if (Timeout > 0)
				info.Timeout = TimeSpan.FromMilliseconds(Timeout);
			if (Encoding != null)
				info.Encoding = Encoding;

			Disconnect();
			var c = new SftpClient(info);
			if (Timeout > 0)
				c.OperationTimeout = info.Timeout;

			try
			{
				c.Connect();
			}
			catch (SocketException exception) when (exception.SocketErrorCode == SocketError.HostNotFound || exception.SocketErrorCode == SocketError.TryAgain)
			{
				c.Dispose();
				throw new SftpException(exception.Message, SftpExceptionStatus.NameResolutionFailure, exception);
			}
			catch
			{
				c.Dispose();
				throw;
			}

			client = c;
		}

		public void ChangeDirectory(string path)
		{
			Client().ChangeDirectory(path);
		}

		public string GetCurrentDirectory()
		{
			return Client().WorkingDirectory;
		}

		public void CreateDirectory(string path)
		{
			Client().CreateDirectory(path);
		}

		public void DeleteFile(string path)
		{
			Client().DeleteFile(path);
		}

		public void Rename(string fromPath, string toPath)
		{
			Client().RenameFile(fromPath, toPath);
		}

		public long GetFileLength(string path)
		{
			return Client().GetAttributes(path).Size;
		}

		/// <summary>Lists the current directory.</summary>
		public List<SftpItem> GetList()
		{
			SftpClient c = Client();
			var items = new List<SftpItem>();
			foreach (var file in c.ListDirectory(c.WorkingDirectory))
			{
				if (file.Name != "." && file.Name != "..")
					items.Add(new SftpItem(file));
			}
			return items;
		}

		/// <summary>Appends length bytes (all when -1) of the remote file from remoteOffset on to the stream.</summary>
		public void GetFile(string remotePath, Stream outputStream, long remoteOffset, long length)
		{
			aborting = false;
			SftpClient c = Client();
			// SSH.NET opens a relative path from the login directory, not from the current one
			if (!remotePath.StartsWith("/"))
				remotePath = c.WorkingDirectory.TrimEnd('/') + "/" + remotePath;
			using (Stream input = c.OpenRead(remotePath))
			{
				input.Seek(remoteOffset, SeekOrigin.Begin);
				var buffer = new byte[Settings.UseLargeBuffers ? 262144 : 32768];
				long left = length < 0 ? long.MaxValue : length;
				int read;
				while (left > 0 && (read = input.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0)
				{
					outputStream.Write(buffer, 0, read);
					left -= read;
					TransferProgressChanged?.Invoke(this, new TransferProgressChangedEventArgs());
					if (aborting)
						throw new OperationCanceledException("The transfer was aborted.");
				}
			}
		}

		/// <summary>Writes the stream, from its position on, to the remote file (replaced if there).</summary>
		public void PutFile(Stream sourceStream, string remotePath)
		{
			aborting = false;
			SftpClient c = Client();
			if (!remotePath.StartsWith("/"))
				remotePath = c.WorkingDirectory.TrimEnd('/') + "/" + remotePath;
			c.UploadFile(sourceStream, remotePath, true, uploaded =>
			{
				TransferProgressChanged?.Invoke(this, new TransferProgressChangedEventArgs());
				if (aborting)
					throw new OperationCanceledException("The transfer was aborted.");
			});
		}

		/// <summary>Stops the transfer under way, if any, at its next block.</summary>
		public void AbortTransfer()
		{
			aborting = true;
		}

		public void Disconnect()
		{
			SftpClient c = client;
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

		private SftpClient Client()
		{
			if (client == null)
				throw new InvalidOperationException("Not connected.");
			return client;
		}

		private static ProxyTypes ProxyType(FtpProxyType type)
		{
			switch (type)
			{
				case FtpProxyType.Socks4:
					return ProxyTypes.Socks4;
				case FtpProxyType.Socks5:
					return ProxyTypes.Socks5;
				case FtpProxyType.HttpConnect:
					return ProxyTypes.Http;
			}
			throw new NotSupportedException("SSH.NET has no " + type + " proxy.");
		}
	}

	public class SftpSettings
	{
		/// <summary>Reads in blocks of 256 KB instead of 32 KB.</summary>
		public bool UseLargeBuffers { get; set; }
	}
}
