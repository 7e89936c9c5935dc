/// <summary>
/// Hands its HexEditorForm to ConfigurableBase and keeps its own reference to it.
/// </summary>
internal sealed class HexEditorContext : ConfigurableBase
{
    private readonly HexEditorForm form;

    public HexEditorContext( HexEditorForm form ) : base( form )
    {
        this.form = form;
    }
}
