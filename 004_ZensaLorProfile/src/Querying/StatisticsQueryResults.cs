using System;
using System.Collections.Generic;

namespace ZensaLor.Core
{
    /// <summary>
    /// What a statistics query found: one result per path it counted.
    /// </summary>
    public class StatisticsQueryResults
    {
        public StatisticsQueryResults(SimpleStatisticsQuery query)
        {
            Query = query;
        }

        public SimpleStatisticsQuery Query { get; }

        public List<StatisticsQueryItemResults> Results { get; } = new List<StatisticsQueryItemResults>();

        public TimeSpan CalculationTime { get; set; }
    }
}
