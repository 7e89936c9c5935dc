/// <summary>
/// Host of the <see cref="LoadRangeDialog"/>.
/// </summary>
internal sealed class OwnerManager : ConfigurableBase
{
    private readonly LoadRangeDialog dialog;

    public OwnerManager(LoadRangeDialog dialog) : base(dialog)
    {
        this.dialog = dialog;
    }
}
