// Stand-in for DevExpress (DevExpress.XtraPrinting.PrintingSystem), written from the project's callers: holds the links
// to print, the page settings and watermark (kept in XML files), and runs commands through the document viewer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraPrinting
{
	public enum PrintingSystemCommand
	{
		Cancel,
		ClosePreview,
		Customize,
		DocumentMap,
		EditPageHF,
		ExportCsv,
		ExportFile,
		ExportGraphic,
		ExportHtm,
		ExportMht,
		ExportPdf,
		ExportRtf,
		ExportTxt,
		ExportXls,
		ExportXlsx,
		FillBackground,
		Find,
		HandTool,
		Magnifier,
		MultiplePages,
		Open,
		PageMargins,
		PageOrientation,
		PageSetup,
		PaperSize,
		Parameters,
		Pointer,
		Print,
		PrintDirect,
		Save,
		Scale,
		SendCsv,
		SendFile,
		SendGraphic,
		SendMht,
		SendPdf,
		SendRtf,
		SendTxt,
		SendXls,
		SendXlsx,
		ShowFirstPage,
		ShowLastPage,
		ShowNextPage,
		ShowPrevPage,
		StopPageBuilding,
		Watermark,
		Zoom,
		ZoomIn,
		ZoomOut
	}

	/// <summary>
	/// This stub has only None and All; DevExpress's CommandVisibility also has Toolbar and Menu.
	/// </summary>
	public enum CommandVisibility
	{
		None,
		All
	}

	public class PrintingSystem : Component, ISupportInitialize
	{
		readonly HashSet<PrintingSystemCommand> hidden = new HashSet<PrintingSystemCommand>();
		Color pageColor;

		public PrintingSystem(IContainer container)
		{
			container?.Add(this);
			PageSettings.Changed = OnChanged;
			Watermark.Changed = OnChanged;
		}

		public List<object> Links { get; } = new List<object>();

		public XtraPageSettings PageSettings { get; } = new XtraPageSettings();

		public Watermark Watermark { get; } = new Watermark();

		public PreviewFormSettings PreviewFormEx { get; } = new PreviewFormSettings();

		public PreviewFormSettings PreviewRibbonFormEx { get; } = new PreviewFormSettings();

		internal event EventHandler Changed;

		internal DocumentViewer Viewer { get; set; }

		/// <summary>Set by the Cancel command; an export in progress stops at its next row.</summary>
		internal bool Cancelled { get; set; }

		internal Color PageColor
		{
			get { return pageColor; }
			set { pageColor = value; OnChanged(); }
		}

		internal PrintableComponentLink Link
		{
			get { return Links.OfType<PrintableComponentLink>().FirstOrDefault(l => l.Component != null); }
		}

		public void SetCommandVisibility(PrintingSystemCommand command, CommandVisibility visibility)
		{
			if (visibility == CommandVisibility.None)
				hidden.Add(command);
			else
				hidden.Remove(command);
			OnChanged();
		}

		/// <summary>Cancel stops an export; the other commands are run by the viewer showing this document.</summary>
		public void ExecCommand(PrintingSystemCommand command)
		{
			if (command == PrintingSystemCommand.Cancel)
				Cancelled = true;
			else
				Viewer?.Exec(command);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal bool IsHidden(PrintingSystemCommand command)
		{
			return hidden.Contains(command);
		}

		internal void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>The window settings of a preview form; the preview here is the form the program makes.</summary>
	public class PreviewFormSettings
	{
		public bool SaveState { get; set; }
	}

	/// <summary>Paper, orientation and margins, in hundredths of an inch.</summary>
	public class XtraPageSettings
	{
		/// <summary>
		/// Only these four paper kinds are known in this stub, whereas DevExpress's page settings
		/// take any PaperKind. A restored kind missing from this table falls back to Letter.
		/// </summary>
		internal static readonly Dictionary<PaperKind, Size> Papers = new Dictionary<PaperKind, Size>
		{
			{ PaperKind.Letter, new Size(850, 1100) },
			{ PaperKind.Legal, new Size(850, 1400) },
			{ PaperKind.A4, new Size(827, 1169) },
			{ PaperKind.A5, new Size(583, 827) }
		};

		internal Action Changed;
		bool landscape;
		PaperKind paperKind = PaperKind.Letter;
		Margins margins = new Margins(100, 100, 100, 100);

		public bool Landscape
		{
			get { return landscape; }
			set { landscape = value; Changed?.Invoke(); }
		}

		internal PaperKind PaperKind
		{
			get { return paperKind; }
			set { paperKind = value; Changed?.Invoke(); }
		}

		internal Margins Margins
		{
			get { return margins; }
			set { margins = value; Changed?.Invoke(); }
		}

		internal SizeF Size
		{
			get
			{
				Size size = Papers[paperKind];
				return landscape ? new SizeF(size.Height, size.Width) : new SizeF(size.Width, size.Height);
			}
		}

		public void SaveToXml(string fileName)
		{
			new XElement("PageSettings", new XAttribute("Landscape", landscape), new XAttribute("PaperKind", paperKind),
				new XAttribute("Margins", string.Join(",", margins.Left, margins.Top, margins.Right, margins.Bottom))).Save(fileName);
		}

		public void RestoreFromXml(string fileName)
		{
			XElement xml = XElement.Load(fileName);
			landscape = (bool)xml.Attribute("Landscape");
			paperKind = (PaperKind)Enum.Parse(typeof(PaperKind), (string)xml.Attribute("PaperKind"));
			if (!Papers.ContainsKey(paperKind))
				paperKind = PaperKind.Letter;
			int[] m = ((string)xml.Attribute("Margins")).Split(',').Select(int.Parse).ToArray();
			margins = new Margins(m[0], m[2], m[1], m[3]);
			Changed?.Invoke();
		}
	}
}
