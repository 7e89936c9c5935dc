/*
 * Turns a byte count into a text size with one decimal, stepping by 1024 through B, KB, MB and GB.
 */
namespace ZensaLor.Views.FileBrowser
{
    public static class Util
    {
        public static string FormatSize(long size)
        {
            if (size < 1024)
            {
                return $"{size} B";
            }

            if (size < 1024 * 1024)
            {
                // Example: 1536 bytes gives 1536 / 1024 = 1.5, printed as "1.5 KB".
                return $"{size / 1024f:N1} KB";
            }

            if (size < 1024 * 1024 * (long)1024)
            {
                return $"{size / 1024f / 1024f:N1} MB";
            }

            return $"{size / 1024f / 1024f / 1024f:N1} GB";
        }
    }
}
