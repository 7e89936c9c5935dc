// Stand-in for DevExpress (DevExpress.XtraPrinting print preview ribbon images), written from the project's callers:
// DevExpress's pictures can't be had, so every image the print preview ribbon reads is one blank 16x16 picture.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public static class PrintRibbonControllerResources
	{
		/// <summary>
		/// Every property returns this one Bitmap rather than a picture of its own, as in
		/// DevExpress, so drawing on or disposing the image from any property changes what all of
		/// them return.
		/// </summary>
		static readonly Image Blank = new Bitmap(16, 16);

		public static Image ImageResource01 => Blank;

		public static Image ImageResource02 => Blank;

		public static Image ImageResource03 => Blank;

		public static Image ImageResource04 => Blank;

		public static Image ImageResource05 => Blank;

		public static Image ImageResource06 => Blank;

		public static Image ImageResource07 => Blank;

		public static Image ImageResource08 => Blank;

		public static Image ImageResource09 => Blank;

		public static Image ImageResource10 => Blank;

		public static Image ImageResource11 => Blank;

		public static Image ImageResource14 => Blank;

		public static Image ImageResource15 => Blank;

		public static Image ImageResource16 => Blank;

		public static Image ImageResource17 => Blank;

		public static Image ImageResource18 => Blank;

		public static Image ImageResource19 => Blank;

		public static Image ImageResource20 => Blank;

		public static Image ImageResource21 => Blank;

		public static Image ImageResource22 => Blank;

		public static Image ImageResource23 => Blank;

		public static Image ImageResource24 => Blank;

		public static Image ImageResource25 => Blank;

		public static Image ImageResource26 => Blank;

		public static Image ImageResource27 => Blank;

		public static Image ImageResource28 => Blank;

		public static Image ImageResource29 => Blank;

		public static Image ImageResource30 => Blank;

		public static Image ImageResource31 => Blank;

		public static Image ImageResource32 => Blank;

		public static Image ImageResource33 => Blank;

		public static Image ImageResource34 => Blank;

		public static Image ImageResource35 => Blank;

		public static Image ImageResource36 => Blank;

		public static Image ImageResource37 => Blank;

		public static Image ImageResource38 => Blank;

		public static Image ImageResource39 => Blank;

		public static Image ImageResource40 => Blank;

		public static Image ImageResource41 => Blank;

		public static Image ImageResource46 => Blank;

		public static Image ImageResource48 => Blank;

		public static Image ImageResource59 => Blank;

		public static Image ImageResource60 => Blank;

		public static Image ImageResource61 => Blank;

		public static Image ImageResource62 => Blank;

		public static Image ImageResource63 => Blank;

		public static Image ImageResource64 => Blank;

		public static Image ImageResource65 => Blank;

		public static Image ImageResource66 => Blank;

		public static Image ImageResource67 => Blank;

		public static Image ImageResource70 => Blank;

		public static Image ImageResource71 => Blank;

		public static Image ImageResource72 => Blank;

		public static Image ImageResource73 => Blank;

		public static Image ImageResource74 => Blank;

		public static Image ImageResource75 => Blank;

		public static Image ImageResource78 => Blank;

		public static Image ImageResource79 => Blank;

		public static Image ImageResource80 => Blank;

		public static Image ImageResource81 => Blank;

		public static Image ImageResource82 => Blank;

		public static Image ImageResource83 => Blank;

		public static Image ImageResource84 => Blank;

		public static Image ImageResource85 => Blank;

		public static Image ImageResource86 => Blank;

		public static Image ImageResource87 => Blank;

		public static Image ImageResource88 => Blank;

		public static Image ImageResource89 => Blank;

		public static Image ImageResource90 => Blank;

		public static Image ImageResource91 => Blank;

		public static Image ImageResource92 => Blank;

		public static Image ImageResource93 => Blank;

		public static Image ImageResource94 => Blank;

		public static Image ImageResource95 => Blank;

		public static Image ImageResource96 => Blank;

		public static Image ImageResource97 => Blank;

		public static Image ImageResource98 => Blank;

		public static Image ImageResource99 => Blank;

		public static Image ImageResource100 => Blank;

		public static Image ImageResource101 => Blank;

		public static Image ImageResource102 => Blank;

		public static Image ImageResource103 => Blank;

		public static Image ImageResource104 => Blank;

		public static Image ImageResource105 => Blank;

		public static Image ImageResource106 => Blank;

		public static Image ImageResource107 => Blank;
	}
}
