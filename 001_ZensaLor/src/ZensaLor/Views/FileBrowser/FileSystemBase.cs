/*
 * Abstract base for browsable file stores that holds the connection settings, log writer and
 * password shared by its implementations. It declares the navigation, listing, transfer and
 * connection operations that each subclass supplies. Subclasses report connection changes through
 * ConnectionStateChanged, which forwards them to the OnConnectionStateChanged handler.
 * SearchToRegex turns wildcard masks into regular expressions for subclasses to use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace ZensaLor.Views.FileBrowser
{
    public abstract class FileSystemBase
    {

        #region Fields

        /// <summary>
        /// Assigned only in the constructor; subclasses read connection details such as the
        /// directory and credentials from it.
        /// </summary>
        private readonly ConnectionSettings _Settings;
        private LogWriterBase _LogWriter;
        private SecureString _Password;

        #endregion

        #region Properties

        public abstract char DirectorySeparatorChar { get; }

        public abstract bool IsConnected { get; }

        public LogWriterBase LogWriter
        {
            get { return _LogWriter; }
            set { _LogWriter = value; }
        }

        public SecureString Password
        {
            get { return _Password; }
            // Only subclasses can assign the password, for example from saved settings.
            protected set { _Password = value; }
        }

        public abstract string GetFullPath(string fileName);

        public ConnectionSettings Settings
        {
            get { return _Settings; }
        }

        public abstract string CurrentDirectory { get; }

        public abstract string GetCurrentDirectory();

        #endregion

        #region Constructors

        protected FileSystemBase(ConnectionSettings settings)
        {
            _Settings = settings;
        }

        #endregion

        #region Methods

        public abstract string ChangeDirectory(string directory);

        public abstract void DeleteFile(string remoteFileName);

        public abstract void CreateDirectory(string directoryName);

        public abstract void MoveFile(string fromPath, string toPath);

        public abstract long GetFileLenth(string remoteFilePath);

        public abstract RemoteFile OpenFile(string remotePath, long startOffset, bool cache);

        public abstract void CopyFile(string remotePath, FileStream localFile);

        public abstract void PutFile(FileStream localFile, string remotePath);

        /// <summary>
        /// Invokes OnConnectionStateChanged synchronously on the calling thread with this instance
        /// as sender; if no handler is attached, nothing happens.
        /// </summary>
        public void ConnectionStateChanged(ConnectionState newState)
        {
            if (OnConnectionStateChanged != null)
                OnConnectionStateChanged(this, new ConnectionStateChangedEventArgs(newState));
        }

        public abstract IEnumerable<FileSystemItem> ListDirectory(string searchPattern);

        /// <summary>
        /// Converts a '*' wildcard mask into a case-insensitive regex by escaping each literal run
        /// and turning each '*' into a lazy '.*?'; null or empty input returns null.
        /// </summary>
        protected Regex SearchToRegex(string search)
        {
            if (string.IsNullOrEmpty(search)) return null;

            var pattern = new StringBuilder();
            var tmp = new StringBuilder();
            foreach (var c in search)
            {
                if (c == '*')
                {
                    if (tmp.Length > 0)
                    {
                        pattern.Append(Regex.Escape(tmp.ToString()));
                        tmp.Clear();
                    }
                    pattern.Append(@".*?");
                }
                else
                {
                    // '^' is added only when the mask starts with a literal character, so "abc*"
                    // becomes "^abc.*?" while "*.log" becomes ".*?\.log"; no '$' is appended, so
                    // the end is unanchored and "x.logs" also matches "*.log".
                    if (pattern.Length == 0)
                        pattern.Append("^");

                    tmp.Append(c);
                }
            }

            if (tmp.Length > 0)
                pattern.Append(Regex.Escape(tmp.ToString()));

            return new Regex(pattern.ToString(), RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        #endregion

        #region Events

        /// <summary>
        /// These are public delegate fields rather than events, so any holder can invoke them or
        /// replace the whole handler list.
        /// </summary>
        public EventHandler<TransferProgressChangedEventArgs> OnProgress;

        public EventHandler<ConnectionStateChangedEventArgs> OnConnectionStateChanged;

        public EventHandler<PasswordRequiredEventArgs> OnPasswordRequired;

        public abstract FtpResponse SendCommand(string command);

        public abstract void Connect();

        public abstract void Disconnect();

        public abstract void Abort();

        #endregion

        public LogLevel LogLevel
        {
            // Without a log writer the getter reports Error and the setter discards the value.
            get { return LogWriter == null ? LogLevel.Error : LogWriter.Level; }
            set
            {
                if (LogWriter != null)
                    LogWriter.Level = value;
            }
        }
    }
}
