/*
 * Exposes a directory on the local machine or a network share through the file system interface,
 * and tracks a working directory that falls back to the configured one. Connecting either checks
 * that the directory exists or, when the settings require a login, authenticates through
 * RemoteDirectoryConnectionProvider. It raises Connecting, then Connected or Disconnected. Listing
 * connects on demand, file reads go through FileCacheManager, and copies use plain FileStreams.
 * Disconnect resets the working directory inside a lock.
 */
namespace ZensaLor.Views.FileBrowser
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Principal;

    using ZensaLor.Model.Security;

    using NLog;

    using Rebex.IO;
    using Rebex.Net;

    public class LocalFileSystem : FileSystemBase
    {
        #region Static Fields

        private static readonly Logger Log = LogManager.GetLogger("FlaggedFiles");

        #endregion

        #region Fields

        private readonly object _LockObject = new object();
        /// <summary>
        /// Null until ChangeDirectory runs; while it is null, CurrentDirectory uses
        /// Settings.Directory instead.
        /// </summary>
        private string workingDirectory;

        private bool _bIsConnected;

        #endregion

        #region Constructors

        public LocalFileSystem(ConnectionSettings settings)
            : base(settings)
        {
            if (!settings.SavePassword) return;

            Password = settings.Password;
        }

        #endregion

        #region Properties

        public override char DirectorySeparatorChar
        {
            get { return Path.DirectorySeparatorChar; }
        }

        public override bool IsConnected
        {
            get { return _bIsConnected; }
        }

        #endregion

        #region Methods

        public override string GetFullPath(string fileName)
        {
            // Relative names resolve against the current directory; if fileName is absolute,
            // Path.Combine returns it unchanged.
            return Path.Combine(CurrentDirectory, fileName);
        }

        public override string CurrentDirectory
        {
            get { return workingDirectory ?? Settings.Directory; }
        }

        public override string GetCurrentDirectory()
        {
            return CurrentDirectory;
        }

        /// <summary>
        /// ".." moves to the parent, so "C:\logs\app" becomes "C:\logs"; at a root
        /// Path.GetDirectoryName returns null and CurrentDirectory falls back to
        /// Settings.Directory. Any other value is stored as given, not combined with the current
        /// directory.
        /// </summary>
        public override string ChangeDirectory(string directory)
        {
            if (directory == "..")
                workingDirectory = Path.GetDirectoryName(CurrentDirectory);
            else
                workingDirectory = directory;

            return workingDirectory;
        }

        public override void DeleteFile(string remoteFileName)
        {
            File.Delete(remoteFileName);
        }

        public override void CreateDirectory(string directoryName)
        {
            Directory.CreateDirectory(directoryName);
        }

        public override void MoveFile(string fromPath, string toPath)
        {
            File.Move(fromPath, toPath);
        }

        public override long GetFileLenth(string remoteFilePath)
        {
            var fi = new FileInfo(remoteFilePath);
            return fi.Length;
        }

        /// <summary>
        /// This is an iterator, so the login check runs on first enumeration rather than at the
        /// call; a failed or cancelled login yields an empty sequence. Subdirectories come first,
        /// unfiltered and with size 0, then the files that match searchPattern, which defaults to
        /// "*.*".
        /// </summary>
        public override IEnumerable<FileSystemItem> ListDirectory(string searchPattern)
        {
            if (!TryLoginWithPassword()) yield break;

            var localFolder = new DirectoryInfo(CurrentDirectory);

            // add directories
            
            var folders = localFolder.GetDirectories();
            foreach (var i in folders)
                yield return new FtpItem(i.Name, 0, FtpItemType.Directory, i.LastWriteTime, null);
            
            // add files
            var entries = localFolder.GetFiles(searchPattern ?? "*.*");
            foreach (var i in entries)
                yield return new FtpItem(i.Name, i.Name, i.Length, FtpItemType.File, i.LastWriteTime, null);
        }

        /// <summary>
        /// A local directory has no command channel, so callers always receive null.
        /// </summary>
        public override FtpResponse SendCommand(string command)
        {
            return null;
        }

        public override void Connect()
        {
            TryLoginWithPassword();
        }
        /// <summary>
        /// попытка войти в каталог с заданным именем и паролем
        /// </summary>
        private bool TryLoginWithPassword()
        {
            if (_bIsConnected) return true;

            // The finally block raises Disconnected whenever the connected flag is still false,
            // which covers both the cancelled-logon return and a thrown LoginException, so each
            // Connecting is followed by either Connected or Disconnected.
            try
            {
                ConnectionStateChanged(ConnectionState.Connecting);

                if (Settings.RequiresLogin)
                {
                    Log.Info("Authenticating");
                    var err = RemoteDirectoryConnectionProvider.ConnectToRemote(Settings.Directory, Settings.UserName, Password, true);
                    // A non-null result means failure: the cancel code returns false without
                    // throwing, and any other error becomes a LoginException that carries the
                    // error text.
                    if (err != null)
                    {
                        Log.Info("Could not connect to {0}. Error message: {1}", Settings.Directory, err);
                        // user canceled logon -> return
                        if (err.ErrorNum == 1223)
                            return false;
                        throw new LoginException("Unable to connect to the specified directory", new Exception(
                            $"Could not open local file '{Settings.Directory}':\n{err}"));
                    }
                }
                else if (!Directory.Exists(Settings.Directory))
                {
                    throw new LoginException("Unable to connect to the specified directory", new Exception(
                        $"Could not open local directory '{Settings.Directory}'"));
                }

                // The flag is set before Connected is raised, so handlers and the finally block
                // see the connected state.
                _bIsConnected = true;

                ConnectionStateChanged(ConnectionState.Connected);
                return true;
            }
            finally
            {
                if (!_bIsConnected)
                    ConnectionStateChanged(ConnectionState.Disconnected);
            }
        }

        public override void Disconnect()
        {
            // The lock stops two concurrent Disconnect calls from both disconnecting the share and
            // raising Disconnected twice.
            lock (_LockObject)
            {
                if (_bIsConnected)
                {
                    RemoteDirectoryConnectionProvider.DisconnectRemote(Settings.Directory);
                    _bIsConnected = false;
                    ConnectionStateChanged(ConnectionState.Disconnected);

                    // Resets navigation so that the next session starts at the configured
                    // directory.
                    workingDirectory = Settings.Directory;
                }
            }
        }

        public override void Abort()
        {
        }

        public override RemoteFile OpenFile(string remotePath, long offset, bool cache)
        {
            // Settings.Key identifies the connection to the cache, and the path serves as both the
            // file name and the source path.
            return FileCacheManager.Instance.GetRemoteFile(
                fs: this,
                itemPath: Settings.Key,
                filename: remotePath,
                remotePath: remotePath,
                startOffset: offset,
                bCacheEnabled: cache,
                isHexFile: false);
        }

        public override void CopyFile(string remotePath, FileStream localFile)
        {
            // Copies in 64 KB chunks until Read returns 0; sharing ReadWrite and Delete lets the
            // source be read while another process still writes to it or deletes it. The
            // destination stream stays open, positioned after the copied data, for the caller.
            const int bufferSize = 64 * 1024;
            var buffer = new byte[bufferSize];
            using (var remoteFile = new FileStream(
                remotePath, 
                FileMode.Open, 
                FileAccess.Read, 
                FileShare.ReadWrite | FileShare.Delete))
            {
                int read;
                while ((read = remoteFile.Read(buffer, 0, bufferSize)) != 0)
                    localFile.Write(buffer, 0, read);
            }
        }

        public override void PutFile(FileStream localFile, string remotePath)
        {
            // FileMode.Create truncates an existing target; CopyTo starts at localFile's current
            // position, so the caller must rewind the stream to copy the whole file.
            using (var remoteFile = new FileStream(remotePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                localFile.CopyTo(remoteFile);
        }

        #endregion
    }
}
