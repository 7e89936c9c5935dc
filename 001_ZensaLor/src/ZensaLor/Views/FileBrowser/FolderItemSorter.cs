/*
 * Compares two file browser items by the text of a FolderItem property chosen by name through
 * reflection, ignoring case under the current culture, and negates the result for a descending
 * order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Orders the file browser's items by the property shown in a column (the column's header names it).</summary>
    public class FolderItemSorter : IComparer
    {
        private readonly string property;
        private readonly SortOrder order;

        public FolderItemSorter(string property, SortOrder order)
        {
            this.property = property;
            this.order = order;
        }

        public int Compare(object x, object y)
        {
            int result = string.Compare(Value(x), Value(y), StringComparison.CurrentCultureIgnoreCase);
            return order == SortOrder.Descending ? -result : result;
        }

        private string Value(object item)
        {
            // A null or unknown property name falls back to Name; a null value, such as a folder's
            // Description, becomes an empty string through Convert.ToString, so it sorts first in
            // ascending order.
            var info = typeof(FolderItem).GetProperty(property ?? string.Empty) ?? typeof(FolderItem).GetProperty("Name");
            return Convert.ToString(info.GetValue(item, null));
        }
    }
}
