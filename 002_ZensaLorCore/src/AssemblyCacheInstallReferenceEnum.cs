/*
 * Walks the install references recorded for one assembly. The constructor turns the name into a
 * name object and opens a reference enumerator on it. Each GetNextReference call takes the next
 * item and copies its native record into a new InstallReference. At the end of the list it returns
 * null instead.
 */
using System;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
  public class AssemblyCacheInstallReferenceEnum
  {
    private INativeHandleProvider m_refEnum = null;

    public AssemblyCacheInstallReferenceEnum(string assemblyName)
    {
      INativeAssemblyName nameObject = null;
      int hr = Win32InterOp.CreateAssemblyNameObject(out nameObject, assemblyName, NativeCommitMode.Committed, IntPtr.Zero);
      if (hr >= 0)
      {
        hr = Win32InterOp.CreateInstallReferenceEnum(out m_refEnum, nameObject, 0, IntPtr.Zero);
      }
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }
    }

    public InstallReference GetNextReference()
    {
      // This HRESULT marks the end of the list; it is negative, so both checks exclude it from the
      // error path.
      const int listFinished = unchecked((int)0x80070103);
      INativeHandleSource objRef = null;
      int hr = m_refEnum.AcquireHandleProvider(out objRef, 0, IntPtr.Zero);
      if ((hr >= 0) && (hr != listFinished))
      {
        IntPtr pReference;
        // These empty values are placeholders that PtrToStructure overwrites from the native
        // record.
        InstallReference reference = new InstallReference(Guid.Empty, string.Empty, string.Empty);
        hr = objRef.AcquireHandle(out pReference, 0, IntPtr.Zero);
        if (hr < 0)
        {
          Marshal.ThrowExceptionForHR(hr);
        }
        Marshal.PtrToStructure(pReference, reference);
        return reference;
      }
      if (hr < 0 && hr != listFinished)
      {
        Marshal.ThrowExceptionForHR(hr);
      }
      return null;
    }
  }
}
