// Stand-in for DockPanelSuite (WeifenLuo.WinFormsUI.Docking): the colours a DockPanel draws its tabs with.
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class ThemeBase
	{
		public Color StripBackColor { get; protected set; } = SystemColors.Control;
		public Color HoverTabBackColor { get; protected set; } = SystemColors.ControlLight;
		public Color ActiveTabBackColor { get; protected set; } = SystemColors.Window;
		public Color ActiveTabForeColor { get; protected set; } = SystemColors.ControlText;
		public Color TabForeColor { get; protected set; } = SystemColors.ControlText;
	}
}

namespace WeifenLuo.WinFormsUI.ThemeVS2012
{
	/// <summary>The light blue and grey of Visual Studio 2012.</summary>
	public class VS2012LightTheme : WeifenLuo.WinFormsUI.Docking.ThemeBase
	{
		public VS2012LightTheme()
		{
			StripBackColor = Color.FromArgb(0xEE, 0xEE, 0xF2);
			HoverTabBackColor = Color.FromArgb(0xC9, 0xDE, 0xF5);
			ActiveTabBackColor = Color.FromArgb(0x00, 0x7A, 0xCC);
			ActiveTabForeColor = Color.White;
			TabForeColor = Color.FromArgb(0x1E, 0x1E, 0x1E);
		}
	}
}
