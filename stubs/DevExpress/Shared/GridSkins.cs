// Stand-in for DevExpress.Skins.GridSkins, written from ZensaLor's callers: the grid paints its even rows with this skin's colour.
namespace DevExpress.Skins
{
    using System.Drawing;
    using DevExpress.LookAndFeel;

    public static class GridSkins
    {
        public const string SkinGridEvenRow = "GridEvenRow";

        private static readonly Skin skin = new Skin();

        static GridSkins()
        {
            skin[SkinGridEvenRow].Color.BackColor = Color.FromArgb(236, 242, 250);
        }

        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => skin;
    }
}
