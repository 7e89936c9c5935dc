/*
 * A file system that does nothing. It reports itself as not connected and returns the same
 * looked-up string for every directory query or change. Every other operation is a no-op or gives
 * an empty result: an empty path, zero length, no listing items, or null for OpenFile and
 * SendCommand, so callers of those two must handle null.
 */
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Rebex.Net;

namespace ZensaLor.Views.FileBrowser
{
    public class NullFileSystem : FileSystemBase
    {
        public NullFileSystem(ConnectionSettings settings) : base(settings)
        {
        }

        public override char DirectorySeparatorChar
        {
            // Uses the local platform's separator rather than a remote one.
            get { return Path.DirectorySeparatorChar; }
        }

        public override bool IsConnected
        {
            get { return false; }
        }

        public override string GetFullPath(string fileName)
        {
            return string.Empty;
        }

        public override string CurrentDirectory
        {
            get { return StringResolver.LookupString(56592); }
        }

        public override string GetCurrentDirectory()
        {
            return StringResolver.LookupString(56592);
        }

        public override string ChangeDirectory(string directory)
        {
            // The requested directory is ignored, so the result never depends on it.
            return StringResolver.LookupString(56592);
        }

        public override void DeleteFile(string remoteFileName) { }
        public override void CreateDirectory(string directoryName) { }
        public override void MoveFile(string fromPath, string toPath) { }
        public override long GetFileLenth(string remoteFilePath) { return 0; }
        public override RemoteFile OpenFile(string remotePath, long startOffset, bool cache) { return null; }
        public override void CopyFile(string remotePath, FileStream localFile) { }
        public override void PutFile(FileStream localFile, string remotePath) { }
        /// <summary>
        /// yield break makes this an iterator that yields no items, not a null sequence.
        /// </summary>
        public override IEnumerable<FileSystemItem> ListDirectory(string searchPattern) { yield break; }
        public override FtpResponse SendCommand(string command) { return null; }
        public override void Connect() { }
        public override void Disconnect() { }
        public override void Abort()  { }
    }
}
