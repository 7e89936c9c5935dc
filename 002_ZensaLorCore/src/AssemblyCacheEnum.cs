using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ZensaLor.Core
{
  [ComVisible(false)]
  public class AssemblyCacheEnum
  {
    private Win32InterOp.IAssemblyEnum m_assemblyEnum;
    private bool m_hasReachedEndOfList = false;


    public AssemblyCacheEnum(string assemblyName)
    {
      Win32InterOp.IAssemblyName assemblyNameObject = null;
      int hr = 0;
      if (assemblyName != null)
      {
        hr = Win32InterOp.CreateAssemblyNameObject(out assemblyNameObject, assemblyName, Win32InterOp.CreateAssemblyNameObjectFlags.CANOF_PARSE_DISPLAY_NAME, IntPtr.Zero);
      }
      if (hr >= 0)
      {
        hr = Win32InterOp.CreateAssemblyEnum(out m_assemblyEnum, IntPtr.Zero, assemblyNameObject, Win32InterOp.AssemblyCacheFlags.GAC, IntPtr.Zero);
      }
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }
    }


    public string GetNextAssembly()
    {
      long hr = 0;

      for (;;)
      {
        Win32InterOp.IAssemblyName assemblyNameObject = null;

        if (m_hasReachedEndOfList)
        {
          return null;
        }

        hr = m_assemblyEnum.GetNextAssembly(IntPtr.Zero, out assemblyNameObject, 0);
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
    private string GetAssemblyName(Win32InterOp.IAssemblyName nameObject)
    {
      StringBuilder buffer = new StringBuilder(1024);
      int iSize = 1024;
      int hr = nameObject.GetDisplayName(buffer, ref iSize, (int)Win32InterOp.ASM_NAME_DISPLAY_FLAGS.ASM_DISPLAYF_VERSION | (int)Win32InterOp.ASM_NAME_DISPLAY_FLAGS.ASM_DISPLAYF_CULTURE | (int)Win32InterOp.ASM_NAME_DISPLAY_FLAGS.ASM_DISPLAYF_PUBLIC_KEY_TOKEN | (int)Win32InterOp.ASM_NAME_DISPLAY_FLAGS.ASM_DISPLAYF_PROCESSORARCHITECTURE | (int)Win32InterOp.ASM_NAME_DISPLAY_FLAGS.ASM_DISPLAYF_RETARGET);
      if (hr < 0)
      {
        Marshal.ThrowExceptionForHR(hr);
      }

      return buffer.ToString();
    }
  }
}
