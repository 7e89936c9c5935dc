// Stand-in for DevExpress.Export.ClipboardMode, written from ZensaLor's callers (a grid clipboard option).
namespace DevExpress.Export
{
    public enum ClipboardMode
    {
        Formatted
    }
}
