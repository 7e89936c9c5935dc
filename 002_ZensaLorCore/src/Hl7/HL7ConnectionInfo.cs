/*
 * Holds the state of one accepted TCP connection: the client and an optional stream, endpoints
 * captured at construction, timestamps, a cancellation source for the reading side, and a
 * per-connection protocol log. Status changes are written to that log when logging is on.
 * Shutdown, also reached through Dispose, runs once and tears down in order: mark closed, cancel,
 * notify OnShutdown listeners, close stream and client, then close the log.
 */
using NLog;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ZensaLor.Core.Hl7
{
	public class HL7ConnectionInfo : IDisposable
	{
		private readonly object _lock = new object();
		private static readonly Logger log = LogManager.GetLogger("HL7ConnectionInfo");
		private readonly HL7ProtocolLogger logger;
		/// <summary>
		/// Raised once from Shutdown; a handler that throws is logged and teardown continues.
		/// </summary>
		public EventHandler OnShutdown;
		private readonly CancellationTokenSource cts;

		private ProtocolEventEventArgs connectionLog;

		internal CancellationTokenSource _CancellationTokenSource
		{
			get { return this.cts; }
		}

		internal ProtocolEventEventArgs _ConnectionLog
		{
			get { return this.connectionLog; }
			private set { this.connectionLog = value; }
		}

		private readonly TcpClient client;

		internal TcpClient _Client
		{
			get { return this.client; }
		}

		private System.IO.Stream stream;

		internal System.IO.Stream _Stream
		{
			get { return this.stream; }
			set { this.stream = value; }
		}


		private IPEndPoint localEndPoint;

		public IPEndPoint LocalEndPoint
		{
			get { return this.localEndPoint; }
			private set { this.localEndPoint = value; }
		}

		private readonly IPEndPoint remoteEndPoint;

		public IPEndPoint RemoteEndPoint
		{
			get { return this.remoteEndPoint; }
		}

		private DateTime connectionDateTime;

		public DateTime ConnectionDateTime
		{
			get { return this.connectionDateTime; }
			internal set { this.connectionDateTime = value; }
		}

		private bool disposed;

		public bool Disposed
		{
			get { return this.disposed; }
			private set { this.disposed = value; }
		}

		private bool canReap;

		public bool CanReap
		{
			get { return this.canReap; }
			internal set { this.canReap = value; }
		}

		private object tag;

		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		private DateTime lastActivity;

		/// <summary>
		/// Locked, unlike the other fields, so the DateTime is read and written as a unit across
		/// threads.
		/// </summary>
		public DateTime LastActivityUtc
		{
			get
			{
				lock (this._lock)
				{
					return this.lastActivity;
				}
			}

			internal set
			{
				lock (this._lock)
				{
					this.lastActivity = value;
				}
			}
		}

		private ConnectionStatus status;
		public ConnectionStatus Status
		{
			get
			{
				return this.status;
			}
			internal set
			{
				// Assigning the same status again is ignored, so each change is logged once; the
				// log call is skipped when logging is off.
				if (value == this.status) return;
				this.status = value;
				if (this.logger.LogLevel == ProtocolLogLevel.None) return;
				Log(this.Status.ToString());
			}
		}

		internal HL7ConnectionInfo(TcpClient tcpClient, string logFilePath, ProtocolLogLevel initialLogLevel)
		{
			this.client = tcpClient;
			this.localEndPoint = (IPEndPoint) tcpClient.Client.LocalEndPoint;
			this.remoteEndPoint = (IPEndPoint) tcpClient.Client.RemoteEndPoint;
			this.ConnectionDateTime = this.LastActivityUtc = DateTime.UtcNow;
			this.connectionLog = new ProtocolEventEventArgs();

			//create CancellationTokenSource for connection. the thread listening to data on the socket should be monitoring for IsCancellationRequested
			this.cts = new CancellationTokenSource();

			//set up log file
			this.logger = new HL7ProtocolLogger(logFilePath) {LogLevel = initialLogLevel};
			// Failures inside the protocol logger go to the NLog logger instead of being thrown.
			this.logger.OnError += (s, e) => log.Error("Protocol Logger Error", e.Exception.GetExceptionChain(false));
		}

		/// <summary>
		/// Checking the level first keeps a connection with logging off from ever opening the log
		/// file.
		/// </summary>
		public void Log(string message, params object[] args)
		{
			if (this.logger.LogLevel != ProtocolLogLevel.None)
				this.logger.Log(message, args);
		}

		public void Log(byte[] data, int offset, int length)
		{
			if (this.logger.LogLevel != ProtocolLogLevel.None)
				this.logger.Log(data, offset, length);
		}

		public override string ToString()
		{
			return this.RemoteEndPoint.ToString();
		}

		public void Dispose()
		{
			this.Shutdown();
		}

		internal void Shutdown()
		{
			// Disposed is set before any teardown, so a second Shutdown or Dispose returns at
			// once.
			if (this.Disposed)
				return; //we've already been through this connection once, so just ignore this new request
			this.Disposed = true;

			//cancel all asynchronous operations
			this.Status = ConnectionStatus.ConnectionClosed;
			// Setting Status above writes the closing entry while the log is still open.
			// Cancel(false) runs every registered callback even if one throws, then throws their
			// exceptions together.
			if (!this._CancellationTokenSource.IsCancellationRequested)
			{
				this._CancellationTokenSource.Cancel(false);
			}

			//notify any listeners that the connection has closed
			if (this.OnShutdown != null)
			{
				try
				{
					this.OnShutdown(this, EventArgs.Empty);
				}
				catch (Exception ex)
				{
					log.Error("Error OnShutdown from HL7ConnectionInfo.Shutdown:", ex.GetExceptionChain(false));
				}
			}

			//close streams, log files, etc
			try
			{
				// Stream and client close in separate try blocks so one failure doesn't block the
				// other. Errors go to both NLog and the protocol log, which is why the logger
				// closes last.
				if (this._Stream != null) this._Stream.Close();
			}
			catch (Exception ex)
			{
				var msg = $"Error in HL7ConnectionInfo.Shutdown, while disposing of stream variable:{ex.GetExceptionChain(false)}";
				log.Error(msg);
				Log(msg);
			}

			try
			{
				this._Client.Close();
			}
			catch (Exception ex)
			{
				var msg = $"Error in HL7ConnectionInfo.Shutdown, while disposing of client variable:{ex.GetExceptionChain(false)}";
				log.Error(msg);
				Log(msg);
			}
			this.logger.Close();
		}
	}

	/// <summary>
	/// Carries the exception given to HL7ProtocolLogger.OnError handlers.
	/// </summary>
	public class ExceptionEventArg : EventArgs
	{
		public ExceptionEventArg(Exception ex)
		{
			this.Exception = ex;
		}

		private Exception exception;

		public Exception Exception
		{
			get { return this.exception; }
			private set { this.exception = value; }
		}
	}
}
