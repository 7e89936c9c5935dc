/*
 * Base class whose private ListDirectory and Clone methods both return null.
 */
using System.Collections.Generic;

namespace ZensaLor.Core.Ftp
{
    public class IFileSystem
    {
        private List<FileItemInfo> ListDirectory(string path)
        {
            return null;
        }

        private IFileSystem Clone()
        {
            return null;
        }
    }
}
