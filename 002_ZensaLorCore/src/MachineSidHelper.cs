/*
 * Works out a machine or account security identifier as a string, trying several Windows sources
 * in turn. GetMachineSid first looks up the machine name as an account through the advapi32
 * LookupAccountName call wrapped by Wapi, then falls back to reading objectSID from the first
 * child of the local WinNT directory entry. Every public lookup catches its own exceptions and
 * returns an empty string instead, so callers test for empty rather than catch. StripEnding trims
 * the last dash-separated part off a SID string.
 */
using System;
using System.ComponentModel;
using System.DirectoryServices;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using NLog;

namespace ZensaLor.Core
{
    /// <summary>
    /// Helpers for determining the machine's SID.
    /// </summary>
    public static class MachineSidHelper
    {
        private static readonly Logger Log = LogManager.GetLogger("Diagnostics");

        /// <summary>
        /// Method for getting the machine's SID.
        /// </summary>
        /// <returns>The machine's SID, or string.Empty if this is not possible.</returns>
        public static string GetMachineSid()
        {
            var sid = GetComputerSid();

            // The machine name is passed as the account name with a null system name, so the
            // lookup runs on the local computer.
            sid = GetMachineSid(null, Environment.MachineName);
            if (!string.IsNullOrEmpty(sid))
                return sid;

            // Reached only when the account lookup gave an empty string.
            return GetComputerSidUsingDirectory() ?? string.Empty;
        }

        /// <summary>
        /// Returns the SID on an account.
        /// Works with local accounts, accounts attached to computers withint
        /// domains, domains and computers within those domains.
        /// </summary>
        /// <param name="systemName">The system to get the SID from.  
        /// "\\computername" or "MACHINENAME" for individual computers, 
        /// just "DomainName" to get a Domain's SID.</param>
        /// <param name="accountName">Account name.</param>
        /// <returns>sid, if able to be calculated, string.Empty if not.</returns>
        public static string GetMachineSid(string systemName, string accountName)
        {
            // Stays empty if the lookup throws, which is how failure reaches the caller.
            var result = string.Empty;
            try
            {
                var referencedDomainName = string.Empty;
                SID_NAME_USE sidUse;
                var securityIdentifier = Wapi.LookupAccountName(systemName, accountName,
                    out referencedDomainName, out sidUse);

                result = securityIdentifier.ToString();
            }
            catch (Exception exc)
            {
                // A failed lookup is logged at debug level only and is not rethrown.
                Log.Debug("Unable to find SID - {0}", exc.Message);
            }
            return result;
        }

        public static string GetComputerSid()
        {
            try
            {
                using (var localMachine = new DirectoryEntry(String.Format("WinNT://{0},Computer", Environment.MachineName)))
                {
                    // Takes whichever local account is listed first; its SID shares the computer's
                    // domain prefix, so any account works. With no children, First throws and the
                    // catch returns empty.
                    using (var userEntry = localMachine.Children.Cast<DirectoryEntry>().First())
                    {
                        // The byte array is read from offset 0, and the account's trailing
                        // relative identifier is dropped by AccountDomainSid.
                        return new SecurityIdentifier((byte[])userEntry.InvokeGet("objectSID"), 0).AccountDomainSid.AccountDomainSid.ToString();
                    }
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string GetComputerSidUsingDirectory()
        {
            try
            {
                using (var localMachine = new DirectoryEntry(String.Format("WinNT://{0},Computer", Environment.MachineName)))
                {
                    using (var userEntry = localMachine.Children.Cast<DirectoryEntry>().First())
                    {
                        // Returns the domain part of the first local account's SID as its string
                        // Value.
                        return new SecurityIdentifier((byte[])userEntry.InvokeGet("objectSID"), 0).AccountDomainSid.Value;
                    }
                }
            }
            catch
            {
                // Any failure, including a missing objectSID value, yields an empty string.
                return string.Empty;
            }
        }

        public static string GetSid(string account)
        {
            string sid = string.Empty;

            try
            {
                // Translate resolves the account name to a SID, and only its account-domain part
                // is kept.
                sid = ((SecurityIdentifier)(
                            new NTAccount(account)
                        ).Translate(typeof(SecurityIdentifier))).AccountDomainSid.ToString();

                Log.Debug("SID: {0} - {1}", account, sid);
            }
            catch (Exception)
            {
                // On failure the result stays empty and the error is logged.
                Log.Error("Unable to determin SID for: {0}", account);
            }
            return sid;
        }

        public static string StripEnding(string item)
        {
            // For "S-1-5-21-1-2-3-500" the last dash is before "500", giving "S-1-5-21-1-2-3"; a
            // string with no dash comes back unchanged.
            var index = item.LastIndexOf('-');
            return index >= 0 ? item.Substring(0, index) : item;
        }

        private class Wapi
        {
            /// <summary>
            /// SetLastError lets Marshal.GetLastWin32Error read the native error code after a
            /// failed call.
            /// </summary>
            [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern bool LookupAccountName(
                string lpSystemName,
                string lpAccountName,
                byte[] lpSid,
                ref int cbSid,
                StringBuilder lpReferencedDomainName,
                ref int cchReferencedDomainName,
                out SID_NAME_USE peUse);

            public static SecurityIdentifier LookupAccountName(string systemName, string accountName, 
                out string sNameOfDomain, out SID_NAME_USE tOfSid)
            {
                // Both buffers are sized up front at 1024 bytes and 1024 characters, and the
                // native call gets them by reference.
                int cRequiredSize = 1024;
                int cchNameOfDomain = 1024;
                byte[] sid = new byte[cRequiredSize];
                var nameOfDomain = new StringBuilder(cchNameOfDomain);

                if (!LookupAccountName(systemName, accountName, sid, ref cRequiredSize,
                    nameOfDomain, ref cchNameOfDomain, out tOfSid))
                {
                    // Turns the native error code into an exception, which GetMachineSid catches.
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                // transfer result
                sNameOfDomain = nameOfDomain.ToString();
                // The SID is parsed from the start of the filled buffer.
                return new SecurityIdentifier(sid, 0);
            }
        }

        public enum SID_NAME_USE : int
        {
            /// <summary>
            /// Later members count up from 1, so SidTypeComputer is 9, matching the Win32
            /// SID_NAME_USE values.
            /// </summary>
            SidTypeUser = 1,
            SidTypeGroup,
            SidTypeDomain,
            SidTypeAlias,
            SidTypeWellKnownGroup,
            SidTypeDeletedAccount,
            SidTypeInvalid,
            SidTypeUnknown,
            SidTypeComputer
        }
    }
}
