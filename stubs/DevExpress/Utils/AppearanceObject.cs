// Stand-in for DevExpress (DevExpress.Utils.AppearanceObject), written from the project's callers.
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

		public Image Image { get; set; }

		public AppearanceOptions Options { get; } = new AppearanceOptions();
	}

	public class AppearanceOptions
	{
		public bool UseImage { get; set; }
	}
}
