/// <summary>
/// Host of the <see cref="HelpForm"/>.
/// </summary>
internal sealed class HelpFormManager : ConfigurableBase
{
    public HelpFormManager(HelpForm form) : base(form)
    {
    }
}
