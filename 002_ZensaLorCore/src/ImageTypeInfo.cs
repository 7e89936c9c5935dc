/*
 * Declares COM interop interfaces for native names, their enumeration and their handle sources,
 * along with the flag enums and structs they use, plus public commit and uninstall enums. Each
 * interface is imported by the IID in its Guid attribute as an IUnknown-based interface.
 * PreserveSig makes every method return its HRESULT as an int instead of throwing on failure.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

#region Fusion_Interfaces
[Flags]
internal enum NativeNameFlags
{
    Display                         = 0x2,
}

internal enum NativeCommitMode
{
    Pending                         = 0x0,
    Committed                       = 0x1,
}

[Flags]
internal enum NativeAssemblyFlags
{
    Primary                         = 0x1,
    Secondary                       = 0x2,
    Retargetable                    = 0x4,
    Resolved                        = 0x20,
    Custom                          = 0x80,
    /// <summary>
    /// Combines all listed bits: 0x1 | 0x2 | 0x4 | 0x20 | 0x80 = 0xA7.
    /// </summary>
    AllFlags                        = Primary | Secondary | Retargetable | Resolved | Custom,
}

/// <summary>
/// With no StructLayout attribute a C# struct still marshals sequentially, so the field order here
/// defines the native layout.
/// </summary>
internal struct NativeNameInfo
{
    public int Reserved;
    public int Count;
    public long Length;
    /// <summary>
    /// Marshalled as a pointer to a null-terminated UTF-16 string.
    /// </summary>
    [MarshalAs(UnmanagedType.LPWStr)]
    public string Path;
    public int Attributes;
}

[StructLayout(LayoutKind.Sequential)]
internal struct NativeSize {
    public int Width;
    public int Height;
}

/// <summary>
/// Methods of a ComImport interface map to vtable slots in declaration order, so reordering,
/// inserting or removing members shifts every later call to the wrong slot.
/// </summary>
[ComImport]
[Guid("CD193BC0-B4BC-11d2-9833-00C04FC31D2E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeAssemblyName{
        [PreserveSig]
        int ApplyPropertyValue(
            int propertyId,
            IntPtr value,
            int size);

        /// <summary>
        /// size is passed by reference, so the same variable carries the buffer size in and
        /// whatever the callee writes back out.
        /// </summary>
        [PreserveSig]
        int ReadPropertyValue(
            int propertyId,
            IntPtr value,
            ref int size);

        [PreserveSig]
        int ResetState();

        [PreserveSig]
        int ReadDisplayName(
            StringBuilder displayName,
            ref int size,
            int flags);

        [PreserveSig]
        int ReservedCall(
            ref Guid refIid,
            object sink,
            object context,
            string codeBase,
            long reserved,
            IntPtr reservedPointer,
            int reservedFlags,
            out IntPtr result);

        [PreserveSig]
        int ReadNameText(
            ref int length,
            StringBuilder name);

        [PreserveSig]
        int ReadVersionParts(
            out int high,
            out int low);

        [PreserveSig]
        int CompareWith(
            INativeAssemblyName other,
            int flags);

        [PreserveSig]
        int CreateCopy(
            out INativeAssemblyName copy);
}

[ComImport]
[Guid("21b8916c-f28e-11d2-a473-00c04f8ef448")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeAssemblyEnum{
    /// <summary>
    /// The named interface comes back through an out parameter, and the int result is the HRESULT.
    /// </summary>
    [PreserveSig]
    int EnumerateNames([In] IntPtr pvReserved,
                       [Out] out INativeAssemblyName ppName,
                       [In] int dwFlags);

    [PreserveSig]
    int ResetEnumeration();

    [PreserveSig]
    int CloneEnumerator([Out] out INativeAssemblyEnum ppEnum);
}

[ComImport]
[Guid("582dac66-e678-449f-aba6-6faaec8a9394")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeHandleSource{
    [PreserveSig]
    int AcquireHandle([Out] out IntPtr pvReserved,
                      [In] int dwNotification,
                      [In] IntPtr pData);
}

[ComImport]
[Guid("56b1a988-7c0c-4aa2-8639-c3eb5a90226f")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeHandleProvider{
    [PreserveSig]
    int AcquireHandleProvider([Out] out INativeHandleSource pvReserved,
                              [In] int dwNotification,
                              [In] IntPtr pData);
}
#endregion

namespace ZensaLor.Core
{
    /// <summary>
    /// Values begin at 1, and no member is defined for 0.
    /// </summary>
    public enum AssemblyCommitFlags
    {
        Default = 1,
        Force = 2,
    }

    /// <summary>
    /// Zero-based, so Unknown is the default value.
    /// </summary>
    public enum AssemblyCacheUninstallDisposition{
        Unknown,
        Uninstalled,
        StillInUse,
        AlreadyUninstalled,
        DeletePending,
        HasInstallReference,
        ReferenceNotFound,
    }
}
