/// <summary>
/// A panel type that passes its dockable view to ConfigurableBase and adds nothing.
/// </summary>
internal sealed class SendHl7Panel : ConfigurableBase
{
    public SendHl7Panel(DockableView query) : base(query)
    {
    }
}
