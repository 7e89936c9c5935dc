/*
 * Lays out one install reference in sequential order, with its strings as wide-character pointers,
 * for passing to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
    /// <summary>
    /// A reference that keeps an assembly in the global assembly cache (fusion's FUSION_INSTALL_REFERENCE).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class InstallReference
    {
        private int cbSize;
        private int flags;
        private Guid guidScheme;
        [MarshalAs(UnmanagedType.LPWStr)]
        private string identifier;
        [MarshalAs(UnmanagedType.LPWStr)]
        private string description;

        public InstallReference(Guid guid, string id, string data)
        {
            // Stores this class's own marshaled size in the struct; flags is never set and so
            // stays zero.
            cbSize = Marshal.SizeOf(typeof(InstallReference));
            guidScheme = guid;
            identifier = id;
            description = data;
        }

        public Guid GuidScheme => guidScheme;
    }
}
