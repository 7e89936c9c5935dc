namespace ZensaLor.Devexpress
{
    using System.ComponentModel;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>
    /// The FillGridView class.
    /// </summary>
    public class FillGridView : GridView
    {
        private bool isRecalculating;

        /// <summary>
        /// Initializes a new instance of the <see cref="FillGridView"/> class.
        /// </summary>
        /// <param name="ownerGrid">The owner grid.</param>
        public FillGridView(GridControl ownerGrid)
            : base(ownerGrid)
        {
            AttachToObjectState();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FillGridView"/> class.
        /// </summary>
        public FillGridView()
        {
            AttachToObjectState();
        }

        private void AttachToObjectState()
        {
            if (!(OptionsView is INotifyPropertyChanged notifyPropertyChanged))
            {
                return;
            }

            notifyPropertyChanged.PropertyChanged += this.OptionsView_PropertyChanged;
        }

        /// <summary>
        /// Recalculates the column widths.
        /// </summary>
        protected virtual void RecalculateColumnWidths()
        {
            FillGridColumn targetColumn = null;
            var usedWidth = 0;

            for (var i = 0; i < Columns.Count; i++)
            {
                var column = Columns[i];

                if (!column.Visible)
                {
                    continue;
                }

                if (column is FillGridColumn fillCol && fillCol.FillEmptySpace)
                {
                    targetColumn = fillCol;
                }
                else
                {
                    usedWidth += column.Width;
                }
            }

            if (targetColumn == null)
            {
                return;
            }

            if (ViewInfo.ViewRects.ColumnPanelWidth <= 0)
            {
                return;
            }

            var newWidth = ViewInfo.ViewRects.ColumnPanelWidth - usedWidth;

            targetColumn.Width = newWidth > targetColumn.MinWidth ? newWidth : targetColumn.GetBestWidth();
        }

        /// <summary>
        /// Called when [layout changed].
        /// </summary>
        public override void LayoutChanged()
        {
            base.LayoutChanged();

            if (isRecalculating)
            {
                return;
            }

            isRecalculating = true;

            if (!OptionsView.ColumnAutoWidth)
            {
                RecalculateColumnWidths();
            }

            isRecalculating = false;
        }

        /// <summary>
        /// Gets the name of the view.
        /// </summary>
        /// <value>
        /// The name of the view.
        /// </value>
        protected override string ViewName => StringResolver.LookupString(41883);

        /// <summary>
        /// Creates the column collection.
        /// </summary>
        /// <returns>The <see cref="GridColumnCollection"/>.</returns>
        protected override GridColumnCollection CreateColumnCollection()
        {
            return new FillGridColumnCollection(this);
        }

        /// <summary>
        /// Handles the PropertyChanged event of the OptionsView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OptionsView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == StringResolver.LookupString(41838))
            {
                ClearColumnsFilter();
            }
        }
    }
}
