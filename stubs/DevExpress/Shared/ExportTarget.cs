// Stand-in for DevExpress.XtraPrinting.ExportTarget, written from ZensaLor's callers (the grids' export menus).
namespace DevExpress.XtraPrinting
{
    public enum ExportTarget
    {
        Xls,
        Xlsx,
        Html,
        Mht,
        Pdf,
        Text,
        Rtf,
        Csv,
        Image
    }
}
