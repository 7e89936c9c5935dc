namespace ZensaLor.Devexpress
{
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Registrator;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>
    /// The FillGridInfoRegistrator class.
    /// </summary>
    public class FillGridInfoRegistrator : GridInfoRegistrator
    {
        /// <summary>
        /// Creates the view.
        /// </summary>
        /// <param name="grid">The grid.</param>
        /// <returns>The <see cref="BaseView"/>.</returns>
        public override BaseView CreateView(GridControl grid)
        {
            return new FillGridView(grid);
        }

        /// <summary>
        /// Gets the view name.
        /// </summary>
        /// <value>The view name.</value>
        public override string ViewName => StringResolver.LookupString(41883);
    }
}
