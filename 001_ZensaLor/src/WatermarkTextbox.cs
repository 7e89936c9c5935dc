/*
 * Paints a gray Hint over an empty, unfocused TextBox after the base handler processes message
 * 0xf; setting Hint invalidates the control so the hint repaints.
 */
using System.Drawing;
using System.Windows.Forms;

public class WatermarkTextBox : TextBox
{
	private string _hint;
	public string Hint
	{
		get { return _hint; }
		set
		{
			_hint = value;
			Invalidate();
		}
	}

	protected override void WndProc(ref Message m)
	{
		base.WndProc(ref m);

		if (m.Msg != 0xf) return;

		if (Focused || !string.IsNullOrEmpty(Text)) return;

		if (string.IsNullOrEmpty(Hint)) return;

	    using (Graphics g = CreateGraphics())
	    {
	        TextRenderer.DrawText(g, Hint, Font, ClientRectangle, SystemColors.GrayText, BackColor,
	            TextFormatFlags.Default);
	    }
	}
}
