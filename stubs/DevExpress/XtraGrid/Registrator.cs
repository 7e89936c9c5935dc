// Stand-in for DevExpress.XtraGrid.Registrator, written from ZensaLor's callers: the kinds of view a GridControl can create by name.
namespace DevExpress.XtraGrid.Registrator
{
    using System.Collections.ObjectModel;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class GridInfoRegistrator
    {
        internal const string GridViewName = "GridView";

        public virtual string ViewName => GridViewName;

        public virtual BaseView CreateView(GridControl grid)
        {
            return new GridView(grid);
        }
    }

    public class InfoCollection : Collection<GridInfoRegistrator>
    {
    }
}
