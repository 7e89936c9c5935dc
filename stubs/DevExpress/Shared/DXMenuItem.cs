// Stand-in for DevExpress.Utils.Menu.DXMenuItem and DXSubMenuItem (the grid's built-in menus), written from ZensaLor's callers.
namespace DevExpress.Utils.Menu
{
    using System.Collections.Generic;

    public class DXMenuItem
    {
        public object Tag { get; set; }

        public bool Visible { get; set; } = true;
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();
    }
}
