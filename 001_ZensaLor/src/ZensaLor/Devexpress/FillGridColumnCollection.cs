namespace ZensaLor.Devexpress
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>
    /// The FillGridColumnCollection class.
    /// </summary>
    public class FillGridColumnCollection : GridColumnCollection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FillGridColumnCollection"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        public FillGridColumnCollection(ColumnView view)
            : base(view)
        {
        }

        /// <summary>
        /// Creates the column.
        /// </summary>
        /// <returns>The <see cref="GridColumn"/>.</returns>
        protected override GridColumn CreateColumn()
        {
            return new FillGridColumn();
        }
    }
}
