namespace ZensaLor.Views.FileBrowser
{
    /// <summary>The Windows list view's messages ListViewHelper sends.</summary>
    public enum ListViewMessages
    {
        LVM_SETEXTENDEDLISTVIEWSTYLE = 0x1036,
        LVM_GETEXTENDEDLISTVIEWSTYLE = 0x1037
    }
}
