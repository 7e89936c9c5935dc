using System.Linq;
using ZensaLor.Core;

/// <summary>
/// Counts the values of each path of a statistics query, then shows them in a report (StatisticsEvent).
/// </summary>
internal sealed class StatisticsOpenCommand : AppCommand
{
	private readonly StatisticsQuery _query;

	public StatisticsOpenCommand(AppContext context, StatisticsQuery query)
		: base(context, false, true)
	{
		_query = query;
	}

	public override void Run()
	{
		var results = new StatisticsQueryResults(_query);
		foreach (var item in _query.Items.Where(i => !i.Path.IsEmpty()))
		{
			var query = new SimpleStatisticsQuery(_query.MessageCollection, item.Path, null, (string)null);
			var itemResults = MessageFieldStatistics.CalculateFieldStats((sender, status) => StatusReporter.Report(status), query);
			results.Results.AddRange(itemResults.Results);
			results.CalculationTime += itemResults.CalculationTime;
		}

		Broker.Publish(AppEventKeys.StatisticsEvent, this, new StatisticsEventArgs(results));
	}
}
