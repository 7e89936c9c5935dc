/*
 * Lists assembly display names from the native assembly cache one at a time. The constructor opens
 * an enumerator, filtered by a name object when a name is given. Each GetNextAssembly call pulls
 * the next name object and formats it through GetAssemblyName, returning null from then on once
 * the list ends. When the native library or entry point is missing, the list is empty from the
 * start.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
  [ComVisible(false)]
  public class AssemblyCacheEnum
  {
    private INativeAssemblyEnum m_assemblyEnum;
    /// <summary>
    /// Shared by the constructor and GetNextAssembly; once true, every later call returns null
    /// without touching m_assemblyEnum, which is still null when the catch set it.
    /// </summary>
    private bool m_hasReachedEndOfList = false;


    public AssemblyCacheEnum(string assemblyName)
    {
      INativeAssemblyName assemblyNameObject = null;
      int hr = 0;
      try
      {
        // A null name skips the name object, so CreateAssemblyEnum receives a null one.
        if (assemblyName != null)
        {
          hr = Win32InterOp.CreateAssemblyNameObject(out assemblyNameObject, assemblyName, NativeCommitMode.Committed, IntPtr.Zero);
        }
        if (hr >= 0)
        {
          hr = Win32InterOp.CreateAssemblyEnum(out m_assemblyEnum, IntPtr.Zero, assemblyNameObject, NativeNameFlags.Display, IntPtr.Zero);
        }
      }
      catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
      {
        // no fusion.dll (Mono): there is no global assembly cache to list
        m_hasReachedEndOfList = true;
      }
      // hr holds the last call's result, or stays 0 when the first call threw into the catch.
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }
    }


    public string GetNextAssembly()
    {
      long hr = 0;

      // Runs at most twice: an empty result sets the flag, and the next pass returns null.
      for (;;)
      {
        INativeAssemblyName assemblyNameObject = null;

        if (m_hasReachedEndOfList)
        {
          return null;
        }

        // A negative HRESULT throws; a non-negative one with no name object means the list is
        // finished.
        hr = m_assemblyEnum.EnumerateNames(IntPtr.Zero, out assemblyNameObject, 0);
        if (hr < 0)
        {
          Marshal.ThrowExceptionForHR((int)hr);
        }

        if (assemblyNameObject != null)
        {
          return GetAssemblyName(assemblyNameObject);
        }

        // Once we reach this point in the code, there are no more assemblies exposed
        // by the managed enumerator.
        m_hasReachedEndOfList = true;
      }
    }


    // Get the fully-qualified assembly name from the IAssemblyName.
    private string GetAssemblyName(INativeAssemblyName nameObject)
    {
      // Buffer and size both start at 1024, and iSize goes by reference to the native call.
      StringBuilder buffer = new StringBuilder(1024);
      int iSize = 1024;
      int hr = nameObject.ReadDisplayName(buffer, ref iSize, (int)NativeAssemblyFlags.AllFlags);
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }

      return buffer.ToString();
    }
  }
}
