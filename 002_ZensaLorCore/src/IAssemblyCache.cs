/*
 * Declares a COM interface, reached through IUnknown under the GUID shown, whose methods
 * uninstall, install, query, and create cache items and scavengers for assemblies by name or
 * manifest path. PreserveSig makes each method return its HRESULT as an int instead of throwing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
	[ComImport()]
	[Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	interface IAssemblyCache
	{
		/// <summary>
		/// Keep the members in this order: COM calls reach them by vtable slot, and the slots
		/// follow declaration order.
		/// </summary>
		[PreserveSig]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int UninstallAssembly([In] int flags, [In] [MarshalAs(UnmanagedType.LPWStr)] String assemblyName, [In] InstallReference reference, [Out] out AssemblyCacheUninstallDisposition disposition);

		[PreserveSig()]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int QueryAssemblyInfo([In] int flags, [In] [MarshalAs(UnmanagedType.LPWStr)] String assemblyName, [In] [Out] ref NativeNameInfo assemblyInfo);

		[PreserveSig()]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int CreateAssemblyCacheItem([In] int flags, [In] IntPtr reserved, [Out] out Object cacheItem, [In] [MarshalAs(UnmanagedType.LPWStr)] String assemblyName);

		[PreserveSig()]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int CreateAssemblyScavenger([Out] out Object scavenger);

		[PreserveSig()]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int InstallAssembly([In] [MarshalAs(UnmanagedType.I4)] int flags, [In] [MarshalAs(UnmanagedType.LPWStr)] String manifestPath, [In] InstallReference reference);
	}
}
