/*
 * Computes field statistics for the presenter's current query as an application command. Run
 * reports progress through StatisticsStatus, signals the end of status reporting, and then hands
 * the results to the presenter for display.
 */
using ZensaLor.Core;

using StringRes = ZensaLor.Properties.StringRes;

/// <summary>
/// Task that calculates basic statistics.
/// </summary>
internal sealed class FieldStatisticsJob : AppCommand
{
    private readonly StatisticsQueryPresenter _presenter;

    public FieldStatisticsJob(StatisticsQueryPresenter presenter) : base(presenter.Context, false, false)
    {
        _presenter = presenter;
    }

    public override void Run()
    {
        var results = MessageFieldStatistics.CalculateFieldStats(StatisticsStatus, _presenter.Query);
        StatusReporter.Report(StatusEventArgs.End);

        _presenter.ShowResults(results);
    }

    public override bool IsSameJob( AppCommand task )
    {
        var statisticsTask = task as FieldStatisticsJob;
        // A job counts as the same only when it is a FieldStatisticsJob holding this same
        // presenter instance; any other command type gives false.
        return statisticsTask != null && ( statisticsTask._presenter == _presenter );
    }

    void StatisticsStatus(object sender, StatusEventArgs args)
    {
        StatusReporter.Report( args.Set( string.Format( StringRes.Stats_Processing, _presenter.Query.Path ), args.PercentComplete, int.MaxValue ) );
    }
}
