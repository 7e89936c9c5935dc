// Stand-in for Rebex (namespace Rebex, a paid library): the log level and the log writer a client writes to.
using System;

namespace Rebex
{
	/// <summary>How much a client writes to its log writer.</summary>
	public enum LogLevel
	{
		Debug,
		Info,
		Error
	}

	/// <summary>Receives the log lines of an FTP or SFTP client.</summary>
	public abstract class LogWriterBase
	{
		/// <summary>The lowest level written.</summary>
		public LogLevel Level { get; set; } = LogLevel.Info;

		public abstract void Write(LogLevel level, Type objectType, int objectId, string area, string message);
	}
}
