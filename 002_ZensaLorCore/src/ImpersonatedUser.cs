/*
 * Runs code under another Windows account. The constructor logs the user on with the given
 * credentials and impersonates the resulting token, and Dispose reverses this, so callers wrap the
 * work in a using block.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace ZensaLor.Core
{
    public class ImpersonatedUser : IDisposable
    {
        private enum LogonProvider
        {
            Default = 0
        }

        private enum LogonType
        {
            LOGON32_LOGON_NEW_CREDENTIALS = 9,
            LOGON32_LOGON_NETWORK_CLEARTEXT = 8,
            LOGON32_LOGON_NETWORK = 3,
            LOGON32_LOGON_BATCH = 4,
            LOGON32_LOGON_SERVICE = 5,
            LOGON32_LOGON_INTERACTIVE = 2
        }

        private IntPtr hToken;

        private WindowsImpersonationContext impersonatedUser;

        [DllImport("advapi32.dll", EntryPoint = "LogonUser", SetLastError = true)]
        private static extern bool LogonUser(string userName, string domain, string password, LogonType logonType, LogonProvider logonProvider, out IntPtr userToken);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);

        public ImpersonatedUser(string user, string domain, string password)
        {
            hToken = IntPtr.Zero;
            // Uses an interactive logon. On failure, the error code saved through SetLastError is
            // thrown as a Win32Exception and no impersonation starts.
            if (!LogonUser(user, domain, password, LogonType.LOGON32_LOGON_INTERACTIVE, LogonProvider.Default,
                out hToken))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            // Impersonation applies to the calling thread until Undo runs in Dispose.
            impersonatedUser = WindowsIdentity.Impersonate(hToken);
        }

        public void Dispose()
        {
            // A zeroed handle marks a disposed instance, so a second Dispose call does nothing.
            if (hToken != IntPtr.Zero)
            {
                CloseHandle(hToken);
                hToken = IntPtr.Zero;
                impersonatedUser.Undo();
            }
        }
    }
}
