// Stand-in for DevExpress.XtraGrid.GridControl, written from ZensaLor's callers: hosts its main view's DataGridView.
namespace DevExpress.XtraGrid
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Registrator;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraPrinting;

    public class GridControl : Control, ISupportInitialize, IPrintable
    {
        /// <summary>The row handle of no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        private BaseView mainView;
        private object dataSource;
        private InfoCollection availableViews;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                View.RefreshData();
            }
        }

        /// <summary>The view that shows the data; setting it puts the view's grid into this control.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (value == mainView)
                {
                    return;
                }

                mainView = value;
                Controls.Clear();
                if (value == null)
                {
                    return;
                }

                value.GridControl = this;
                var grid = value.Grid;
                grid.Dock = DockStyle.Fill;
                // AllowDrop is copied only here, so setting it after MainView does not reach the
                // grid, unlike DevExpress, where it holds whenever it is set.
                grid.AllowDrop = AllowDrop;
                grid.ContextMenuStrip = ContextMenuStrip;
                grid.KeyDown += (s, e) => OnKeyDown(e);
                grid.KeyUp += (s, e) => OnKeyUp(e);
                grid.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
                grid.MouseDown += (s, e) => OnMouseDown(e);
                grid.MouseMove += (s, e) => OnMouseMove(e);
                grid.MouseUp += (s, e) => OnMouseUp(e);
                grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
                grid.DragOver += (s, e) => OnDragOver(e);
                grid.DragDrop += (s, e) => OnDragDrop(e);
                Controls.Add(grid);
                value.RefreshData();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>
        /// Gives the shared default look and feel, where a DevExpress GridControl has a look and
        /// feel of its own.
        /// </summary>
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;

        private BaseView View => mainView ?? (MainView = CreateDefaultView());

        /// <summary>Creates a view of a kind registered by <see cref="RegisterAvailableViewsCore"/>, or null.</summary>
        public BaseView CreateView(string viewName)
        {
            if (availableViews == null)
            {
                RegisterAvailableViewsCore(availableViews = new InfoCollection());
            }

            return availableViews.FirstOrDefault(v => v.ViewName == viewName)?.CreateView(this);
        }

        /// <summary>Binds the data now, as showing the control would.</summary>
        public void ForceInitialize()
        {
            View.RefreshData();
        }

        /// <summary>
        /// Does nothing here, unlike DevExpress, which holds off layout until EndInit; EndInit here
        /// just lays out the view, creating the default one if none is set.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            View.LayoutChanged();
        }

        protected virtual BaseView CreateDefaultView()
        {
            return CreateView(GridInfoRegistrator.GridViewName);
        }

        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            mainView?.Grid.Focus();
        }

        protected override void OnContextMenuStripChanged(System.EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            if (mainView != null)
            {
                mainView.Grid.ContextMenuStrip = ContextMenuStrip;
            }
        }
    }

    /// <summary>The record navigator; the stand-in does not show one.</summary>
    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
    }
}
