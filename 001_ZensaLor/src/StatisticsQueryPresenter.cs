using System;

using ZensaLor.Core;

/// <summary>
/// Provides access to common services offered by the Statistics pane.
/// </summary>
internal sealed class StatisticsQueryPresenter : ConfigurableBase
{
    StatisticsPane Pane { get; }

    public SimpleStatisticsQuery Query => Pane.Query;

    public StatisticsQueryPresenter(StatisticsPane pane) : base(pane)
    {
        Pane = pane;
    }

    public void StartFieldStatistics()
    {
        Context.TaskQueue.Enqueue(new FieldStatisticsJob(this));
    }

    public void ShowResults(StatisticsQueryResults results)
    {
        // the pane has no window until it shows the results: they reach the UI thread through the main window
        ControlExtensions.InvokeDelegate(Context.MainWindow, new Action<StatisticsQueryResults>(Pane.DisplayResults), new object[] { results });
    }
}
