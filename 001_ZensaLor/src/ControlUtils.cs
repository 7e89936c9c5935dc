using System.Drawing;

internal static class ControlUtils
{
    /// <summary>
    /// Tells whether a font draws symbols rather than letters (such fonts are shown in the font gallery in a readable font).
    /// </summary>
    public static bool IsSymbolFont(Font font)
    {
        const byte SymbolCharset = 2;
        return font.GdiCharSet == SymbolCharset;
    }
}
