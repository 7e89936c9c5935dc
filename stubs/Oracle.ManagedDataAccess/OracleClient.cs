// Stand-in for Oracle.ManagedDataAccess.Client (ODP.NET managed; only a .NET Core build of it is served): the provider
// factory, connection and connection-string builder the SQL loader calls. No Oracle client is installed here, so a
// connection refuses to open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
	public sealed class OracleClientFactory : DbProviderFactory
	{
		public static readonly OracleClientFactory Instance = new OracleClientFactory();

		public override DbConnection CreateConnection()
		{
			return new OracleConnection();
		}

		public override DbConnectionStringBuilder CreateConnectionStringBuilder()
		{
			return new OracleConnectionStringBuilder();
		}
	}

	public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
	{
		public string DataSource
		{
			get { return TryGetValue("Data Source", out object value) ? (string)value : ""; }
			set { this["Data Source"] = value; }
		}
	}

	public delegate void OracleInfoMessageEventHandler(object sender, OracleInfoMessageEventArgs eventArgs);

	public sealed class OracleInfoMessageEventArgs : EventArgs
	{
		public OracleErrorCollection Errors { get; } = new OracleErrorCollection();
	}

	public sealed class OracleErrorCollection : IEnumerable
	{
		private readonly List<OracleError> errors = new List<OracleError>();

		public IEnumerator GetEnumerator()
		{
			return errors.GetEnumerator();
		}
	}

	public sealed class OracleError
	{
		/// <summary>
		/// Number, Source and Message are never set in this stub, so they read as 0 and null,
		/// unlike ODP.NET's errors, which carry the server's details.
		/// </summary>
		public int Number { get; }

		public string Source { get; }

		public string Message { get; }
	}

	public sealed class OracleConnection : DbConnection
	{
		private string connectionString = "";

		/// <summary>Never raised: a connection never opens here.</summary>
		public event OracleInfoMessageEventHandler InfoMessage;

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value ?? ""; }
		}

		public override string Database
		{
			get { return ""; }
		}

		public override string DataSource
		{
			get { return new OracleConnectionStringBuilder { ConnectionString = connectionString }.DataSource; }
		}

		public override string ServerVersion
		{
			get { throw NoClient(); }
		}

		public override ConnectionState State
		{
			get { return ConnectionState.Closed; }
		}

		public override void Open()
		{
			throw NoClient();
		}

		public override void Close()
		{
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw NoClient();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			throw NoClient();
		}

		protected override DbCommand CreateDbCommand()
		{
			// This stub always throws here. ODP.NET gives an OracleCommand even when the
			// connection is closed.
			throw NoClient();
		}

		private static Exception NoClient()
		{
			return new InvalidOperationException("No Oracle client is installed here: Oracle's managed provider is not available for .NET Framework under Mono.");
		}
	}
}
