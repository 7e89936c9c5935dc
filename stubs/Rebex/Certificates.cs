// Stand-in for Rebex.Security.Certificates (Rebex, a paid library): certificates, chains, their validation and the
// certificate store, over System.Security.Cryptography.X509Certificates.
using System;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;

namespace Rebex.Security.Certificates
{
	/// <summary>Decides whether a server certificate is accepted.</summary>
	public interface ICertificateVerifier
	{
		TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain);
	}

	[Flags]
	public enum ValidationStatus
	{
		TimeNotValid = 1,
		Revoked = 2,
		UnknownCa = 4,
		RootNotTrusted = 8,
		IncompleteChain = 16,
		Malformed = 32,
		CnNotMatch = 64,
		UnknownError = 128
	}

	public enum ValidationOptions
	{
		None
	}

	public enum CertificateStoreName
	{
		Root = StoreName.Root
	}

	public class Certificate
	{
		internal Certificate(X509Certificate2 x509)
		{
			X509 = x509;
		}

		internal X509Certificate2 X509 { get; }

		public byte[] GetCertHash()
		{
			return X509.GetCertHash();
		}

		public string GetCommonName()
		{
			return X509.GetNameInfo(X509NameType.SimpleName, false);
		}

		public string GetSubjectName()
		{
			return X509.Subject;
		}

		public string GetIssuerName()
		{
			return X509.Issuer;
		}

		public DateTime GetEffectiveDate()
		{
			return X509.NotBefore;
		}

		public DateTime GetExpirationDate()
		{
			return X509.NotAfter;
		}
	}

	/// <summary>A certificate with the certificates that may lead from it to a root.</summary>
	public class CertificateChain
	{
		private readonly X509Certificate2 leaf;
		private readonly X509Certificate2Collection others;

		internal CertificateChain(X509Certificate2 leaf, X509Certificate2Collection others)
		{
			this.leaf = leaf;
			this.others = others;
		}

		public Certificate LeafCertificate
		{
			get { return new Certificate(leaf); }
		}

		/// <summary>The self-signed certificate the chain ends in, or null when it does not end in one.</summary>
		public Certificate RootCertificate
		{
			get
			{
				using (X509Chain chain = Build())
				{
					X509Certificate2 top = chain.ChainElements[chain.ChainElements.Count - 1].Certificate;
					return top.Subject == top.Issuer ? new Certificate(top) : null;
				}
			}
		}

		/// <summary>The certificate a server sent, with the chain the runtime built for it.</summary>
		internal static CertificateChain FromServer(X509Certificate certificate, X509Chain chain)
		{
			var leaf = new X509Certificate2(certificate);
			var others = new X509Certificate2Collection();
			foreach (X509ChainElement element in chain?.ChainElements ?? new X509Chain().ChainElements)
			{
				if (element.Certificate.Thumbprint != leaf.Thumbprint)
					others.Add(element.Certificate);
			}
			return new CertificateChain(leaf, others);
		}

		/// <summary>Reads a PKCS#12 file: the certificate with the private key, and the others with it.</summary>
		public static CertificateChain LoadPfx(string path, string password)
		{
			var all = new X509Certificate2Collection();
			all.Import(path, password, X509KeyStorageFlags.DefaultKeySet);
			X509Certificate2 leaf = all[0];
			foreach (X509Certificate2 certificate in all)
			{
				if (certificate.HasPrivateKey)
					leaf = certificate;
			}
			all.Remove(leaf);
			return new CertificateChain(leaf, all);
		}

		/// <summary>Checks the chain against the trusted roots and the leaf's name against the server name (revocation is not checked).</summary>
		public ValidationResult Validate(string serverName, ValidationOptions options)
		{
			// The options are ignored and revocation is never checked (see Build). Rebex checks
			// revocation unless the options skip it.
			ValidationStatus status = 0;
			int unknown = 0;

			using (X509Chain chain = Build())
			{
				foreach (X509ChainStatus element in chain.ChainStatus)
				{
					switch (element.Status)
					{
						case X509ChainStatusFlags.NotTimeValid:
						case X509ChainStatusFlags.NotTimeNested:
							status |= ValidationStatus.TimeNotValid;
							break;
						case X509ChainStatusFlags.Revoked:
							status |= ValidationStatus.Revoked;
							break;
						case X509ChainStatusFlags.UntrustedRoot:
							status |= ValidationStatus.RootNotTrusted;
							break;
						case X509ChainStatusFlags.PartialChain:
							status |= ValidationStatus.IncompleteChain;
							break;
						case X509ChainStatusFlags.NotSignatureValid:
						case X509ChainStatusFlags.InvalidExtension:
						case X509ChainStatusFlags.InvalidBasicConstraints:
							status |= ValidationStatus.Malformed;
							break;
						default:
							status |= ValidationStatus.UnknownError;
							unknown |= (int)element.Status;
							break;
					}
				}
			}

			if (!string.IsNullOrEmpty(serverName) && !NameMatches(serverName))
				status |= ValidationStatus.CnNotMatch;

			return new ValidationResult(status, unknown);
		}

		private X509Chain Build()
		{
			var chain = new X509Chain();
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			chain.ChainPolicy.ExtraStore.AddRange(others);
			chain.Build(leaf);
			return chain;
		}

		private bool NameMatches(string serverName)
		{
			string name = leaf.GetNameInfo(X509NameType.DnsName, false) ?? "";
			if (string.Equals(name, serverName, StringComparison.OrdinalIgnoreCase))
				return true;

			// a wildcard stands for the first label only
			int dot = serverName.IndexOf('.');
			return name.StartsWith("*.") && dot > 0
				&& string.Equals(name.Substring(1), serverName.Substring(dot), StringComparison.OrdinalIgnoreCase);
		}
	}

	public class ValidationResult
	{
		internal ValidationResult(ValidationStatus status, int errorCode)
		{
			Status = status;
			ErrorCode = errorCode;
		}

		public bool Valid
		{
			get { return Status == 0; }
		}

		public ValidationStatus Status { get; }

		/// <summary>The X509ChainStatusFlags behind UnknownError.</summary>
		public int ErrorCode { get; }
	}

	/// <summary>A certificate store of the current user.</summary>
	public class CertificateStore
	{
		private readonly CertificateStoreName name;

		public CertificateStore(CertificateStoreName name)
		{
			this.name = name;
		}

		public void AddCertificate(Certificate certificate)
		{
			var store = new X509Store((StoreName)name, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadWrite);
			try
			{
				store.Add(certificate.X509);
			}
			finally
			{
				store.Close();
			}
		}
	}

	/// <summary>Answers a server's request for a client certificate.</summary>
	public class CertificateRequestHandler
	{
		internal CertificateChain Chain { get; private set; }

		/// <summary>A handler that gives the server the given chain.</summary>
		public static CertificateRequestHandler CreateRequestHandler(CertificateChain chain)
		{
			return new CertificateRequestHandler { Chain = chain };
		}
	}
}
