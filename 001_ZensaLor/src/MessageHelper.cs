/*
 * Wraps User32 calls to find a window, bring it forward and pass strings to it through
 * WM_COPYDATA. Strings travel in two paired formats: Send writes UTF-8 bytes that GetStringData
 * decodes by byte count, while Send1 writes a null-terminated UTF-16 string that GetStringData1
 * reads up to its terminator. Each sender allocates unmanaged buffers and frees them after
 * SendMessage returns, because the receiver reads them during that synchronous call.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public class MessageHelper
{
    [DllImport("User32.dll")]
    private static extern int RegisterWindowMessage(string lpString);

    [DllImport("User32.dll")]
    public static extern int FindWindow(string lpClassName, string lpWindowName);

    [DllImport("User32.dll", CharSet = CharSet.Auto)]
    static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

    [DllImport("User32.dll", SetLastError = true)]
    public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, ref COPYDATASTRUCT lParam);

    [DllImport("User32.dll")]
    public static extern int PostMessage(int hWnd, int Msg, int wParam, int lParam);

    [DllImport("User32.dll")]
    public static extern bool SetForegroundWindow(int hWnd);

    public bool BringAppToFront(int hWnd)
    {
        return SetForegroundWindow(hWnd);
    }

    public int GetWindowId(string className, string windowName)
    {
        return FindWindow(className, windowName);
    }

    /// <summary>
    /// Copies any marshalable value into a new HGlobal block sized by Marshal.SizeOf; the caller
    /// must release it with IntPtrFree.
    /// </summary>
    public static IntPtr IntPtrAlloc<T>(T param)
    {
        IntPtr retVal = Marshal.AllocHGlobal(Marshal.SizeOf(param));
        Marshal.StructureToPtr(param, retVal, false);
        return retVal;
    }

    /// <summary>
    /// A zero pointer raises an exception here rather than being passed to FreeHGlobal.
    /// </summary>
    public static void IntPtrFree(IntPtr preAllocated)
    {
        if (IntPtr.Zero == preAllocated)
        {
            throw (new Exception("Trying to free a null IntPtr"));

        }
        Marshal.FreeHGlobal(preAllocated);
    }

    public const int WM_USER = 0x0400;
    public const int WM_COPYDATA = 0x004A;

    public struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }

    public static string GetStringData1(Message m)
    {
        var mystr = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
        if (mystr.cbData > 0 && mystr.lpData != IntPtr.Zero)
        {
            // PtrToStringUni stops at the first null character, so cbData only gates the read and
            // does not bound the length.
            return Marshal.PtrToStringUni(mystr.lpData);
        }
        return null;
    }

    public static void Send1(IntPtr hWnd, string message)
    {
        // Copy the string to ptr
        IntPtr stringPtr = Marshal.StringToCoTaskMemUni(message);
        // cbData counts the terminator in UTF-16 units, so "abc" gives (3 + 1) * 2 = 8 bytes.
        COPYDATASTRUCT cstr = new COPYDATASTRUCT
        {
            dwData = IntPtr.Zero,
            cbData = (message.Length + 1) * 2, // Required length
            lpData = stringPtr
        };

        // Copy the struct to another ptr
        IntPtr copyDataPtr = IntPtrAlloc(cstr);

        // Send message to the specified hWnd
        IntPtr returnValue = SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, copyDataPtr);
        // Any nonzero reply from the receiver is raised as a Win32Exception.
        if (returnValue != IntPtr.Zero)
        {
            throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        // Free all pointers.
        IntPtrFree(copyDataPtr);
        // This buffer came from StringToCoTaskMemUni, so it is released with FreeCoTaskMem rather
        // than FreeHGlobal.
        Marshal.FreeCoTaskMem(stringPtr);
    }

    public static string GetStringData(Message m)
    {
        COPYDATASTRUCT mystrdata = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
        if (mystrdata.cbData > 0 && mystrdata.lpData != IntPtr.Zero)
        {
            // Exactly cbData bytes are decoded, so the sender needs no terminator.
            var bytes = new byte[mystrdata.cbData];
            Marshal.Copy(mystrdata.lpData, bytes, 0, mystrdata.cbData);
            return Encoding.UTF8.GetString(bytes);
        }
        return null;
    }

    public static void Send(IntPtr hWnd, string message)
    {
        // The bytes carry no terminator and the block is exactly their length; "hé" encodes to 3
        // bytes, so cbData is 3.
        var data = Encoding.UTF8.GetBytes(message);
        IntPtr sendDataMemoryPointer = Marshal.AllocHGlobal(data.Length);
        Marshal.Copy(data, 0, sendDataMemoryPointer, data.Length);

        try
        {
            var cstr = new COPYDATASTRUCT()
            {
                cbData = data.Length,
                lpData = sendDataMemoryPointer
            };
            // dwData stays zero from default initialization; the struct is passed by ref so the
            // marshaller supplies its address.
            SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref cstr);
        }
        finally
        {
            // Freeing in finally releases the buffer even if SendMessage throws.
            Marshal.FreeHGlobal(sendDataMemoryPointer);
        }
    }
}
