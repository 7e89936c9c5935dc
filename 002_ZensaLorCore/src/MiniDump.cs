using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

/// <summary>
/// Class with methods for creating application dump files (.dmp) for a currently running process.
/// </summary>
internal class MiniDump
{
    [DllImport("dbghelp.dll", EntryPoint = "MiniDumpWriteDump")]
    private static extern bool MiniDumpWriteDump(IntPtr hProcess, int processId, IntPtr hFile, Option dumpType, IntPtr exceptionParam, IntPtr userStreamParam, IntPtr callbackParam);
    public enum Option
    {
        Normal = 0x00,
        WithDataSegs = 0x01,
        WithFullMemory = 0x02,
        WithHandleData = 0x04,
        FilterMemory = 0x08,
        ScanMemory = 0x10,
        WithUnloadedModules = 0x20,
        WithIndirectlyReferencedMemory = 0x40,
        FilterModulePaths = 0x80,
        WithProcessThreadData = 0x100,
        WithPrivateReadWriteMemory = 0x200,
        WithoutOptionalData = 0x400,
        WithFullMemoryInfo = 0x800,
        WithThreadInfo = 0x1000,
        WithCodeSegs = 0x2000,
    }

    /// <summary>
    /// Creates a minidump for the current process and writes it to the provided file stream.
    /// </summary>
    /// <param name="fileStream">File stream to which the dump should be written.</param>
    /// <param name="options">Formatting option.</param>
    public static void Write(FileStream fileStream, Option options)
    {
        Process process = Process.GetCurrentProcess();
        MiniDumpWriteDump(process.Handle, process.Id, fileStream.SafeFileHandle.DangerousGetHandle(), options, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
    }
}
