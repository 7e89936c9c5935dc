using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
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

        /// <summary>The folder an open dialog starts in when none was used before: "This PC" on Windows, else the user's home.</summary>
        public static string MyComputerFolder
        {
            get
            {
                return Environment.OSVersion.Platform == PlatformID.Win32NT
                    ? "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}"
                    : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            }
        }

        /// <summary>Removes a file's or folder's own access rules, so that it takes the rules of the folder it is in.</summary>
        /// <exception cref="PlatformNotSupportedException">The file system has no access control lists (Mono on Unix).</exception>
        public static void ResetItemSecurity(string path)
        {
            var isFolder = Directory.Exists(path);
            FileSystemSecurity security = isFolder ? (FileSystemSecurity)Directory.GetAccessControl(path) : File.GetAccessControl(path);
            security.SetAccessRuleProtection(false, false);
            foreach (FileSystemAccessRule rule in security.GetAccessRules(true, false, typeof(SecurityIdentifier)))
            {
                security.RemoveAccessRuleSpecific(rule);
            }

            if (isFolder)
            {
                Directory.SetAccessControl(path, (DirectorySecurity)security);
            }
            else
            {
                File.SetAccessControl(path, (FileSecurity)security);
            }
        }

        /// <summary>Resets the security of everything under a folder, so that it all takes the folder's rules.</summary>
        public static void UpdateFolderSecurityRecursiveInternal(DirectoryInfo folder)
        {
            foreach (var item in folder.EnumerateFileSystemInfos("*", SearchOption.AllDirectories))
            {
                ResetItemSecurity(item.FullName);
            }
        }
    }
}
