namespace ZensaLor.Devexpress
{
    using DevExpress.XtraGrid.Registrator;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>
    /// The FillGridControl class.
    /// </summary>
    public class FillGridControl : DragDropGridControl
    {
        /// <summary>
        /// Creates the default view.
        /// </summary>
        /// <returns>The <see cref="BaseView"/>.</returns>
        protected override BaseView CreateDefaultView()
        {
            return CreateView(StringResolver.LookupString(41883));
        }

        /// <summary>
        /// Registers the available views core.
        /// </summary>
        /// <param name="collection">The Collection.</param>
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new FillGridInfoRegistrator());
        }
    }
}
