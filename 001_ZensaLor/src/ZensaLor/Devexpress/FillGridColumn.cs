namespace ZensaLor.Devexpress
{
    using DevExpress.XtraGrid.Columns;

    /// <summary>
    /// The FillGridColumn class.
    /// </summary>
    public class FillGridColumn : GridColumn
    {
        private bool fillEmptySpace;

        /// <summary>
        /// Sets the fill empty space.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        protected virtual void SetFillEmptySpace(bool value)
        {
            this.fillEmptySpace = value;
            if (this.IsLoading)
            {
                return;
            }

            if (this.View == null)
            {
                return;
            }

            if (fillEmptySpace)
            {
                Width++;

                for (var i = 0; i < this.View.Columns.Count; i++)
                {
                    if (!(this.View.Columns[i] is FillGridColumn gridColumn) || gridColumn == this)
                    {
                        continue;
                    }

                    gridColumn.FillEmptySpace = false;
                }

                return;
            }

            BestFit();
        }

        /// <summary>
        /// Gets or sets a value indicating whether [fill empty space].
        /// </summary>
        /// <value><c>true</c> if [fill empty space]; otherwise, <c>false</c>.</value>
        public bool FillEmptySpace
        {
            get
            {
                return this.fillEmptySpace;
            }

            set
            {
                SetFillEmptySpace(value);
            }
        }
    }
}
