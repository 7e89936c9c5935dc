using System;
using System.Runtime.InteropServices;
using System.Security;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Passwords as SecureString: made from text, read back as text, compared.</summary>
    public static class SecurityExtensions
    {
        public static SecureString ToSecureString(this string text)
        {
            var secure = new SecureString();
            foreach (char c in text ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            return secure;
        }

        /// <summary>The text of the password; empty for null.</summary>
        public static string Unwrap(this SecureString secure)
        {
            if (secure == null || secure.Length == 0)
            {
                return string.Empty;
            }

            IntPtr pointer = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(pointer);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }

        /// <summary>Tells whether both hold the same text (null as empty).</summary>
        public static bool Matches(this SecureString secure, SecureString other)
        {
            return string.Equals(secure.Unwrap(), other.Unwrap(), StringComparison.Ordinal);
        }
    }
}
