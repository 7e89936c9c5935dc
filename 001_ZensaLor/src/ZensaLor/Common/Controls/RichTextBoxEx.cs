/*
 * Extends RichTextBox so that, on Windows NT platforms, a library is loaded once per instance and
 * the window is created with a different rich-edit window class, and so that RTF can be streamed
 * into the control from any Stream. LoadStream pins the stream in a GCHandle and passes it as the
 * cookie of an EM_STREAMIN message. The native control then calls EditStreamCB repeatedly, which
 * reads from that stream into the control's buffer until a read returns nothing or throws. The
 * library handle is kept in _hModule and released in the finalizer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZensaLor.Common.Controls
{
    public class RichTextBoxEx : RichTextBox
    {
        /// <summary>
        /// Handle of the library loaded in CreateParams; zero means it is not loaded, and then the
        /// default RichTextBox class is used.
        /// </summary>
        private IntPtr _hModule = IntPtr.Zero;
        private const int SF_RTF = 0x02;

        private const int EM_STREAMIN = 1097;

        private delegate IntPtr StreamCallback(IntPtr dwCookie, IntPtr pbBuff, IntPtr cb, out IntPtr pcb);

        [StructLayout(LayoutKind.Sequential)]
        private struct EditStreamStruct
        {
            public IntPtr cookie;
            public IntPtr errorCode;
            public IntPtr callback;
        }

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, ref EditStreamStruct lParam);

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern bool FreeLibrary(IntPtr hModule);

        protected override CreateParams CreateParams
        {
            get
            {
                bool f64 = false;
                if (_hModule == IntPtr.Zero && !f64 && Environment.OSVersion.Platform == PlatformID.Win32NT)
                    _hModule = LoadLibrary(StringResolver.LookupString(80047));

                // The class name changes only when the library loaded; otherwise the base
                // parameters are returned unchanged.
                if (_hModule != IntPtr.Zero)
                {
                    var cp = base.CreateParams;
                    // With f64 false, the class is RichEdit50W when the system default character
                    // size is 1 and RichEdit20W otherwise.
                    if (Marshal.SystemDefaultCharSize == 1)
                        cp.ClassName = f64 ? "RichEdit64ANSI" : "RichEdit50W";
                    else
                        cp.ClassName = f64 ? "RichEdit64W" : "RichEdit20W";

                    return cp;
                }

                return base.CreateParams;
            }
        }

        ~RichTextBoxEx()
        {
            if (_hModule != IntPtr.Zero)
                FreeLibrary(_hModule);
        }

        private IntPtr EditStreamCB(IntPtr dwCookie, IntPtr pbBuff, IntPtr cb, out IntPtr pcb)
        {
            byte[] buff = new byte[cb.ToInt32()];
            uint result = 0;

            GCHandle gch = GCHandle.FromIntPtr(dwCookie);
            Stream stm = (Stream)gch.Target;

            try
            {
                pcb = (IntPtr)(stm.Read(buff, 0, cb.ToInt32()));
                // A read of zero bytes, or an exception, reports nothing copied and returns 1,
                // which ends the transfer.
                if (pcb.ToInt32() <= 0)
                {
                    pcb = IntPtr.Zero;
                    result = 1;
                }
                else Marshal.Copy(buff, 0, pbBuff, pcb.ToInt32());
            }
            catch
            {
                pcb = IntPtr.Zero;
                result = 1;
            }
            return (IntPtr)result;
        }

        public void LoadStream(Stream stream)
        {
            var len = stream.Length;

            Application.DoEvents();
            var gch = GCHandle.Alloc(stream, GCHandleType.Normal);
            var es = new EditStreamStruct { cookie = (IntPtr)gch };
            // The delegate is held in a local and kept alive until SendMessage returns, so its
            // function pointer stays valid while the control calls back.
            StreamCallback callback = EditStreamCB;
            es.callback = Marshal.GetFunctionPointerForDelegate(callback);
            SendMessage(new HandleRef(this, Handle), EM_STREAMIN, (IntPtr)SF_RTF, ref es);
            GC.KeepAlive(callback);
            // The handle is freed only after the message returns, because the callback gets the
            // stream from it.
            gch.Free();
        }
    }
}
