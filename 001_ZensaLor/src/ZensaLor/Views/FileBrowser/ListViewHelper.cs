/*
 * Adds list-view extended style bits to a control by reading, changing and writing them back
 * through the Win32 SendMessage call. It queries the current extended style, ORs in the new flags
 * and writes the whole mask back, so bits that were already set are kept. EnableDoubleBuffer
 * applies the double-buffer and border-select flags in the same way. Both methods use
 * control.Handle, which creates the window handle if it does not exist yet.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    public class ListViewHelper
    {
        [DllImport(
             "User32.dll",
             EntryPoint = "SendMessage",
             CharSet =
                 CharSet.Auto
             )]
        private static extern int SendMessage(
            IntPtr p0,
            int p1,
            int p2,
            int p3
            );

        /// <summary>
        /// This private constructor means the class is used only through its static methods.
        /// </summary>
        private ListViewHelper()
        {
        }

        public static void SetExtendedStyle(Control control, ListViewExtendedStyles exStyle)
        {
            ListViewExtendedStyles styles;
            styles = (ListViewExtendedStyles)SendMessage(control.Handle, (int)ListViewMessages.LVM_GETEXTENDEDLISTVIEWSTYLE, 0, 0);
            styles |= exStyle;
            // A wParam of 0 makes the message apply every bit in lParam as the new style. That is
            // why the old bits were merged in before the write.
            SendMessage(control.Handle, (int)ListViewMessages.LVM_SETEXTENDEDLISTVIEWSTYLE, 0, (int)styles);
        }

        public static void EnableDoubleBuffer(Control control)
        {
            ListViewExtendedStyles styles;
            // read current style
            styles = (ListViewExtendedStyles)SendMessage(control.Handle, (int)ListViewMessages.LVM_GETEXTENDEDLISTVIEWSTYLE, 0, 0);
            // enable double buffer and border select
            const int styleFlags =
                (int)ListViewExtendedStyles.LVS_EX_DOUBLEBUFFER +  // Double Buffering for LV
                (int)ListViewExtendedStyles.LVS_EX_BORDERSELECT;   // Border selection style instead of highlight
            styles |= (ListViewExtendedStyles)styleFlags;

            // write new style
            SendMessage(control.Handle, (int)ListViewMessages.LVM_SETEXTENDEDLISTVIEWSTYLE, 0, (int)styles);
        }
    }
}
