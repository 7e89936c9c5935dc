// Stand-in for DevExpress (the pages XtraPrinting makes of a printable control), written from the project's callers: a
// table laid out on pages in hundredths of an inch and drawn by GDI+ (screen, printer, picture) or by PDFsharp (pdf).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
	/// <summary>Draws in hundredths of an inch; font sizes are in points.</summary>
	internal interface IPageCanvas
	{
		void Text(string text, float size, bool bold, RectangleF bounds, StringAlignment alignment, Color color);

		void Line(Color color, float x1, float y1, float x2, float y2);

		void Fill(Color color, RectangleF bounds);

		void Image(Image image, RectangleF bounds);

		/// <summary>Turns what is drawn next by the angle (degrees, clockwise) about the point; 0 turns it back.</summary>
		void Rotate(float angle, PointF center);
	}

	internal class PagedTable
	{
		internal const string FontName = "Tahoma";
		const float FontSize = 8.25f;
		static readonly Color LineColor = Color.FromArgb(160, 160, 160);
		readonly PrintTable table;
		readonly PageHeaderFooter headerFooter;
		readonly Watermark watermark;
		readonly Color pageColor;
		readonly RectangleF content;
		readonly float[] left;
		readonly float[] width;
		readonly float rowHeight = FontSize * 100 / 72 * 1.7f;
		readonly float top;
		readonly int rowsPerPage;
		readonly DateTime printed = DateTime.Now;

		internal PagedTable(PrintTable table, XtraPageSettings settings, PageHeaderFooter headerFooter, Watermark watermark, Color pageColor)
		{
			this.table = table;
			this.headerFooter = headerFooter;
			this.watermark = watermark;
			this.pageColor = pageColor;
			Size = settings.Size;
			var margins = settings.Margins;
			content = RectangleF.FromLTRB(margins.Left, margins.Top, Size.Width - margins.Right, Size.Height - margins.Bottom);
			top = content.Top + (headerFooter?.Header != null ? rowHeight * 1.5f : 0);
			float bottom = content.Bottom - (headerFooter?.Footer != null ? rowHeight * 1.5f : 0);
			rowsPerPage = Math.Max(1, (int)((bottom - top) / rowHeight) - 1);
			Count = Math.Max(1, (table.Texts.Count + rowsPerPage - 1) / rowsPerPage);
			float total = Math.Max(1, table.Widths.Sum());
			// A table wider than the space between the margins is shrunk to fit it, as with
			// AutoWidth. DevExpress instead carries content too wide for a page on to further
			// pages to the right.
			float scale = table.AutoWidth || total > content.Width ? content.Width / total : 1;
			width = table.Widths.Select(w => w * scale).ToArray();
			left = new float[width.Length];
			for (int i = 1; i < width.Length; i++)
				left[i] = left[i - 1] + width[i - 1];
		}

		internal SizeF Size { get; }

		internal int Count { get; }

		internal void Draw(IPageCanvas canvas, int page)
		{
			if (!pageColor.IsEmpty)
				canvas.Fill(pageColor, new RectangleF(PointF.Empty, Size));
			if (watermark != null && watermark.ShowBehind)
				watermark.Draw(canvas, content);
			DrawArea(canvas, headerFooter?.Header, content.Top, page);
			DrawArea(canvas, headerFooter?.Footer, content.Bottom - rowHeight, page);
			float right = content.Left + width.Sum();
			canvas.Fill(Color.FromArgb(230, 230, 230), new RectangleF(content.Left, top, right - content.Left, rowHeight));
			for (int column = 0; column < width.Length; column++)
				canvas.Text(table.Captions[column], FontSize, true, Cell(column, top), StringAlignment.Near, Color.Black);
			int first = page * rowsPerPage;
			int last = Math.Min(table.Texts.Count, first + rowsPerPage);
			float y = top + rowHeight;
			for (int row = first; row < last; row++, y += rowHeight)
			{
				if (table.OddRows && row % 2 == 1)
					canvas.Fill(Color.FromArgb(242, 242, 242), new RectangleF(content.Left, y, right - content.Left, rowHeight));
				for (int column = 0; column < width.Length; column++)
				{
					bool number = PrintTable.IsNumber(table.Values[row][column]);
					canvas.Text(table.Texts[row][column], FontSize, false, Cell(column, y), number ? StringAlignment.Far : StringAlignment.Near, Color.Black);
				}

				if (table.HorzLines)
					canvas.Line(LineColor, content.Left, y + rowHeight, right, y + rowHeight);
			}

			canvas.Line(LineColor, content.Left, top, right, top);
			canvas.Line(LineColor, content.Left, top + rowHeight, right, top + rowHeight);
			if (table.VertLines)
			{
				for (int column = 0; column <= width.Length; column++)
				{
					float x = column < width.Length ? content.Left + left[column] : right;
					canvas.Line(LineColor, x, top, x, y);
				}
			}

			if (watermark != null && !watermark.ShowBehind)
				watermark.Draw(canvas, content);
		}

		internal void WritePdf(Stream stream, PdfExportOptions options)
		{
			if (GlobalFontSettings.FallbackFontResolver == null)
				GlobalFontSettings.FallbackFontResolver = new FontFileResolver();
			using (var document = new PdfDocument())
			{
				// The PDF title comes from the table, not from the export options. Of those
				// options, only Compressed and the document options Application and Author are
				// read, and every page is written, with no page range.
				document.Info.Title = table.Title;
				document.Info.Creator = options.DocumentOptions.Application ?? "";
				document.Info.Author = options.DocumentOptions.Author ?? "";
				document.Options.CompressContentStreams = options.Compressed;
				for (int page = 0; page < Count && (table.Cancelled == null || !table.Cancelled()); page++)
				{
					PdfPage pdfPage = document.AddPage();
					pdfPage.Width = XUnit.FromPoint(Size.Width * 0.72);
					pdfPage.Height = XUnit.FromPoint(Size.Height * 0.72);
					using (XGraphics graphics = XGraphics.FromPdfPage(pdfPage))
					{
						graphics.ScaleTransform(0.72);
						Draw(new PdfCanvas(graphics), page);
					}

					table.Progress?.Invoke((page + 1) * 100 / Count);
				}

				document.Save(stream, false);
			}
		}

		/// <summary>Writes the pages one below the other as one PNG picture, at 100 dots an inch or less where they would not fit.</summary>
		internal void WriteImage(Stream stream)
		{
			const int gap = 10;
			float height = Count * (Size.Height + gap) - gap;
			// No image export options are taken: the picture is always one PNG at 100 pixels an
			// inch, unless the pages with their 10-unit gaps pass 30000 units. For example, 28
			// pages 1100 high make 31070, a scale of about 0.966.
			float scale = Math.Min(1, 30000 / height);
			using (var bitmap = new Bitmap(Math.Max(1, (int)(Size.Width * scale)), Math.Max(1, (int)(height * scale))))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(Color.Gray);
					graphics.ScaleTransform(scale, scale);
					for (int page = 0; page < Count; page++)
					{
						GraphicsState state = graphics.Save();
						graphics.TranslateTransform(0, page * (Size.Height + gap));
						graphics.FillRectangle(Brushes.White, new RectangleF(PointF.Empty, Size));
						Draw(new GdiCanvas(graphics), page);
						graphics.Restore(state);
					}
				}

				bitmap.Save(stream, ImageFormat.Png);
			}
		}

		RectangleF Cell(int column, float y)
		{
			return new RectangleF(content.Left + left[column] + 4, y, Math.Max(0, width[column] - 8), rowHeight);
		}

		/// <summary>Draws the three texts of a header or footer (left, centre, right) with their page number and date.</summary>
		void DrawArea(IPageCanvas canvas, PageArea area, float y, int page)
		{
			if (area == null)
				return;
			var alignments = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
			for (int i = 0; i < Math.Min(3, area.Content.Length); i++)
			{
				// Only these two of DevExpress's page info fields are filled in. Others, such as
				// [Page #] or [Time Printed], are printed as they are written.
				string text = area.Content[i].Replace("[Page # of Pages #]", "Page " + (page + 1) + " of " + Count)
					.Replace("[Date Printed]", printed.ToShortDateString());
				canvas.Text(text, area.Font.SizeInPoints, area.Font.Bold, new RectangleF(content.Left, y, content.Width, rowHeight), alignments[i], Color.Black);
			}
		}
	}

	/// <summary>Draws on a Graphics whose world unit is a hundredth of an inch (a printer's, or one scaled so).</summary>
	internal class GdiCanvas : IPageCanvas
	{
		readonly Graphics graphics;
		readonly Matrix start;
		readonly Dictionary<Tuple<float, bool>, Font> fonts = new Dictionary<Tuple<float, bool>, Font>();

		internal GdiCanvas(Graphics graphics)
		{
			this.graphics = graphics;
			start = graphics.Transform;
		}

		public void Text(string text, float size, bool bold, RectangleF bounds, StringAlignment alignment, Color color)
		{
			Font font;
			if (!fonts.TryGetValue(Tuple.Create(size, bold), out font))
				fonts[Tuple.Create(size, bold)] = font = new Font(PagedTable.FontName, size * 100 / 72, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.World);
			using (var brush = new SolidBrush(color))
			using (var format = new StringFormat(StringFormatFlags.NoWrap) { Alignment = alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
				graphics.DrawString(text, font, brush, bounds, format);
		}

		public void Line(Color color, float x1, float y1, float x2, float y2)
		{
			using (var pen = new Pen(color, 1))
				graphics.DrawLine(pen, x1, y1, x2, y2);
		}

		public void Fill(Color color, RectangleF bounds)
		{
			using (var brush = new SolidBrush(color))
				graphics.FillRectangle(brush, bounds);
		}

		public void Image(Image image, RectangleF bounds)
		{
			graphics.DrawImage(image, bounds, new RectangleF(0, 0, bounds.Width, bounds.Height), GraphicsUnit.Pixel);
		}

		public void Rotate(float angle, PointF center)
		{
			graphics.Transform = start.Clone();
			if (angle != 0)
			{
				graphics.TranslateTransform(center.X, center.Y);
				graphics.RotateTransform(angle);
				graphics.TranslateTransform(-center.X, -center.Y);
			}
		}
	}

	internal class PdfCanvas : IPageCanvas
	{
		readonly XGraphics graphics;
		readonly Dictionary<Tuple<float, bool>, XFont> fonts = new Dictionary<Tuple<float, bool>, XFont>();
		XGraphicsState rotated;

		internal PdfCanvas(XGraphics graphics)
		{
			this.graphics = graphics;
		}

		public void Text(string text, float size, bool bold, RectangleF bounds, StringAlignment alignment, Color color)
		{
			XFont font;
			if (!fonts.TryGetValue(Tuple.Create(size, bold), out font))
				fonts[Tuple.Create(size, bold)] = font = new XFont(PagedTable.FontName, size * 100 / 72, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
			text = text.Replace('\r', ' ').Replace('\n', ' ');
			if (graphics.MeasureString(text, font).Width > bounds.Width)
			{
				// the longest start of the text that fits with an ellipsis
				int low = 0, high = text.Length;
				while (low < high)
				{
					int middle = (low + high + 1) / 2;
					if (graphics.MeasureString(text.Substring(0, middle) + "…", font).Width <= bounds.Width)
						low = middle;
					else
						high = middle - 1;
				}

				text = text.Substring(0, low) + "…";
			}

			var format = new XStringFormat { Alignment = (XStringAlignment)alignment, LineAlignment = XLineAlignment.Center };
			graphics.DrawString(text, font, new XSolidBrush(XColor.FromArgb(color.ToArgb())), new XRect(bounds.X, bounds.Y, bounds.Width, bounds.Height), format);
		}

		public void Line(Color color, float x1, float y1, float x2, float y2)
		{
			graphics.DrawLine(new XPen(XColor.FromArgb(color.ToArgb()), 1), x1, y1, x2, y2);
		}

		public void Fill(Color color, RectangleF bounds)
		{
			graphics.DrawRectangle(new XSolidBrush(XColor.FromArgb(color.ToArgb())), bounds.X, bounds.Y, bounds.Width, bounds.Height);
		}

		public void Image(Image image, RectangleF bounds)
		{
			var stream = new MemoryStream();
			image.Save(stream, ImageFormat.Png);
			stream.Position = 0;
			graphics.DrawImage(XImage.FromStream(stream), bounds.X, bounds.Y, bounds.Width, bounds.Height);
		}

		public void Rotate(float angle, PointF center)
		{
			if (rotated != null)
				graphics.Restore(rotated);
			rotated = null;
			if (angle != 0)
			{
				rotated = graphics.Save();
				graphics.RotateAtTransform(angle, new XPoint(center.X, center.Y));
			}
		}
	}

	/// <summary>Finds PDFsharp the TrueType file fontconfig matches a family to, where PDFsharp itself finds none (not on Windows).</summary>
	internal class FontFileResolver : IFontResolver
	{
		public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
		{
			string pattern = familyName + ":fontformat=TrueType" + (bold ? ":bold" : "") + (italic ? ":italic" : "");
			try
			{
				var start = new ProcessStartInfo("fc-match", "-f \"%{file}\" \"" + pattern.Replace("\"", "") + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
				using (Process process = Process.Start(start))
				{
					string file = process.StandardOutput.ReadToEnd().Trim();
					process.WaitForExit();
					if (File.Exists(file))
						return new FontResolverInfo(file);
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				// no fontconfig: look for a TrueType file below
			}

			string any = new[] { "/usr/share/fonts", "/usr/local/share/fonts" }.Where(Directory.Exists)
				.SelectMany(d => Directory.EnumerateFiles(d, "*.ttf", SearchOption.AllDirectories)).FirstOrDefault();
			return any == null ? null : new FontResolverInfo(any);
		}

		public byte[] GetFont(string faceName)
		{
			return File.ReadAllBytes(faceName);
		}
	}
}
