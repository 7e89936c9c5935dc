// Stand-in for DevExpress.Data.DataController, written from ZensaLor's callers: a view's rows by their index in its data source.
namespace DevExpress.Data
{
    using System.Collections;

    public class DataController
    {
        private readonly IList list;

        internal DataController(IList list)
        {
            this.list = list;
        }

        /// <summary>The row at <paramref name="listSourceRowIndex"/> in the data source, whatever the view's sorting and filter; null when there is none.</summary>
        public object GetListSourceRow(int listSourceRowIndex)
        {
            return list != null && listSourceRowIndex >= 0 && listSourceRowIndex < list.Count ? list[listSourceRowIndex] : null;
        }
    }
}
