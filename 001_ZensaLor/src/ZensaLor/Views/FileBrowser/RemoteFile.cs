using System;
using System.IO;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>
    /// A file of a login as a local file: a remote file's copy in the file cache (from RemoteOffset on), or a
    /// local file itself.
    /// </summary>
    public class RemoteFile
    {
        public RemoteFile(string remoteFilePath, string localFilePath, long remoteOffset)
        {
            RemoteFilePath = remoteFilePath;
            LocalFilePath = localFilePath;
            RemoteOffset = remoteOffset;
        }

        public string RemoteFilePath { get; }

        public string LocalFilePath { get; }

        /// <summary>Where in the remote file the local copy begins.</summary>
        public long RemoteOffset { get; }

        /// <summary>Why the last fetch stopped early, if it did (what was fetched before is kept).</summary>
        public Exception LastError { get; set; }

        public long GetLocalFileLength()
        {
            var info = new FileInfo(LocalFilePath);
            return info.Exists ? info.Length : 0;
        }

        /// <summary>Opens the local copy for writing, made if missing.</summary>
        public FileStream CreateFileStream()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LocalFilePath));
            return new FileStream(LocalFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
        }
    }
}
