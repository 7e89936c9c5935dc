/// <summary>
/// Host of the <see cref="ServerSettingsDialog"/>.
/// </summary>
internal sealed class SettingsController : ConfigurableBase
{
    public SettingsController(ServerSettingsDialog dialog) : base(dialog)
    {
    }
}
