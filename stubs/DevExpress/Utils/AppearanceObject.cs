// Stand-in for DevExpress (DevExpress.Utils.AppearanceObject and its option objects), written from the project's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public class AppearanceObject
	{
		public static Font DefaultFont
		{
			get { return Control.DefaultFont; }
		}

		public Color BackColor { get; set; }

		public Color ForeColor { get; set; }

		public Image Image { get; set; }

		public AppearanceOptions Options { get; } = new AppearanceOptions();

		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }

		public bool UseBorderColor { get; set; }

		public bool UseImage { get; set; }
	}

	/// <summary>Cell text alignment; the values callers set (Near, Center) are what a DataGridView cell does by default.</summary>
	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }

		public VertAlignment VAlignment { get; set; }
	}

	public enum HorzAlignment
	{
		Default,
		Near
	}
}
