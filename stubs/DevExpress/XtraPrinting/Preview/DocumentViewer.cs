// Stand-in for DevExpress (DevExpress.XtraPrinting.Preview.DocumentViewer and DocumentViewerRibbonController), written
// from the project's callers: the viewer draws the pages of its printing system's document and runs the printing
// commands (print, export, zoom, pages, paper, background, watermark); the controller wires the ribbon items to it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting.Preview
{
	public class DocumentViewer : Panel
	{
		const int Gap = 16;
		static readonly float[] Zooms = { 0.1f, 0.25f, 0.5f, 0.75f, 1, 1.5f, 2, 3, 4, 5 };

		static readonly Dictionary<PrintingSystemCommand, ExportTarget> ExportCommands = new Dictionary<PrintingSystemCommand, ExportTarget>
		{
			{ PrintingSystemCommand.ExportPdf, ExportTarget.Pdf }, { PrintingSystemCommand.ExportHtm, ExportTarget.Html },
			{ PrintingSystemCommand.ExportMht, ExportTarget.Mht }, { PrintingSystemCommand.ExportRtf, ExportTarget.Rtf },
			{ PrintingSystemCommand.ExportXls, ExportTarget.Xls }, { PrintingSystemCommand.ExportXlsx, ExportTarget.Xlsx },
			{ PrintingSystemCommand.ExportCsv, ExportTarget.Csv }, { PrintingSystemCommand.ExportTxt, ExportTarget.Text },
			{ PrintingSystemCommand.ExportGraphic, ExportTarget.Image }
		};

		/// <summary>
		/// Image export offers only PNG here, while the library's image export can also write other
		/// formats such as BMP, JPEG or TIFF.
		/// </summary>
		static readonly Dictionary<ExportTarget, string> Filters = new Dictionary<ExportTarget, string>
		{
			{ ExportTarget.Pdf, "PDF document (*.pdf)|*.pdf" }, { ExportTarget.Html, "HTML document (*.html)|*.html" },
			{ ExportTarget.Mht, "MHT document (*.mht)|*.mht" }, { ExportTarget.Rtf, "RTF document (*.rtf)|*.rtf" },
			{ ExportTarget.Xls, "Excel 97-2003 workbook (*.xls)|*.xls" }, { ExportTarget.Xlsx, "Excel workbook (*.xlsx)|*.xlsx" },
			{ ExportTarget.Csv, "CSV document (*.csv)|*.csv" }, { ExportTarget.Text, "Text document (*.txt)|*.txt" },
			{ ExportTarget.Image, "PNG image (*.png)|*.png" }
		};

		PrintingSystem source;
		PagedTable pages;
		float zoom = 1;
		int columns = 1;
		float dpi = 96;

		public DocumentViewer()
		{
			AutoScroll = true;
			BackColor = Color.Gray;
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		/// <summary>The printing system whose document is shown.</summary>
		public object DocumentSource
		{
			get { return source; }
			set
			{
				if (source != null)
					source.Changed -= OnDocumentChanged;
				// Any value that is not this stub's PrintingSystem counts as no document. The
				// library's viewer also takes reports and other document sources.
				source = value as PrintingSystem;
				if (source != null)
				{
					source.Changed += OnDocumentChanged;
					source.Viewer = this;
				}

				OnDocumentChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Only stored: nothing in this stub reads it, and paper sizes and margins are always
		/// captioned in inches. In the library it chooses metric or inch units.
		/// </summary>
		public bool IsMetric { get; set; }

		internal event EventHandler StateChanged;

		internal PrintingSystem Source
		{
			get { return source; }
		}

		internal PagedTable Pages
		{
			get
			{
				if (pages == null && source?.Link != null)
					pages = source.Link.CreatePages();
				return pages;
			}
		}

		internal float Zoom
		{
			get { return zoom; }
			set
			{
				zoom = Math.Max(Zooms[0], Math.Min(Zooms[Zooms.Length - 1], value));
				Relayout();
			}
		}

		internal int CurrentPage
		{
			get
			{
				PagedTable table = Pages;
				if (table == null)
					return 0;
				int row = (-AutoScrollPosition.Y + PageSize.Height / 2) / (PageSize.Height + Gap);
				return Math.Min(table.Count - 1, row * Columns);
			}
		}

		Size PageSize
		{
			get
			{
				SizeF size = Pages?.Size ?? SizeF.Empty;
				return new Size((int)(size.Width * zoom * dpi / 100), (int)(size.Height * zoom * dpi / 100));
			}
		}

		int Columns
		{
			get { return Math.Max(1, Math.Min(columns, Pages?.Count ?? 1)); }
		}

		internal bool CanExec(PrintingSystemCommand command)
		{
			if (command == PrintingSystemCommand.ClosePreview)
				return true;
			if (Pages == null)
				return false;
			switch (command)
			{
				case PrintingSystemCommand.ShowFirstPage:
				case PrintingSystemCommand.ShowPrevPage:
					return CurrentPage > 0;
				case PrintingSystemCommand.ShowNextPage:
				case PrintingSystemCommand.ShowLastPage:
					return CurrentPage + Columns < Pages.Count;
				case PrintingSystemCommand.Print:
				case PrintingSystemCommand.PrintDirect:
				case PrintingSystemCommand.ExportFile:
				case PrintingSystemCommand.Zoom:
				case PrintingSystemCommand.ZoomIn:
				case PrintingSystemCommand.ZoomOut:
				case PrintingSystemCommand.MultiplePages:
				case PrintingSystemCommand.PageOrientation:
				case PrintingSystemCommand.PaperSize:
				case PrintingSystemCommand.PageMargins:
				case PrintingSystemCommand.FillBackground:
				case PrintingSystemCommand.Watermark:
					return true;
				// Any command not listed above stays disabled in this stub. The library's viewer
				// runs more of its commands, such as finding text or saving the document.
				default:
					return ExportCommands.ContainsKey(command);
			}
		}

		internal void Exec(PrintingSystemCommand command)
		{
			if (!CanExec(command))
				return;
			switch (command)
			{
				case PrintingSystemCommand.ClosePreview:
					FindForm()?.Close();
					break;
				case PrintingSystemCommand.Print:
				case PrintingSystemCommand.PrintDirect:
					Print(command == PrintingSystemCommand.Print);
					break;
				case PrintingSystemCommand.Zoom:
					Zoom = 1;
					break;
				case PrintingSystemCommand.ZoomIn:
					Zoom = Zooms.Where(z => z > zoom + 0.001f).DefaultIfEmpty(Zooms.Last()).First();
					break;
				case PrintingSystemCommand.ZoomOut:
					Zoom = Zooms.Where(z => z < zoom - 0.001f).DefaultIfEmpty(Zooms[0]).Last();
					break;
				case PrintingSystemCommand.ShowFirstPage:
					ShowPage(0);
					break;
				case PrintingSystemCommand.ShowPrevPage:
					ShowPage(CurrentPage - Columns);
					break;
				case PrintingSystemCommand.ShowNextPage:
					ShowPage(CurrentPage + Columns);
					break;
				case PrintingSystemCommand.ShowLastPage:
					ShowPage(Pages.Count - 1);
					break;
				case PrintingSystemCommand.MultiplePages:
					SetColumns(columns == 1 ? 2 : 1);
					break;
				case PrintingSystemCommand.PageOrientation:
					source.PageSettings.Landscape = !source.PageSettings.Landscape;
					break;
				case PrintingSystemCommand.PaperSize:
					List<PaperKind> papers = XtraPageSettings.Papers.Keys.ToList();
					source.PageSettings.PaperKind = papers[(papers.IndexOf(source.PageSettings.PaperKind) + 1) % papers.Count];
					break;
				case PrintingSystemCommand.PageMargins:
					int margin = source.PageSettings.Margins.Left == 100 ? 50 : 100;
					source.PageSettings.Margins = new Margins(margin, margin, margin, margin);
					break;
				case PrintingSystemCommand.FillBackground:
					using (var dialog = new ColorDialog { Color = source.PageColor.IsEmpty ? Color.White : source.PageColor })
						if (dialog.ShowDialog(this) == DialogResult.OK)
							source.PageColor = dialog.Color;
					break;
				case PrintingSystemCommand.Watermark:
					EditWatermark();
					break;
				case PrintingSystemCommand.ExportFile:
					Export(Filters.Keys.ToArray());
					break;
				default:
					Export(ExportCommands[command]);
					break;
			}
		}

		/// <summary>The choices the drop-down of a command's button offers, by caption.</summary>
		internal IEnumerable<KeyValuePair<string, Action>> Choices(PrintingSystemCommand command)
		{
			Func<string, Action, KeyValuePair<string, Action>> choice = (caption, action) => new KeyValuePair<string, Action>(caption, action);
			switch (command)
			{
				case PrintingSystemCommand.Zoom:
					return Zooms.Reverse().Select(z => choice(z * 100 + "%", () => Zoom = z))
						.Concat(new[] { choice("Page Width", () => Zoom = FitZoom(true)), choice("Whole Page", () => Zoom = FitZoom(false)) });
				case PrintingSystemCommand.MultiplePages:
					return Enumerable.Range(1, 4).Select(n => choice(n == 1 ? "1 page" : n + " pages", () => SetColumns(n)));
				case PrintingSystemCommand.PageOrientation:
					return new[] { choice("Portrait", () => source.PageSettings.Landscape = false), choice("Landscape", () => source.PageSettings.Landscape = true) };
				case PrintingSystemCommand.PaperSize:
					return XtraPageSettings.Papers.Select(p => choice(string.Format("{0} ({1:0.##} x {2:0.##} in)", p.Key, p.Value.Width / 100f, p.Value.Height / 100f),
						() => source.PageSettings.PaperKind = p.Key));
				case PrintingSystemCommand.PageMargins:
					return new[] { 100, 50, 200 }.Select((m, i) => choice(new[] { "Normal (1 in)", "Narrow (0.5 in)", "Wide (2 in)" }[i],
						() => source.PageSettings.Margins = new Margins(m, m, m, m)));
				case PrintingSystemCommand.FillBackground:
					return new[] { choice("No Color", () => source.PageColor = Color.Empty) };
				default:
					return Enumerable.Empty<KeyValuePair<string, Action>>();
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			using (Graphics graphics = CreateGraphics())
				dpi = graphics.DpiX;
			Relayout();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PagedTable table = Pages;
			if (table == null)
				return;
			Size page = PageSize;
			int left = Math.Max(0, (ClientSize.Width - AutoScrollMinSize.Width) / 2);
			for (int i = 0; i < table.Count; i++)
			{
				var bounds = new Rectangle(left + Gap + i % Columns * (page.Width + Gap) + AutoScrollPosition.X,
					Gap + i / Columns * (page.Height + Gap) + AutoScrollPosition.Y, page.Width, page.Height);
				if (!bounds.IntersectsWith(e.ClipRectangle))
					continue;
				e.Graphics.FillRectangle(Brushes.White, bounds);
				e.Graphics.DrawRectangle(Pens.Black, bounds);
				GraphicsState state = e.Graphics.Save();
				e.Graphics.SetClip(bounds);
				e.Graphics.TranslateTransform(bounds.X, bounds.Y);
				e.Graphics.ScaleTransform(zoom * dpi / 100, zoom * dpi / 100);
				table.Draw(new GdiCanvas(e.Graphics), i);
				e.Graphics.Restore(state);
			}
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
			StateChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if ((ModifierKeys & Keys.Control) != 0)
				Exec(e.Delta > 0 ? PrintingSystemCommand.ZoomIn : PrintingSystemCommand.ZoomOut);
			else
			{
				base.OnMouseWheel(e);
				Invalidate();
				StateChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		void OnDocumentChanged(object sender, EventArgs e)
		{
			pages = null;
			Relayout();
		}

		void Relayout()
		{
			PagedTable table = Pages;
			int rows = table == null ? 0 : (table.Count + Columns - 1) / Columns;
			AutoScrollMinSize = table == null ? Size.Empty
				: new Size(Columns * (PageSize.Width + Gap) + Gap, rows * (PageSize.Height + Gap) + Gap);
			Invalidate();
			StateChanged?.Invoke(this, EventArgs.Empty);
		}

		void SetColumns(int count)
		{
			columns = count;
			Relayout();
		}

		void ShowPage(int page)
		{
			AutoScrollPosition = new Point(-AutoScrollPosition.X, Math.Max(0, page) / Columns * (PageSize.Height + Gap));
			Invalidate();
			StateChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The zoom at which a page fills the width, or the width or height, of the window.</summary>
		float FitZoom(bool width)
		{
			SizeF size = Pages.Size;
			float across = (ClientSize.Width - 2 * Gap - SystemInformation.VerticalScrollBarWidth) * 100 / dpi / size.Width;
			return width ? across : Math.Min(across, (ClientSize.Height - 2 * Gap) * 100 / dpi / size.Height);
		}

		void Print(bool dialog)
		{
			PagedTable table = Pages;
			int next = 0;
			int last = table.Count - 1;
			using (var document = new PrintDocument { DocumentName = FindForm()?.Text ?? "Document" })
			{
				document.PrintPage += (s, e) =>
				{
					// a printer's graphics measure in hundredths of an inch
					table.Draw(new GdiCanvas(e.Graphics), next++);
					e.HasMorePages = next <= last;
				};
				try
				{
					document.DefaultPageSettings.Landscape = source.PageSettings.Landscape;
					if (dialog)
					{
						using (var print = new PrintDialog { Document = document, AllowSomePages = true, UseEXDialog = true })
						{
							print.PrinterSettings.MinimumPage = print.PrinterSettings.FromPage = 1;
							print.PrinterSettings.MaximumPage = print.PrinterSettings.ToPage = table.Count;
							if (print.ShowDialog(this) != DialogResult.OK)
								return;
							if (print.PrinterSettings.PrintRange == PrintRange.SomePages)
							{
								next = print.PrinterSettings.FromPage - 1;
								last = print.PrinterSettings.ToPage - 1;
							}
						}
					}

					document.Print();
				}
				catch (InvalidPrinterException ex)
				{
					MessageBox.Show(this, ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		void Export(params ExportTarget[] targets)
		{
			using (var dialog = new SaveFileDialog { Filter = string.Join("|", targets.Select(t => Filters[t])), FileName = "Document" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					using (Stream stream = File.Create(dialog.FileName))
						source.Link.Export(targets[dialog.FilterIndex - 1], stream, null);
				}
				catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
				{
					MessageBox.Show(this, ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		void EditWatermark()
		{
			// A single text box stands in for the library's watermark dialog. Only the text is set
			// here, the direction is always forward diagonal, and a picture watermark cannot be
			// chosen.
			using (var form = new Form { Text = "Watermark", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
				ClientSize = new Size(300, 70), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
			{
				var text = new TextBox { Text = source.Watermark.Text, Location = new Point(10, 10), Width = 280 };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(134, 38) };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(215, 38) };
				form.Controls.AddRange(new Control[] { text, ok, cancel });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				if (form.ShowDialog(this) != DialogResult.OK)
					return;
				source.Watermark.Text = text.Text;
				source.Watermark.TextDirection = DirectionMode.ForwardDiagonal;
				source.OnChanged();
			}
		}
	}

	public class DocumentViewerRibbonController : Component, ISupportInitialize
	{
		readonly Dictionary<BarItem, string> captions = new Dictionary<BarItem, string>();
		bool syncing;

		public DocumentViewerRibbonController(IContainer container)
		{
			container?.Add(this);
		}

		public DocumentViewer DocumentViewer { get; set; }

		public RibbonControl RibbonControl { get; set; }

		public RibbonStatusBar RibbonStatusBar { get; set; }

		public void BeginInit()
		{
		}

		/// <summary>Has each print preview item of the ribbon run its command in the viewer, with its drop-down of choices.</summary>
		public void EndInit()
		{
			DocumentViewer viewer = DocumentViewer;
			if (viewer == null || RibbonControl == null)
				return;
			List<PrintPreviewBarItem> items = RibbonControl.Items.OfType<PrintPreviewBarItem>().ToList();
			foreach (PrintPreviewBarItem item in items)
			{
				PrintingSystemCommand command = item.Command;
				item.ItemClick += (s, e) => viewer.Exec(command);
				IEnumerable<BarItem> choices = command == PrintingSystemCommand.ExportFile
					? items.Where(i => i.Command != command && i.Command.ToString().StartsWith("Export"))
					: viewer.Choices(command).Select(c =>
					{
						var choice = new BarButtonItem { Caption = c.Key };
						choice.ItemClick += (s, e) => c.Value();
						return (BarItem)choice;
					});
				if (choices.Any())
				{
					var menu = new PopupMenu(Container) { Ribbon = RibbonControl };
					foreach (BarItem choice in choices)
						menu.AddItem(choice);
					item.DropDownControl = menu;
				}
			}

			foreach (ZoomTrackBarEditItem zoom in RibbonControl.Items.OfType<ZoomTrackBarEditItem>())
				zoom.EditValueChanged += (s, e) =>
				{
					if (!syncing)
						viewer.Zoom = ZoomOf(zoom, Convert.ToInt32(zoom.EditValue));
				};
			viewer.StateChanged += (s, e) => UpdateItems();
			UpdateItems();
		}

		static float ZoomOf(ZoomTrackBarEditItem item, int value)
		{
			var edit = item.Edit as RepositoryItemZoomTrackBar;
			int middle = edit?.Middle ?? 5, maximum = edit?.Maximum ?? 10;
			return value <= middle ? (item.Range[0] + (100f - item.Range[0]) * value / middle) / 100
				: (100 + (item.Range[1] - 100f) * (value - middle) / (maximum - middle)) / 100;
		}

		static int ValueOf(ZoomTrackBarEditItem item, float zoom)
		{
			var edit = item.Edit as RepositoryItemZoomTrackBar;
			int middle = edit?.Middle ?? 5, maximum = edit?.Maximum ?? 10;
			float percent = zoom * 100;
			return (int)Math.Round(percent <= 100 ? (percent - item.Range[0]) * middle / (100 - item.Range[0])
				: middle + (percent - 100) * (maximum - middle) / (item.Range[1] - 100));
		}

		void UpdateItems()
		{
			DocumentViewer viewer = DocumentViewer;
			foreach (PrintPreviewBarItem item in RibbonControl.Items.OfType<PrintPreviewBarItem>())
			{
				if (viewer.Source != null && viewer.Source.IsHidden(item.Command))
					item.Visibility = BarItemVisibility.Never;
				bool enabled = viewer.CanExec(item.Command);
				if (item.Enabled != enabled)
					item.Enabled = enabled;
			}

			foreach (PrintPreviewStaticItem item in RibbonControl.Items.OfType<PrintPreviewStaticItem>().Where(i => i.Type == "TotalPagesCount"))
			{
				string caption;
				if (!captions.TryGetValue(item, out caption))
					captions[item] = caption = item.Caption;
				item.Caption = caption + " " + (viewer.Pages?.Count ?? 0);
			}

			syncing = true;
			foreach (ZoomTrackBarEditItem zoom in RibbonControl.Items.OfType<ZoomTrackBarEditItem>())
				zoom.EditValue = ValueOf(zoom, viewer.Zoom);
			syncing = false;
		}
	}
}
