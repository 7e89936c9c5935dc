using System.Collections.Generic;

namespace ZensaLor.Core
{
    /// <summary>
    /// One value found at a query's path and the messages (by index in the collection) that hold it.
    /// </summary>
    public class StatisticsQueryItemEntry
    {
        public StatisticsQueryItemEntry(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public SortedList<int, IMessage> Messages { get; } = new SortedList<int, IMessage>();
    }
}
