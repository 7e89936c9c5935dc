// Stand-in for DevExpress (DevExpress.XtraPrinting.Preview ribbon items), written from the project's callers: bar items
// that name the printing command they run; the DocumentViewerRibbonController wires them to its document viewer.
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraPrinting.Preview
{
	public enum PrintPreviewRibbonPageGroupKind
	{
		Background,
		Close,
		Export,
		Navigation,
		PageSetup,
		Print,
		Zoom
	}

	public class PrintPreviewBarItem : BarButtonItem
	{
		public PrintingSystemCommand Command { get; set; }

		public object ContextSpecifier { get; set; }
	}

	/// <summary>A status bar text; of Type "TotalPagesCount" it shows the number of pages after its caption.</summary>
	public class PrintPreviewStaticItem : BarStaticItem
	{
		public string Type { get; set; }
	}

	/// <summary>The zoom slider: from Range[0] percent at its start through 100 percent at its middle to Range[1] at its end.</summary>
	public class ZoomTrackBarEditItem : BarEditItem
	{
		public object ContextSpecifier { get; set; }

		public int[] Range { get; set; } = { 10, 500 };
	}

	public class ProgressBarEditItem : BarEditItem
	{
		public object ContextSpecifier { get; set; }
	}

	public class PrintPreviewRibbonPage : RibbonPage
	{
		public object ContextSpecifier { get; set; }
	}

	public class PrintPreviewRibbonPageGroup : RibbonPageGroup
	{
		public object ContextSpecifier { get; set; }

		public PrintPreviewRibbonPageGroupKind Kind { get; set; }
	}
}
