// Stand-in for DevExpress.XtraPrinting.IPrintable: marks what the printing stand-in can print (the grid control).
namespace DevExpress.XtraPrinting
{
    public interface IPrintable
    {
    }
}
