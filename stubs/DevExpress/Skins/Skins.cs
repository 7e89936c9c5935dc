// Stand-in for DevExpress (DevExpress.Skins), written from the project's callers: each skin is a set of
// plain colours, and its elements hold the colours, images and sizes the program sets on them.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
	public class SkinManager
	{
		public static SkinManager Default { get; } = new SkinManager();

		/// <summary>
		/// Only these six skins exist in this stub, each made from three plain colours; the library
		/// registers many more skins, drawn from images.
		/// </summary>
		public SkinContainerCollection Skins { get; } = new SkinContainerCollection
		{
			new SkinContainer("DevExpress Style", Color.FromArgb(240, 240, 240), Color.Black, Color.FromArgb(247, 249, 252)),
			new SkinContainer("Office 2013", Color.White, Color.FromArgb(68, 68, 68), Color.FromArgb(243, 243, 243)),
			new SkinContainer("Office 2016 Colorful", Color.FromArgb(43, 87, 154), Color.White, Color.FromArgb(232, 238, 247)),
			new SkinContainer("Seven Classic", Color.FromArgb(214, 227, 242), Color.Black, Color.FromArgb(235, 241, 250)),
			new SkinContainer("Visual Studio 2013 Dark", Color.FromArgb(45, 45, 48), Color.FromArgb(241, 241, 241), Color.FromArgb(62, 62, 66)),
			new SkinContainer("Metropolis", Color.White, Color.Black, Color.FromArgb(245, 245, 245))
		};

		internal static Skin Active(UserLookAndFeel lookAndFeel)
		{
			string name = (lookAndFeel ?? UserLookAndFeel.Default).SkinName;
			return (Default.Skins.FirstOrDefault(s => s.SkinName == name) ?? Default.Skins[0]).Skin;
		}
	}

	public class SkinContainerCollection : List<SkinContainer>
	{
	}

	public class SkinContainer
	{
		internal SkinContainer(string name, Color back, Color fore, Color alternate)
		{
			SkinName = name;
			Skin = new Skin { BackColor = back, ForeColor = fore, AlternateColor = alternate };
		}

		public string SkinName { get; }

		internal Skin Skin { get; }
	}

	public class Skin
	{
		readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

		internal Color BackColor { get; set; }

		internal Color ForeColor { get; set; }

		/// <summary>The colour of alternate rows and of the application button.</summary>
		internal Color AlternateColor { get; set; }

		public SkinElement this[string name]
		{
			get
			{
				SkinElement element;
				// An element the skin does not hold is made on first request and kept, backed by
				// the skin's alternate colour. The library's indexer instead gives null for an
				// element the skin does not define.
				if (!elements.TryGetValue(name, out element))
					elements[name] = element = new SkinElement { Color = { BackColor = AlternateColor, ForeColor = ForeColor } };
				return element;
			}
		}
	}

	public class SkinElement
	{
		public SkinColors Color { get; } = new SkinColors();

		public SkinImage Image { get; } = new SkinImage();

		public SkinSize Size { get; } = new SkinSize();
	}

	public class SkinColors
	{
		public Color BackColor { get; set; }

		public Color ForeColor { get; set; }
	}

	public class SkinImage
	{
		public Image Image { get; private set; }

		public Color TransparentColor { get; private set; }

		public void SetImage(Image image, Color transparentColor)
		{
			Image = image;
			TransparentColor = transparentColor;
		}
	}

	public class SkinSize
	{
		public Size MinSize { get; set; }
	}

	public static class RibbonSkins
	{
		public const string SkinFormApplicationButton = "FormApplicationButton";

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return SkinManager.Active(lookAndFeel);
		}
	}

	public static class EditorsSkins
	{
		public const string SkinToggleSwitch = "ToggleSwitch";
		public const string SkinProgressChunk = "ProgressChunk";

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return SkinManager.Active(lookAndFeel);
		}
	}

	public static class GridSkins
	{
		public const string SkinGridEvenRow = "GridEvenRow";

		public static Skin GetSkin(UserLookAndFeel lookAndFeel)
		{
			return SkinManager.Active(lookAndFeel);
		}
	}
}
