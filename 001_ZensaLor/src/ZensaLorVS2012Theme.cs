namespace WeifenLuo.WinFormsUI.ThemeVS2012
{
    /// <summary>The main window's dock panel theme.</summary>
    public class ZensaLorVS2012Theme : VS2012LightTheme
    {
    }
}
