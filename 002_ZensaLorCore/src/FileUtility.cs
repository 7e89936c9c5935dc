using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace ZensaLor.Core
{
    public static class FileUtility
    {
        /// <summary>Replaces the characters a file name can't hold.</summary>
        public static string CleanFileName(string fileName, string replacement = "_")
        {
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return string.Join(replacement, (fileName ?? string.Empty).Split(invalid));
        }

        /// <summary>Tells whether a folder exists, giving up (false) after <paramref name="timeoutInMilliseconds"/> (e.g. a lost network share).</summary>
        public static bool DirectoryAvailable(string path, int timeoutInMilliseconds)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var task = Task.Run(() => Directory.Exists(path));
            return task.Wait(timeoutInMilliseconds) && task.Result;
        }
    }
}
