using System;
using System.IO;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>The local copies of the remote files the file browser opens, one folder per login, under the temp folder.</summary>
    public class FileCacheManager
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ZensaLor", "FileCache");

        public static FileCacheManager Instance { get; } = new FileCacheManager();

        /// <summary>
        /// The file <paramref name="filename"/> of a login as a local file. With a <paramref name="remotePath"/>, the
        /// file is local already and is used as it is; else its copy in the cache, emptied first unless
        /// <paramref name="bCacheEnabled"/>.
        /// </summary>
        public RemoteFile GetRemoteFile(FileSystemBase fs, Guid itemPath, string filename, string remotePath, long startOffset, bool bCacheEnabled, bool isHexFile)
        {
            if (remotePath != null)
                return new RemoteFile(remotePath, remotePath, 0);

            string name = Path.GetFileName(filename.TrimEnd(fs.DirectorySeparatorChar));
            string local = Path.Combine(folder, itemPath.ToString("N"), startOffset > 0 ? startOffset + "-" + name : name);
            if (!bCacheEnabled && File.Exists(local))
                File.Delete(local);
            return new RemoteFile(filename, local, startOffset);
        }

        /// <summary>Deletes the cached copies.</summary>
        public void Close()
        {
            try
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
