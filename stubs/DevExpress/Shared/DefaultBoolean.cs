// Stand-in for DevExpress.Utils.DefaultBoolean, written from ZensaLor's callers (grid and bars both set it).
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }
}
