using System;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
  internal partial class Win32InterOp
  {
    [DllImport("fusion.dll")]
    internal static extern int CreateAssemblyEnum(out IAssemblyEnum assemblyEnum, IntPtr unknownReserved, IAssemblyName assemblyName, AssemblyCacheFlags flags, IntPtr reserved);

    [DllImport("fusion.dll")]
    internal static extern int CreateAssemblyNameObject(out IAssemblyName assemblyNameObject, [MarshalAs(UnmanagedType.LPWStr)] string assemblyName, CreateAssemblyNameObjectFlags flags, IntPtr reserved);

    [DllImport("fusion.dll")]
    internal static extern int CreateAssemblyCache(out IAssemblyCache assemblyCache, int reserved);

    [DllImport("fusion.dll")]
    internal static extern int CreateInstallReferenceEnum(out IInstallReferenceEnum referenceEnum, IAssemblyName assemblyName, int flags, IntPtr reserved);
  }
}
