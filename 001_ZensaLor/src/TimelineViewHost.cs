/// <summary>
/// Keeps a TimelineView and hands it to the ConfigurableBase constructor.
/// </summary>
internal sealed class TimelineViewHost : ConfigurableBase
{
    private readonly TimelineView view;

    public TimelineViewHost(TimelineView view) : base(view)
    {
        this.view = view;
    }
}
