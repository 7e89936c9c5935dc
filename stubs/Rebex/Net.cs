// Stand-in for Rebex.Net (Rebex FTP/SFTP, a paid library): the items, enums, proxies, exceptions and TLS settings of the
// file browser; the clients are in Ftp.cs (over FluentFTP) and Sftp.cs (over SSH.NET).
using System;
using System.Net;
using FluentFTP;
using Rebex.IO;
using Rebex.Security.Certificates;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace Rebex.Net
{
	/// <summary>What the FTP and the SFTP client both are.</summary>
	public interface IFtp
	{
	}

	public enum SslMode
	{
		None,
		Implicit,
		Explicit
	}

	public enum FtpSecurity
	{
		None,
		ExplicitSsl,
		ImplicitSsl
	}

	public enum FtpTransferType
	{
		Binary,
		Ascii
	}

	public enum SftpTransferType
	{
		Binary,
		Ascii
	}

	public enum FtpTransferMode
	{
		Stream,
		Zlib
	}

	[Flags]
	public enum FtpExtensions
	{
		Utf8 = 1
	}

	public enum FtpItemType
	{
		File,
		Directory
	}

	/// <summary>Unix permission bits: these three for others, shifted by 3 for the group and by 6 for the owner.</summary>
	[Flags]
	public enum FtpItemPermissions
	{
		OthersExecute = 1,
		OthersWrite = 2,
		OthersRead = 4
	}

	public enum FtpProxyType
	{
		None,
		Socks4,
		Socks4a,
		Socks5,
		HttpConnect
	}

	/// <summary>FluentFTP and SSH.NET both send the proxy user and password as they are.</summary>
	public enum FtpProxyAuthentication
	{
		Basic
	}

	public enum FtpExceptionStatus
	{
		ConnectionClosed,
		ProtocolError
	}

	public enum SftpExceptionStatus
	{
		NameResolutionFailure
	}

	/// <summary>All: every TLS version the runtime offers.</summary>
	public enum TlsVersion
	{
		All
	}

	/// <summary>All: every cipher suite the runtime offers (.NET Framework lets no program choose them).</summary>
	public enum TlsCipherSuite
	{
		All
	}

	public enum TlsCertificateAcceptance
	{
		Accept,
		Bad,
		Expired,
		Other,
		Revoked,
		UnknownAuthority
	}

	/// <summary>A file, directory or link listed by an FTP server (or a local file the browser shows as one).</summary>
	public class FtpItem : FileSystemItem
	{
		public FtpItem(string name, long length, FtpItemType type, DateTime modified, FtpItemPermissions? permissions)
			: this(name, name, length, type, modified, permissions)
		{
		}

		public FtpItem(string name, string path, long length, FtpItemType type, DateTime modified, FtpItemPermissions? permissions)
			: base(name, path, length, type == FtpItemType.Directory, false, modified)
		{
			Permissions = permissions;
		}

		internal FtpItem(FtpListItem item)
			: base(item.Name, item.FullName, item.Size, item.Type == FtpObjectType.Directory, item.Type == FtpObjectType.Link,
				item.Modified == DateTime.MinValue ? (DateTime?)null : item.Modified)
		{
			if (item.Created != DateTime.MinValue)
				CreationTime = item.Created;
			if (!string.IsNullOrEmpty(item.RawPermissions))
				Permissions = (FtpItemPermissions)((int)item.OwnerPermissions << 6 | (int)item.GroupPermissions << 3 | (int)item.OthersPermissions);
		}

		/// <summary>Null when the server does not tell them.</summary>
		public FtpItemPermissions? Permissions { get; }
	}

	/// <summary>A file, directory or link listed by an SFTP server.</summary>
	public class SftpItem : FileSystemItem
	{
		internal SftpItem(ISftpFile file)
			: base(file.Name, file.FullName, file.Length, file.IsDirectory, file.IsSymbolicLink, file.LastWriteTime)
		{
			LastAccessTime = file.LastAccessTime;
		}
	}

	/// <summary>A reply of an FTP server to a command.</summary>
	public class FtpResponse
	{
		private readonly string text;

		internal FtpResponse(string text)
		{
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>Tells which command was sent to an FTP server.</summary>
	public class FtpCommandSentEventArgs : EventArgs
	{
		internal FtpCommandSentEventArgs(string command)
		{
			Command = command;
		}

		public string Command { get; }
	}

	/// <summary>Tells which reply was read from an FTP server.</summary>
	public class FtpResponseReadEventArgs : EventArgs
	{
		internal FtpResponseReadEventArgs(FtpResponse response)
		{
			Response = response;
		}

		public FtpResponse Response { get; }
	}

	public class FtpException : Exception
	{
		internal FtpException(string message, FtpExceptionStatus status, Exception innerException)
			: base(message, innerException)
		{
			Status = status;
		}

		public FtpExceptionStatus Status { get; }
	}

	public class SftpException : Exception
	{
		internal SftpException(string message, SftpExceptionStatus status, Exception innerException)
			: base(message, innerException)
		{
			Status = status;
		}

		public SftpExceptionStatus Status { get; }
	}

	/// <summary>A proxy the SFTP client connects through.</summary>
	public class Proxy
	{
		public Proxy(FtpProxyType proxyType, string host, int port)
			: this(proxyType, FtpProxyAuthentication.Basic, host, port, null)
		{
		}

		public Proxy(FtpProxyType proxyType, FtpProxyAuthentication authenticationMethod, string host, int port, NetworkCredential credentials)
		{
			ProxyType = proxyType;
			AuthenticationMethod = authenticationMethod;
			Host = host;
			Port = port;
			Credentials = credentials;
		}

		public FtpProxyAuthentication AuthenticationMethod { get; set; }

		internal FtpProxyType ProxyType { get; }

		internal string Host { get; }

		internal int Port { get; }

		internal NetworkCredential Credentials { get; }
	}

	/// <summary>A proxy the FTP client connects through.</summary>
	public class FtpProxy : Proxy
	{
		public FtpProxy(FtpProxyType proxyType, string host, int port)
			: base(proxyType, host, port)
		{
		}

		public FtpProxy(FtpProxyType proxyType, string host, int port, NetworkCredential credentials)
			: base(proxyType, FtpProxyAuthentication.Basic, host, port, credentials)
		{
		}
	}

	/// <summary>A private key file for SSH public key login.</summary>
	public class SshPrivateKey
	{
		public SshPrivateKey(string path, string password)
		{
			Key = new PrivateKeyFile(path, password);
		}

		internal PrivateKeyFile Key { get; }
	}

	/// <summary>
	/// TLS settings that the file browser hands to Ftp.Connect: the verifier and the request handler are used, the
	/// suites and version are kept only.
	/// </summary>
	public class TlsParameters
	{
		public TlsCipherSuite AllowedSuites { get; set; }

		public CertificateRequestHandler CertificateRequestHandler { get; set; }

		public ICertificateVerifier CertificateVerifier { get; set; }

		public string CommonName { get; set; }

		public TlsVersion Version { get; set; }
	}

	/// <summary>The TLS connection a certificate verifier is asked about.</summary>
	public class TlsSocket
	{
	}
}
