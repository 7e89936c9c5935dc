// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel, written from ZensaLor's callers (the grid's LookAndFeel, read by GridSkins).
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
    }
}
