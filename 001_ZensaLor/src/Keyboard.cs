using System.Windows.Forms;

/// <summary>
/// The state of the modifier keys (Shift, Ctrl, Alt) now.
/// </summary>
internal static class Keyboard
{
    public static bool IsKeyDown(Keys key)
    {
        var modifier = key == Keys.ShiftKey ? Keys.Shift : key == Keys.ControlKey ? Keys.Control : key == Keys.Menu ? Keys.Alt : key;
        return (Control.ModifierKeys & modifier) == modifier;
    }
}
