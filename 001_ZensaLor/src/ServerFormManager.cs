/// <summary>
/// Host of the <see cref="ServerSettingsForm"/>.
/// </summary>
internal sealed class ServerFormManager : ConfigurableBase
{
    public ServerFormManager(ServerSettingsForm form) : base(form)
    {
    }
}
