/*
 * Declares P/Invoke entry points into fusion.dll, the .NET Framework global assembly cache API.
 * Each returns an HRESULT and hands back a COM interface through its out parameter.
 */
using System;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
  internal partial class Win32InterOp
  {
    [DllImport("fusion.dll")]
    internal static extern int CreateAssemblyEnum(out INativeAssemblyEnum assemblyEnum, IntPtr unknownReserved, INativeAssemblyName assemblyName, NativeNameFlags flags, IntPtr reserved);

    /// <summary>
    /// Parses an assembly display name string into a name object, which the enumeration calls take
    /// as their filter.
    /// </summary>
    [DllImport("fusion.dll")]
    internal static extern int CreateAssemblyNameObject(out INativeAssemblyName assemblyNameObject, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, NativeCommitMode flags, IntPtr reserved);

    [DllImport("fusion.dll")]
    internal static extern int CreateAssemblyCache(out IAssemblyCache assemblyCache, int reserved);

    [DllImport("fusion.dll")]
    internal static extern int CreateInstallReferenceEnum(out INativeHandleProvider referenceEnum, INativeAssemblyName assemblyName, int flags, IntPtr reserved);
  }
}
