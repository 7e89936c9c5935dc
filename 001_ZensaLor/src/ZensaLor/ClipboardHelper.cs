using System.Windows.Forms;

namespace ZensaLor
{
    /// <summary>Puts text on the clipboard from any thread (the clipboard needs an STA thread).</summary>
    internal static class ClipboardHelper
    {
        public static void SetText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            if (System.Threading.Thread.CurrentThread.GetApartmentState() == System.Threading.ApartmentState.STA)
            {
                Clipboard.SetText(text);
                return;
            }

            var thread = new System.Threading.Thread(() => Clipboard.SetText(text));
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            thread.Join();
        }
    }
}
