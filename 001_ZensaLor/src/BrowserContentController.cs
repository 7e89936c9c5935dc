/// <summary>The presenter of the file browser (LoginBrowserView): the program the browser reaches through it.</summary>
internal sealed class BrowserContentController : ConfigurableBase
{
    public BrowserContentController(LoginBrowserView view)
        : base(view)
    {
    }
}
