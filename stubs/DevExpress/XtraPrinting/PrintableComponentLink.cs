// Stand-in for DevExpress (DevExpress.XtraPrinting.PrintableComponentLink and page headers and footers), written from
// the project's callers: prints and exports the rows of the grid control it is given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
	/// <summary>
	/// Only Near exists in this stub; DevExpress's BrickAlignment also has None, Center and Far.
	/// </summary>
	public enum BrickAlignment
	{
		Near
	}

	public class PrintableComponentLink : Component
	{
		IPrintable component;
		PrintingSystem printingSystem;
		bool landscape;

		public PrintableComponentLink(IContainer container)
		{
			container?.Add(this);
		}

		public IPrintable Component
		{
			get { return component; }
			set { component = value; printingSystem?.OnChanged(); }
		}

		public PrintingSystem PrintingSystemBase
		{
			get { return printingSystem; }
			set
			{
				printingSystem = value;
				if (value != null)
					value.PageSettings.Landscape = landscape;
			}
		}

		public bool Landscape
		{
			get { return printingSystem?.PageSettings.Landscape ?? landscape; }
			set
			{
				landscape = value;
				if (printingSystem != null)
					printingSystem.PageSettings.Landscape = value;
			}
		}

		/// <summary>Pictures headers and footers may show; the texts the program sets show none.</summary>
		public List<Image> Images { get; } = new List<Image>();

		public PageHeaderFooter PageHeaderFooter { get; set; }

		public void ExportToCsv(Stream stream)
		{
			Export(ExportTarget.Csv, stream, null);
		}

		public void ExportToText(Stream stream)
		{
			Export(ExportTarget.Text, stream, null);
		}

		public void ExportToHtml(Stream stream)
		{
			Export(ExportTarget.Html, stream, null);
		}

		public void ExportToMht(Stream stream)
		{
			Export(ExportTarget.Mht, stream, null);
		}

		public void ExportToRtf(Stream stream)
		{
			Export(ExportTarget.Rtf, stream, null);
		}

		public void ExportToPdf(Stream stream, PdfExportOptions options)
		{
			Export(ExportTarget.Pdf, stream, options);
		}

		internal void Export(ExportTarget target, Stream stream, ExportOptionsBase options)
		{
			if (printingSystem != null)
				printingSystem.Cancelled = false;
			PrintTable table = CreateTable();
			TableExport.Write(table, target, stream, options, () => CreatePages(table));
		}

		internal PagedTable CreatePages()
		{
			return CreatePages(CreateTable());
		}

		/// <summary>
		/// In this stub only a GridControl whose main view is a GridView can be printed, and any
		/// other component throws. DevExpress's link prints any IPrintable component.
		/// </summary>
		PrintTable CreateTable()
		{
			var view = (component as GridControl)?.MainView as GridView;
			if (view == null)
				throw new InvalidOperationException("There is no grid to print.");
			PrintTable table = view.GetPrintTable();
			table.Cancelled = () => printingSystem != null && printingSystem.Cancelled;
			return table;
		}

		PagedTable CreatePages(PrintTable table)
		{
			PrintingSystem system = printingSystem ?? new PrintingSystem(null);
			return new PagedTable(table, system.PageSettings, PageHeaderFooter, system.Watermark, system.PageColor);
		}
	}

	public class PageHeaderFooter
	{
		public PageHeaderFooter(object header, object footer)
		{
			Header = header as PageArea;
			Footer = footer as PageArea;
		}

		internal PageArea Header { get; }

		internal PageArea Footer { get; }
	}

	/// <summary>Three texts (left, centre, right); "[Page # of Pages #]" and "[Date Printed]" in them are filled in.</summary>
	public class PageArea
	{
		/// <summary>
		/// This stub ignores lineAlignment and keeps only the texts and the font. DevExpress keeps
		/// the value as the area's line alignment.
		/// </summary>
		internal PageArea(string[] content, Font font, BrickAlignment lineAlignment)
		{
			Content = content;
			Font = font;
		}

		internal string[] Content { get; }

		internal Font Font { get; }
	}

	public class PageHeaderArea : PageArea
	{
		public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment)
		{
		}
	}

	public class PageFooterArea : PageArea
	{
		public PageFooterArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment)
		{
		}
	}
}
