/*
 * Wraps the native assembly cache behind static calls. Each method first rejects bad arguments,
 * then creates a new IAssemblyCache through Win32InterOp.CreateAssemblyCache and makes one call on
 * it. A negative HRESULT from either step becomes a managed exception through
 * Marshal.ThrowExceptionForHR. Nothing is cached between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
  [ComVisible(false)]
  public static class AssemblyCache
  {
    public static void InstallAssembly(string assemblyPath, InstallReference reference, AssemblyCommitFlags flags)
    {
      // A null reference is allowed; only a non-null one has its GuidScheme checked, so an unknown
      // scheme fails before any native call.
      if (reference != null && !InstallReferenceGuid.IsValidGuidScheme(reference.GuidScheme))
      {
        throw new ArgumentException("The install reference uses an unknown GUID scheme.", "reference"); 
      }

      IAssemblyCache cache = null;
      int hr = Win32InterOp.CreateAssemblyCache(out cache, 0);
      // If creation fails, hr keeps its error and the call is skipped, so the single check below
      // covers both steps.
      if (hr >= 0)
      {
        hr = cache.InstallAssembly((int)flags, assemblyPath, reference);
      }
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }
    }

    public static void UninstallAssembly(string assemblyName, InstallReference reference, out AssemblyCacheUninstallDisposition disp)
    {
      // This default is overwritten by the native out parameter; disp is only assigned when no
      // exception was thrown.
      AssemblyCacheUninstallDisposition output = AssemblyCacheUninstallDisposition.Uninstalled;

      if (reference != null && !InstallReferenceGuid.IsValidGuidScheme(reference.GuidScheme))
      {
        throw new ArgumentException("The install reference uses an unknown GUID scheme.", "reference");
      }

      IAssemblyCache cache = null;
      int hr = Win32InterOp.CreateAssemblyCache(out cache, 0);
      if (hr >= 0)
      {
        hr = cache.UninstallAssembly(0, assemblyName, reference, out output);
      }
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }
      disp = output;
    }

    public static string QueryAssemblyInfo(string assemblyName)
    {
      // A null name throws ArgumentException here, before any native work.
      if(assemblyName == null)
      {
        throw new ArgumentException("The assembly name is null.", "assemblyName");
      }

      NativeNameInfo info = new NativeNameInfo();
      // The same 1024 value sizes Path as a buffer of '\0' characters for the native call to fill.
      info.Reserved = 1024;

      info.Path = new string('\0', info.Reserved);

      IAssemblyCache cache = null;
      int hr = Win32InterOp.CreateAssemblyCache(out cache, 0);
      if (hr >= 0)
      {
        hr = cache.QueryAssemblyInfo(0, assemblyName, ref info);
      }
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }

      return info.Path;
    }
  }
}
