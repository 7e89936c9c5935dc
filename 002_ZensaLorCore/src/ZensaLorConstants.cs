/*
 * Shared constants: a FileShare mode that lets other handles read, write and delete, and a size
 * limit.
 */
using System.IO;

namespace ZensaLor.Core
{
    public static class ZensaLorConstants
    {
        public const FileShare DefaultFileShare = FileShare.ReadWrite | FileShare.Delete;
        public const int MaxSizeBeforeLob = 84000;
    }
}
