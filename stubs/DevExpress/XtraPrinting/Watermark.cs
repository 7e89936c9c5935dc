// Stand-in for DevExpress (DevExpress.XtraPrinting.Drawing.Watermark), written from the project's callers: a text or
// picture drawn on every page, kept in an XML file between runs.
using System;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting.Drawing
{
	public enum DirectionMode
	{
		Horizontal,
		ForwardDiagonal
	}

	public enum ImageViewMode
	{
		Clip
	}

	public class Watermark
	{
		internal Action Changed;

		public string Text { get; set; }

		public DirectionMode TextDirection { get; set; }

		public Color ForeColor { get; set; } = Color.Gray;

		/// <summary>0 (opaque) to 255 (invisible).</summary>
		public int TextTransparency { get; set; } = 50;

		public bool ShowBehind { get; set; } = true;

		public Image Image { get; set; }

		public ContentAlignment ImageAlign { get; set; } = ContentAlignment.MiddleCenter;

		public bool ImageTiling { get; set; }

		public ImageViewMode ImageViewMode { get; set; }

		public void CopyFrom(Watermark watermark)
		{
			Text = watermark.Text;
			TextDirection = watermark.TextDirection;
			ForeColor = watermark.ForeColor;
			TextTransparency = watermark.TextTransparency;
			ShowBehind = watermark.ShowBehind;
			Image = watermark.Image;
			ImageAlign = watermark.ImageAlign;
			ImageTiling = watermark.ImageTiling;
			ImageViewMode = watermark.ImageViewMode;
			Changed?.Invoke();
		}

		/// <summary>
		/// ImageViewMode is neither written here nor read back by RestoreFromXml, so a restore
		/// keeps whatever mode the watermark already had.
		/// </summary>
		public void SaveToXml(string fileName)
		{
			string image = null;
			if (Image != null)
			{
				using (var stream = new MemoryStream())
				{
					Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
					image = Convert.ToBase64String(stream.ToArray());
				}
			}

			new XElement("Watermark", new XAttribute("Text", Text ?? ""), new XAttribute("TextDirection", TextDirection),
				new XAttribute("ForeColor", ForeColor.ToArgb()), new XAttribute("TextTransparency", TextTransparency),
				new XAttribute("ShowBehind", ShowBehind), new XAttribute("ImageAlign", ImageAlign), new XAttribute("ImageTiling", ImageTiling),
				new XElement("Image", image)).Save(fileName);
		}

		public void RestoreFromXml(string fileName)
		{
			XElement xml = XElement.Load(fileName);
			Text = (string)xml.Attribute("Text");
			TextDirection = (DirectionMode)Enum.Parse(typeof(DirectionMode), (string)xml.Attribute("TextDirection"));
			ForeColor = Color.FromArgb((int)xml.Attribute("ForeColor"));
			TextTransparency = (int)xml.Attribute("TextTransparency");
			ShowBehind = (bool)xml.Attribute("ShowBehind");
			ImageAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), (string)xml.Attribute("ImageAlign"));
			ImageTiling = (bool)xml.Attribute("ImageTiling");
			string image = (string)xml.Element("Image");
			Image = string.IsNullOrEmpty(image) ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(image)));
			Changed?.Invoke();
		}

		/// <summary>Draws the picture (at its size, or tiled) and the text (large, across the page) within the bounds.</summary>
		internal void Draw(IPageCanvas canvas, RectangleF bounds)
		{
			if (Image != null)
			{
				// a picture's pixels count as hundredths of an inch
				SizeF size = Image.Size;
				if (ImageTiling)
				{
					for (float y = bounds.Top; y < bounds.Bottom; y += size.Height)
						for (float x = bounds.Left; x < bounds.Right; x += size.Width)
							canvas.Image(Image, new RectangleF(x, y, Math.Min(size.Width, bounds.Right - x), Math.Min(size.Height, bounds.Bottom - y)));
				}
				else
				{
					int align = (int)Math.Log((int)ImageAlign, 2);
					float x = bounds.Left + (bounds.Width - size.Width) * (align % 4) / 2;
					float y = bounds.Top + (bounds.Height - size.Height) * (align / 4) / 2;
					canvas.Image(Image, new RectangleF(x, y, size.Width, size.Height));
				}
			}

			if (string.IsNullOrEmpty(Text))
				return;
			var center = new PointF(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
			float length = TextDirection == DirectionMode.ForwardDiagonal ? (float)Math.Sqrt(bounds.Width * bounds.Width + bounds.Height * bounds.Height) : bounds.Width;
			// Unlike DevExpress, which draws the text in its Font property, this stub has no font
			// setting. The size grows with the length across the bounds and shrinks with the
			// number of characters (at least 4 are counted), up to 72 points.
			float points = Math.Min(72, length * 72 / 100 / Math.Max(4, Text.Length) * 1.5f);
			canvas.Rotate(TextDirection == DirectionMode.ForwardDiagonal ? (float)(-Math.Atan2(bounds.Height, bounds.Width) * 180 / Math.PI) : 0, center);
			canvas.Text(Text, points, true, new RectangleF(center.X - length / 2, center.Y - points, length, points * 2), StringAlignment.Center,
				Color.FromArgb(255 - Math.Max(0, Math.Min(255, TextTransparency)), ForeColor));
			canvas.Rotate(0, center);
		}
	}
}
