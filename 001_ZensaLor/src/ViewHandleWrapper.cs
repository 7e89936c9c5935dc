/// <summary>
/// Wraps a BatchSettingsForm, handing it to ConfigurableBase and keeping its own reference.
/// </summary>
internal sealed class ViewHandleWrapper : ConfigurableBase
{
    private readonly BatchSettingsForm _form;

    public ViewHandleWrapper(BatchSettingsForm form) : base(form)
    {
        _form = form;
    }
}
