/*
 * Writes a protocol log as timestamped text lines or raw bytes. The file opens lazily in append
 * mode on the first write while the level is not None. Setting the level to None, as Close and
 * Dispose do, closes the file, and a later non-None level reopens it on demand. Write errors are
 * reported through OnError rather than thrown.
 */
using System;
using System.IO;
using System.Text;

namespace ZensaLor.Core.Hl7
{
	public class HL7ProtocolLogger : IDisposable
	{
		private readonly object _lock = new object();
		private FileStream _fileStream;

		private FileStream FileStream
		{
			get
			{
				// If the file fails to open, logging is turned off before the exception is
				// rethrown. Log reads this property outside its try, so that first exception
				// reaches the caller, and later calls return quietly on the null stream.
				if (this._fileStream != null || this.LogLevel == ProtocolLogLevel.None) return this._fileStream;
				try
				{
					this._fileStream = new FileStream(this.FilePath, FileMode.Append, FileAccess.Write, FileShare.Read | FileShare.Write | FileShare.Delete);
				}
				catch
				{
					this._fileStream = null;
					this._logLevel = ProtocolLogLevel.None;
					throw;
				}

				return this._fileStream;
			}
		}

		private ProtocolLogLevel _logLevel = ProtocolLogLevel.None;
		private string fileName;

		public string FileName
		{
			get { return this.fileName; }
			private set { this.fileName = value; }
		}

		private string filePath;

		public string FilePath
		{
			get { return this.filePath; }
			private set { this.filePath = value; }
		}

		public EventHandler<ExceptionEventArg> OnError;


		public HL7ProtocolLogger(string filePath)
		{
			if (string.IsNullOrEmpty(filePath)) return;
			
			this.FilePath = filePath;
			this.FileName = Path.GetFileName(filePath);
		}

		public void Close()
		{
			this.LogLevel = ProtocolLogLevel.None;
		}

		public ProtocolLogLevel LogLevel
		{
			get
			{
				return this._logLevel;
			}
			set
			{
				this._logLevel = value;
				if (this._logLevel == ProtocolLogLevel.None)
				{
					try
					{
						lock (this._lock)
						{
							if (this._fileStream != null)
							{
								var temp = this._fileStream;
								this._fileStream = null;
								temp.Close();
							}
						}
					}
					catch (Exception ex)
					{
						if (this.OnError != null)
							this.OnError(this, new ExceptionEventArg(new Exception($"HL7ProtocolLogger.LogLevel:Error closing logfile for '{this.FilePath}", ex)));
						this._logLevel = ProtocolLogLevel.None;
					}
				}
			}
		}

		public void Log(string message, params object[] args)
		{
			var fs = this.FileStream;
			if (fs == null) return;
			try
			{
				lock (this._lock)
				{
					this.CheckLogFileSize();
					var headerBytes = Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
					fs.Write(headerBytes, 0, headerBytes.Length);
					fs.WriteByte((byte) ' ');

					var msg = string.Format(message, args);
					var msgBytes = Encoding.UTF8.GetBytes(msg);
					fs.Write(msgBytes, 0, msgBytes.Length);
					// Each text entry ends with CR LF and, unlike the byte overload, is not
					// flushed.
					fs.WriteByte(0x0D);
					fs.WriteByte(0x0A);
				}
			}
			catch (Exception ex)
			{
				if (this.OnError != null)
					this.OnError(this, new ExceptionEventArg(new Exception($"Error writing log to '{this.FileName}'", ex)));

				return;
			}
		}

		/// <summary>
		/// Raw bytes are written without a timestamp and flushed immediately.
		/// </summary>
		public void Log(byte[] data, int offset, int length)
		{
			var fs = this.FileStream;
			if (fs == null) return;
			try
			{
				lock (this._lock)
				{
					this.CheckLogFileSize();

					fs.Write(data, offset, length);
					fs.Flush();
				}
			}
			catch (Exception ex)
			{
				if (this.OnError != null)
					this.OnError(this, new ExceptionEventArg(new Exception($"Error writing log to '{this.FileName}'", ex)));
			}
		}

		private void CheckLogFileSize()
		{
			var fs = this._fileStream;
			if (fs == null) return;
			const long maxFileLength = 100000000; //100MB
			if (fs.Length <= maxFileLength) return;
			fs.SetLength(0);
			// Truncates the file once it passes 100,000,000 bytes. The notice goes through Log,
			// which re-enters the same lock (Monitor locks are reentrant) and calls this method
			// again; the length is now small, so it returns.
			this.Log("*** Log cleared because it exceeded maximum size ***");
		}

		public void Dispose()
		{
			this.LogLevel = ProtocolLogLevel.None;
		}
	}
}
