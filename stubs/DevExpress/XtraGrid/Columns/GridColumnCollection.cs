// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection, written from ZensaLor's callers.
namespace DevExpress.XtraGrid.Columns
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using DevExpress.XtraGrid.Views.Base;

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        public GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        /// <summary>The column with this field name, or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        internal GridColumn NewColumn() => CreateColumn();

        protected virtual GridColumn CreateColumn()
        {
            return new GridColumn();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (Contains(item))
            {
                return;
            }

            item.View = view;
            base.InsertItem(index, item);
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutChanged();
        }

        protected override void ClearItems()
        {
            foreach (var column in this)
            {
                column.View = null;
            }

            base.ClearItems();
            view.LayoutChanged();
        }
    }
}
