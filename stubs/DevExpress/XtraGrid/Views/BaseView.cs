// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView and ColumnView, written from ZensaLor's callers.
namespace DevExpress.XtraGrid.Views.Base
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;

    /// <summary>A way of showing a grid control's data; it draws on its own DataGridView, which the grid control hosts.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int initCount;

        internal DataGridView Grid { get; } = new DataGridView();

        public string Name { get; set; }

        public GridControl GridControl { get; set; }

        internal bool IsLoading => initCount > 0;

        /// <summary>Brings the shown grid up to date with the view's columns and options.</summary>
        public virtual void LayoutChanged()
        {
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (--initCount == 0)
            {
                RefreshData();
            }
        }

        internal virtual void RefreshData()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Grid.Dispose();
            }

            base.Dispose(disposing);
        }
    }

    public abstract class ColumnView : BaseView
    {
        private GridColumnCollection columns;

        public GridColumnCollection Columns => columns ?? (columns = CreateColumnCollection());

        protected virtual GridColumnCollection CreateColumnCollection()
        {
            return new GridColumnCollection(this);
        }
    }
}
