using System;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>The Windows list view's extended styles ListViewHelper sets.</summary>
    [Flags]
    public enum ListViewExtendedStyles
    {
        LVS_EX_BORDERSELECT = 0x8000,
        LVS_EX_DOUBLEBUFFER = 0x10000
    }
}
