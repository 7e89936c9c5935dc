using System.Collections.Generic;
using ZensaLor.Profile.Querying;

namespace ZensaLor.Core
{
    /// <summary>
    /// The values found at a path, each with the messages (by index in the collection) that hold it,
    /// and the messages that lack the segment or hold no value there.
    /// </summary>
    public class StatisticsQueryItemResults
    {
        public StatisticsQueryItemResults(StatisticsQueryItem queryItem)
        {
            QueryItem = queryItem;
        }

        public StatisticsQueryItem QueryItem { get; }

        public List<StatisticsQueryItemEntry> Results { get; } = new List<StatisticsQueryItemEntry>();

        public SortedList<int, IMessage> MissingSegments { get; } = new SortedList<int, IMessage>();

        public SortedList<int, IMessage> MissingFields { get; } = new SortedList<int, IMessage>();
    }
}
