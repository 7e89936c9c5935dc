using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;
using ZensaLor.Core;
using ZensaLor.Views.Statistics;

namespace ZensaLor.Views.Statistics
{
    /// <summary>
    /// Grid view class for showing statistics items and also more detailed info about each field or each field values.
    /// </summary>
    public class StatsItem
    {
        /// <summary>
        /// Field value
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Decoded value if field contains encoded data
        /// </summary>
        public object Decoded { get; set; }

        /// <summary>
        /// Values number
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// Values number in percents
        /// </summary>
        public double Percent { get; set; }

        /// <summary>
        /// Values lenth
        /// </summary>
        public int Len { get; set; }

        /// <summary>
        /// Original item
        /// </summary>
        internal EntryContext QueryItem { get; set; }
    }
}

/// <summary>
/// Helper class that wraps original statistics query item (inserted from stats engine)
/// </summary>
internal sealed class EntryContext
{
    private readonly StatisticsQueryItemEntry _listItem;

    public EntryContext(StatisticsQueryItemEntry e)
    {
        _listItem = e;
    }
    public StatisticsQueryItemEntry QueryEntry => _listItem;

    /// <summary>
    /// Gets the wrapper of the single row selected in the result grid
    /// </summary>
    /// <param name="e">Grid view</param>
    /// <returns>Wrapper for orginal source items (inserted from stats engine), or null unless exactly one row is selected</returns>
    public static EntryContext FromSelectedRow(GridView e)
    {
        if (e.SelectedRowsCount != 1) return null;
        var originalItem = (StatsItem)e.GetRow(e.GetSelectedRows()[0]);
        return originalItem.QueryItem;
    }
}
