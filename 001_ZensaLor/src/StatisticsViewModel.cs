/// <summary>
/// Configurable base bound to a statistics panel, adding no members.
/// </summary>
internal sealed class StatisticsViewModel : ConfigurableBase
{
    public StatisticsViewModel(MessageStatisticsPanel panel) : base(panel)
    {
    }
}
