using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>
    /// Logs on to a network folder (\\server\share) for a File login that needs a login: through Windows networking
    /// (WNetAddConnection2); elsewhere a network folder is a mounted folder, which needs no login here.
    /// </summary>
    public static class RemoteDirectoryConnectionProvider
    {
        private const int ErrorBadNetPath = 53;
        private const int ConnectInteractive = 0x8;
        private const int ConnectPrompt = 0x10;

        /// <summary>Why a logon failed (ErrorNum 1223: the user cancelled).</summary>
        public class ConnectionError
        {
            public ConnectionError(int errorNum)
            {
                ErrorNum = errorNum;
            }

            public int ErrorNum { get; }

            public override string ToString()
            {
                return new Win32Exception(ErrorNum).Message + " (" + ErrorNum + ")";
            }
        }

        /// <summary>Connects to the folder; null when it is reachable, else the error.</summary>
        public static ConnectionError ConnectToRemote(string remoteDirectory, string userName, SecureString password, bool promptUser)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return Directory.Exists(remoteDirectory) ? null : new ConnectionError(ErrorBadNetPath);

            var resource = new NetResource { Type = 1, RemoteName = remoteDirectory.TrimEnd('\\') };
            int result = WNetAddConnection2(resource, password.Unwrap(), userName, promptUser ? ConnectInteractive | ConnectPrompt : 0);
            return result == 0 ? null : new ConnectionError(result);
        }

        public static void DisconnectRemote(string remoteDirectory)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                WNetCancelConnection2(remoteDirectory.TrimEnd('\\'), 0, true);
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class NetResource
        {
            public int Scope;
            public int Type;
            public int DisplayType;
            public int Usage;
            public string LocalName;
            public string RemoteName;
            public string Comment;
            public string Provider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(NetResource netResource, string password, string userName, int flags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);
    }
}
