/*
 * Shows a ribbon print-preview window for any IPrintable component, and keeps its page settings
 * and watermark between sessions. The constructor hides several printing commands and sets a fixed
 * page header and footer. It then restores page settings and the watermark from two XML files in
 * the application directory, and uses landscape when the settings cannot be restored. Callers set
 * Component before showing the form, and OnFormClosing writes both files back. The designer-built
 * layout binds a DocumentViewer to the printing system and connects it to the ribbon and status
 * bar through a ribbon controller. Errors while reading or writing the files are logged and do not
 * stop the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using ZensaLor.Core;
using ZensaLor.Properties;
using NLog;

namespace ZensaLor.Common.Forms
{
    public class PrintPreviewForm : RibbonForm
    {
        /// <summary>
        /// Used only to record failures while loading or saving the two settings files, so a
        /// corrupt or unwritable file is logged instead of thrown.
        /// </summary>
        readonly Logger _logger = LogManager.GetLogger("PrintPreviewForm");
        /// <summary>
        /// XML file for page settings such as paper, margins and orientation; the constructor reads
        /// it and OnFormClosing overwrites it.
        /// </summary>
        readonly string _pageSettingsFileName;
        /// <summary>
        /// XML file for the watermark; it follows the same read-on-open, write-on-close cycle as
        /// the page settings file.
        /// </summary>
        readonly string _watermarkFileName;

        public PrintPreviewForm()
        {
            // Must run first, because every later step uses printingSystem1 and
            // printableComponentLink1, and this call creates them.
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            ribbonControl1.ApplicationIcon = Resources.spyguy;

            _pageSettingsFileName = Path.Combine(AppHost.FileSystem.ApplicationDirectory, "PrintController.PageSettings.txt");
            _watermarkFileName = Path.Combine(AppHost.FileSystem.ApplicationDirectory, "PrintController.Watermark.txt");

            // Turns on state saving for the printing system's own preview forms, which are
            // separate from this window.
            PrintingSystem.PreviewFormEx.SaveState = true;
            PrintingSystem.PreviewRibbonFormEx.SaveState = true;

            // These commands are hidden, so documents cannot be sent, saved or opened from this
            // preview. The edit-header/footer command is also hidden, so the header and footer set
            // below cannot be changed from the ribbon.
            PrintingSystem.SetCommandVisibility(PrintingSystemCommand.SendFile, CommandVisibility.None);
            PrintingSystem.SetCommandVisibility(PrintingSystemCommand.Save, CommandVisibility.None);
            PrintingSystem.SetCommandVisibility(PrintingSystemCommand.Open, CommandVisibility.None);
            PrintingSystem.SetCommandVisibility(PrintingSystemCommand.Parameters, CommandVisibility.None);
            PrintingSystem.SetCommandVisibility(PrintingSystemCommand.DocumentMap, CommandVisibility.None);
            PrintingSystem.SetCommandVisibility(PrintingSystemCommand.EditPageHF, CommandVisibility.None);

            PrintableComponentLink.Images.Add(Resources.spyguy);
            // Each array holds the left, center and right sections. The header puts the
            // page-of-pages placeholder on the right, and the footer puts the print date on the
            // left, both in 8.25 pt Tahoma.
            PrintableComponentLink.PageHeaderFooter = new PageHeaderFooter(
                new PageHeaderArea(new[] {"", "", "[Page # of Pages #]"}, new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), BrickAlignment.Near),
                new PageFooterArea(new[] {"[Date Printed]", "", ""}, new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0), BrickAlignment.Near));

            // Stays false both when the file is missing and when RestoreFromXml throws, so
            // landscape is the fallback in either case. A successful restore keeps the saved
            // orientation, even portrait.
            var isLoaded = false;
            try
            {
                if (File.Exists(_pageSettingsFileName))
                {
                    PrintingSystem.PageSettings.RestoreFromXml(_pageSettingsFileName);
                    isLoaded = true;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to load prior page settings; using defaults: {0}", ex.GetExceptionChain(false));
            }

            if (!isLoaded)
            {
                PrintingSystem.PageSettings.Landscape = true;
            }

            // There is no fallback here: if the file is missing or unreadable, the printing system
            // keeps whatever watermark it already has.
            try
            {
                if (File.Exists(_watermarkFileName))
                {
                    PrintingSystem.Watermark.RestoreFromXml(_watermarkFileName);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to load prior print watermark; using defaults: {0}", ex.GetExceptionChain(false));
            }
        }

        /// <summary>
        /// Passes straight through to the link; the assigned component is the content that gets
        /// previewed and printed.
        /// </summary>
        public IPrintable Component
        {
            get { return PrintableComponentLink.Component; }
            set { PrintableComponentLink.Component = value; }
        }

        /// <summary>
        /// Exposes the designer-created printing system so callers can configure it; it is the same
        /// object that the constructor restores and the close handler saves.
        /// </summary>
        public PrintingSystem PrintingSystem
        {
            get { return printingSystem1; }
        }

        public PrintableComponentLink PrintableComponentLink
        {
            get { return printableComponentLink1; }
        }

        /// <summary>
        /// base runs first so any FormClosing handlers see the event. The files are written on
        /// every closing attempt, including one a handler cancels, because e.Cancel is not checked.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            try
            {
                // Each save has its own try block, so a failure writing page settings does not
                // skip the watermark save.
                PrintingSystem.PageSettings.SaveToXml(_pageSettingsFileName);
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to persist page settings: {0}", ex.GetExceptionChain(false));
            }

            try
            {
                PrintingSystem.Watermark.SaveToXml(_watermarkFileName);
            }
            catch (Exception ex)
            {
                _logger.Error("Unable to persist page settings: {0}", ex.GetExceptionChain(false));
            }
        }

        /// <summary>
        /// Builds a red, partly transparent (150) text watermark on the forward diagonal, drawn in
        /// front of the content, and copies its properties into the given printing system. If that
        /// is this form's PrintingSystem, the watermark is saved on close.
        /// </summary>
        public void SetTextWatermark(PrintingSystem ps)
        {
            var wt = new DevExpress.XtraPrinting.Drawing.Watermark
            {
                Text = "DevExpress XtraPrinting",
                TextDirection = DevExpress.XtraPrinting.Drawing.DirectionMode.ForwardDiagonal,
                ForeColor = Color.Red,
                TextTransparency = 150,
                ShowBehind = false
            };

            ps.Watermark.CopyFrom(wt);
        }

        /// <summary>
        /// Builds a single bottom-left image watermark drawn in front of the content. It is clipped
        /// rather than tiled, and its properties are copied into the given printing system's
        /// existing watermark.
        /// </summary>
        public void SetPictureWatermark(PrintingSystem ps)
        {
            var wt = new DevExpress.XtraPrinting.Drawing.Watermark
            {
                Image = Resources.spyguy,
                ImageAlign = ContentAlignment.BottomLeft,
                ImageTiling = false,
                ImageViewMode = DevExpress.XtraPrinting.Drawing.ImageViewMode.Clip,
                ShowBehind = false
            };

            ps.Watermark.CopyFrom(wt);
        }

        /// <summary>
        /// The components container owns the printing system, link and ribbon controller created
        /// with it, so disposing it releases them. Controls are disposed by the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
            DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem25 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem26 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem27 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem28 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem29 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem30 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem31 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem32 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip33 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem33 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem33 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip34 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem34 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem34 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip35 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem35 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem35 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip36 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem36 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem36 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip37 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem37 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem37 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip38 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem38 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem38 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip39 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem39 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem39 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip40 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem40 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem40 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip41 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem41 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem41 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip42 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem42 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem42 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip43 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem43 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem43 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip44 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem44 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem44 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip45 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem45 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem45 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip46 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem46 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem46 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip47 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem47 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem47 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip48 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem48 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem48 = new DevExpress.Utils.ToolTipItem();
            this.documentViewer1 = new DevExpress.XtraPrinting.Preview.DocumentViewer();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.documentViewerRibbonController1 = new DevExpress.XtraPrinting.Preview.DocumentViewerRibbonController(this.components);
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.miDocumentMap = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miParameters = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miFind = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPageSettings = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPrint = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPrintDirect = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPageSetup = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miEditPageHeaderFooter = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miScaling = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPointer = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miHandTool = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miMagnifier = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miZoomOut = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miZoomIn = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miZoom = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miFirstPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPreviousPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miNextPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miLastPage = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miMultiplePages = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miFillBackground = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSetWatermark = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportFile = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendMail = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miClosePreview = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miOrientation = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miPaperSize = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miMargins = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendPdf = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendMht = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendRtf = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendXls = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendXlsx = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendCsv = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendTxt = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSendGraphic = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportPdf = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportHtm = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportMht = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportRtf = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportXls = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportXlsx = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportCsv = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportTxt = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miExportGraphic = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miLoadDocument = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.miSaveDocument = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.barStaticItem1 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.progressBarEditItem1 = new DevExpress.XtraPrinting.Preview.ProgressBarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barItemHyperlink1 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem4 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.zoomTrackBarEditItem1 = new DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.previewRibbonPage1 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPage();
            this.previewRibbonPageGroup1 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewRibbonPageGroup2 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewRibbonPageGroup3 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewRibbonPageGroup4 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewRibbonPageGroup5 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewRibbonPageGroup6 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.previewRibbonPageGroup7 = new DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentViewerRibbonController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // documentViewer1
            // 
            this.documentViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentViewer1.DocumentSource = this.printingSystem1;
            this.documentViewer1.IsMetric = false;
            this.documentViewer1.Location = new System.Drawing.Point(0, 282);
            this.documentViewer1.Margin = new System.Windows.Forms.Padding(6);
            this.documentViewer1.Name = "documentViewer1";
            this.documentViewer1.Size = new System.Drawing.Size(2246, 1398);
            this.documentViewer1.TabIndex = 0;
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.PrintingSystemBase = this.printingSystem1;
            // 
            // documentViewerRibbonController1
            // 
            this.documentViewerRibbonController1.DocumentViewer = this.documentViewer1;
            this.documentViewerRibbonController1.RibbonControl = this.ribbonControl1;
            this.documentViewerRibbonController1.RibbonStatusBar = this.ribbonStatusBar1;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AutoHideEmptyItems = true;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.miDocumentMap,
            this.miParameters,
            this.miFind,
            this.miPageSettings,
            this.miPrint,
            this.miPrintDirect,
            this.miPageSetup,
            this.miEditPageHeaderFooter,
            this.miScaling,
            this.miPointer,
            this.miHandTool,
            this.miMagnifier,
            this.miZoomOut,
            this.miZoomIn,
            this.miZoom,
            this.miFirstPage,
            this.miPreviousPage,
            this.miNextPage,
            this.miLastPage,
            this.miMultiplePages,
            this.miFillBackground,
            this.miSetWatermark,
            this.miExportFile,
            this.miSendMail,
            this.miClosePreview,
            this.miOrientation,
            this.miPaperSize,
            this.miMargins,
            this.miSendPdf,
            this.miSendMht,
            this.miSendRtf,
            this.miSendXls,
            this.miSendXlsx,
            this.miSendCsv,
            this.miSendTxt,
            this.miSendGraphic,
            this.miExportPdf,
            this.miExportHtm,
            this.miExportMht,
            this.miExportRtf,
            this.miExportXls,
            this.miExportXlsx,
            this.miExportCsv,
            this.miExportTxt,
            this.miExportGraphic,
            this.miLoadDocument,
            this.miSaveDocument,
            this.barStaticItem1,
            this.barStaticItem2,
            this.progressBarEditItem1,
            this.barItemHyperlink1,
            this.barStaticItem3,
            this.barStaticItem4,
            this.zoomTrackBarEditItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(6);
            this.ribbonControl1.MaxItemId = 4;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.previewRibbonPage1});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemZoomTrackBar1});
            this.ribbonControl1.Size = new System.Drawing.Size(2246, 282);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.TransparentEditors = true;
            // 
            // miDocumentMap
            // 
            this.miDocumentMap.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            superToolTip1.FixedTooltipWidth = true;
            toolTipTitleItem1.Text = StringResolver.LookupString(73274);
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = StringResolver.LookupString(73229);
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.MaxWidth = 210;
            this.miDocumentMap.SuperTip = superToolTip1;
            this.miDocumentMap.Caption = StringResolver.LookupString(73305);
            this.miDocumentMap.Command = DevExpress.XtraPrinting.PrintingSystemCommand.DocumentMap;
            this.miDocumentMap.ContextSpecifier = this.documentViewerRibbonController1;
            this.miDocumentMap.Enabled = false;
            this.miDocumentMap.Glyph = PrintRibbonControllerResources.ImageResource06;
            this.miDocumentMap.Id = 1;
            this.miDocumentMap.LargeGlyph = PrintRibbonControllerResources.ImageResource07;
            this.miDocumentMap.Name = "miDocumentMap";
            // 
            // miParameters
            // 
            this.miParameters.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            superToolTip2.FixedTooltipWidth = true;
            toolTipTitleItem2.Text = StringResolver.LookupString(73646);
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = StringResolver.LookupString(73614);
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.MaxWidth = 210;
            this.miParameters.SuperTip = superToolTip2;
            this.miParameters.Caption = StringResolver.LookupString(73646);
            this.miParameters.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Parameters;
            this.miParameters.ContextSpecifier = this.documentViewerRibbonController1;
            this.miParameters.Enabled = false;
            this.miParameters.Glyph = PrintRibbonControllerResources.ImageResource61;
            this.miParameters.Id = 2;
            this.miParameters.LargeGlyph = PrintRibbonControllerResources.ImageResource62;
            this.miParameters.Name = "miParameters";
            // 
            // miFind
            // 
            this.miFind.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            superToolTip3.FixedTooltipWidth = true;
            toolTipTitleItem3.Text = "Find";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = StringResolver.LookupString(73527);
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.MaxWidth = 210;
            this.miFind.SuperTip = superToolTip3;
            this.miFind.Caption = "Find";
            this.miFind.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Find;
            this.miFind.ContextSpecifier = this.documentViewerRibbonController1;
            this.miFind.Enabled = false;
            this.miFind.Glyph = PrintRibbonControllerResources.ImageResource32;
            this.miFind.Id = 3;
            this.miFind.LargeGlyph = PrintRibbonControllerResources.ImageResource33;
            this.miFind.Name = "miFind";
            // 
            // miPageSettings
            // 
            superToolTip4.FixedTooltipWidth = true;
            toolTipTitleItem4.Text = "Page Settings";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Shows the settings for the printed document. Additional settings are presented on" +
                " the Borders and Shading dialog box.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.MaxWidth = 210;
            this.miPageSettings.SuperTip = superToolTip4;
            this.miPageSettings.Caption = "Page Settings";
            this.miPageSettings.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Customize;
            this.miPageSettings.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPageSettings.Enabled = false;
            this.miPageSettings.Glyph = PrintRibbonControllerResources.ImageResource03;
            this.miPageSettings.Id = 4;
            this.miPageSettings.LargeGlyph = PrintRibbonControllerResources.ImageResource04;
            this.miPageSettings.Name = "miPageSettings";
            // 
            // miPrint
            // 
            superToolTip5.FixedTooltipWidth = true;
            toolTipTitleItem5.Text = StringResolver.LookupString(69777);
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Shows the Print dialog box.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.MaxWidth = 210;
            this.miPrint.SuperTip = superToolTip5;
            this.miPrint.Caption = "Print";
            this.miPrint.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Print;
            this.miPrint.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPrint.Enabled = false;
            this.miPrint.Glyph = PrintRibbonControllerResources.ImageResource64;
            this.miPrint.Id = 5;
            this.miPrint.LargeGlyph = PrintRibbonControllerResources.ImageResource67;
            this.miPrint.Name = "miPrint";
            // 
            // miPrintDirect
            // 
            superToolTip6.FixedTooltipWidth = true;
            toolTipTitleItem6.Text = "Print Directly";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = StringResolver.LookupString(69650);
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.MaxWidth = 210;
            this.miPrintDirect.SuperTip = superToolTip6;
            this.miPrintDirect.Caption = "Print Directly";
            this.miPrintDirect.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PrintDirect;
            this.miPrintDirect.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPrintDirect.Enabled = false;
            this.miPrintDirect.Glyph = PrintRibbonControllerResources.ImageResource65;
            this.miPrintDirect.Id = 6;
            this.miPrintDirect.LargeGlyph = PrintRibbonControllerResources.ImageResource66;
            this.miPrintDirect.Name = "miPrintDirect";
            // 
            // miPageSetup
            // 
            superToolTip7.FixedTooltipWidth = true;
            toolTipTitleItem7.Text = "Page Setup";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Shows the Page Setup dialog box.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.MaxWidth = 210;
            this.miPageSetup.SuperTip = superToolTip7;
            this.miPageSetup.Caption = StringResolver.LookupString(70104);
            this.miPageSetup.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageSetup;
            this.miPageSetup.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPageSetup.Enabled = false;
            this.miPageSetup.Id = 7;
            this.miPageSetup.Name = "miPageSetup";
            // 
            // miEditPageHeaderFooter
            // 
            superToolTip8.FixedTooltipWidth = true;
            toolTipTitleItem8.Text = StringResolver.LookupString(69975);
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = StringResolver.LookupString(69925);
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            superToolTip8.MaxWidth = 210;
            this.miEditPageHeaderFooter.SuperTip = superToolTip8;
            this.miEditPageHeaderFooter.Caption = StringResolver.LookupString(69994);
            this.miEditPageHeaderFooter.Command = DevExpress.XtraPrinting.PrintingSystemCommand.EditPageHF;
            this.miEditPageHeaderFooter.ContextSpecifier = this.documentViewerRibbonController1;
            this.miEditPageHeaderFooter.Enabled = false;
            this.miEditPageHeaderFooter.Glyph = PrintRibbonControllerResources.ImageResource08;
            this.miEditPageHeaderFooter.Id = 8;
            this.miEditPageHeaderFooter.LargeGlyph = PrintRibbonControllerResources.ImageResource09;
            this.miEditPageHeaderFooter.Name = "miEditPageHeaderFooter";
            // 
            // miScaling
            // 
            this.miScaling.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip9.FixedTooltipWidth = true;
            toolTipTitleItem9.Text = "Scale";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Scales the document.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            superToolTip9.MaxWidth = 210;
            this.miScaling.SuperTip = superToolTip9;
            this.miScaling.Caption = "Scale";
            this.miScaling.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Scale;
            this.miScaling.ContextSpecifier = this.documentViewerRibbonController1;
            this.miScaling.Enabled = false;
            this.miScaling.Glyph = PrintRibbonControllerResources.ImageResource72;
            this.miScaling.Id = 9;
            this.miScaling.LargeGlyph = PrintRibbonControllerResources.ImageResource73;
            this.miScaling.Name = "miScaling";
            // 
            // miPointer
            // 
            this.miPointer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            superToolTip10.FixedTooltipWidth = true;
            toolTipTitleItem10.Text = StringResolver.LookupString(70295);
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = StringResolver.LookupString(70297);
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            superToolTip10.MaxWidth = 210;
            this.miPointer.SuperTip = superToolTip10;
            this.miPointer.Caption = StringResolver.LookupString(70325);
            this.miPointer.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Pointer;
            this.miPointer.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPointer.Down = true;
            this.miPointer.Enabled = false;
            this.miPointer.Glyph = PrintRibbonControllerResources.ImageResource63;
            this.miPointer.GroupIndex = 1;
            this.miPointer.Id = 10;
            this.miPointer.Name = "miPointer";
            this.miPointer.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // miHandTool
            // 
            this.miHandTool.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            superToolTip11.FixedTooltipWidth = true;
            toolTipTitleItem11.Text = "Hand Tool";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Used for use hand scrolling.";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            superToolTip11.MaxWidth = 210;
            this.miHandTool.SuperTip = superToolTip11;
            this.miHandTool.Caption = "Hand Tool";
            this.miHandTool.Command = DevExpress.XtraPrinting.PrintingSystemCommand.HandTool;
            this.miHandTool.ContextSpecifier = this.documentViewerRibbonController1;
            this.miHandTool.Enabled = false;
            this.miHandTool.Glyph = PrintRibbonControllerResources.ImageResource34;
            this.miHandTool.GroupIndex = 1;
            this.miHandTool.Id = 11;
            this.miHandTool.Name = "miHandTool";
            this.miHandTool.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // miMagnifier
            // 
            this.miMagnifier.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            superToolTip12.FixedTooltipWidth = true;
            toolTipTitleItem12.Text = "Zoom Tool";
            toolTipItem12.LeftIndent = 6;
            toolTipItem12.Text = "Used for zoom-in and zoom-out.";
            superToolTip12.Items.Add(toolTipTitleItem12);
            superToolTip12.Items.Add(toolTipItem12);
            superToolTip12.MaxWidth = 210;
            this.miMagnifier.SuperTip = superToolTip12;
            this.miMagnifier.Caption = "Zoom Tool";
            this.miMagnifier.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Magnifier;
            this.miMagnifier.ContextSpecifier = this.documentViewerRibbonController1;
            this.miMagnifier.Enabled = false;
            this.miMagnifier.Glyph = PrintRibbonControllerResources.ImageResource35;
            this.miMagnifier.GroupIndex = 1;
            this.miMagnifier.Id = 12;
            this.miMagnifier.Name = "miMagnifier";
            this.miMagnifier.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            // 
            // miZoomOut
            // 
            superToolTip13.FixedTooltipWidth = true;
            toolTipTitleItem13.Text = "Zoom Out";
            toolTipItem13.LeftIndent = 6;
            toolTipItem13.Text = "Decreases the document size.";
            superToolTip13.Items.Add(toolTipTitleItem13);
            superToolTip13.Items.Add(toolTipItem13);
            superToolTip13.MaxWidth = 210;
            this.miZoomOut.SuperTip = superToolTip13;
            this.miZoomOut.Caption = "Zoom Out";
            this.miZoomOut.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ZoomOut;
            this.miZoomOut.ContextSpecifier = this.documentViewerRibbonController1;
            this.miZoomOut.Enabled = false;
            this.miZoomOut.Glyph = PrintRibbonControllerResources.ImageResource106;
            this.miZoomOut.Id = 13;
            this.miZoomOut.LargeGlyph = PrintRibbonControllerResources.ImageResource107;
            this.miZoomOut.Name = "miZoomOut";
            // 
            // miZoomIn
            // 
            superToolTip14.FixedTooltipWidth = true;
            toolTipTitleItem14.Text = "Zoom In";
            toolTipItem14.LeftIndent = 6;
            toolTipItem14.Text = "Enlarges the document.";
            superToolTip14.Items.Add(toolTipTitleItem14);
            superToolTip14.Items.Add(toolTipItem14);
            superToolTip14.MaxWidth = 210;
            this.miZoomIn.SuperTip = superToolTip14;
            this.miZoomIn.Caption = "Zoom In";
            this.miZoomIn.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ZoomIn;
            this.miZoomIn.ContextSpecifier = this.documentViewerRibbonController1;
            this.miZoomIn.Enabled = false;
            this.miZoomIn.Glyph = PrintRibbonControllerResources.ImageResource103;
            this.miZoomIn.Id = 14;
            this.miZoomIn.LargeGlyph = PrintRibbonControllerResources.ImageResource104;
            this.miZoomIn.Name = "miZoomIn";
            // 
            // miZoom
            // 
            this.miZoom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip15.FixedTooltipWidth = true;
            toolTipTitleItem15.Text = "Zoom";
            toolTipItem15.LeftIndent = 6;
            toolTipItem15.Text = "Manually specifies the percentage by which the document will be enlarged or reduce" +
                "d.";
            superToolTip15.Items.Add(toolTipTitleItem15);
            superToolTip15.Items.Add(toolTipItem15);
            superToolTip15.MaxWidth = 210;
            this.miZoom.SuperTip = superToolTip15;
            this.miZoom.Caption = "Zoom";
            this.miZoom.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Zoom;
            this.miZoom.ContextSpecifier = this.documentViewerRibbonController1;
            this.miZoom.Enabled = false;
            this.miZoom.Glyph = PrintRibbonControllerResources.ImageResource102;
            this.miZoom.Id = 15;
            this.miZoom.LargeGlyph = PrintRibbonControllerResources.ImageResource105;
            this.miZoom.Name = "miZoom";
            // 
            // miFirstPage
            // 
            superToolTip16.FixedTooltipWidth = true;
            toolTipTitleItem16.Text = StringResolver.LookupString(70746);
            toolTipItem16.LeftIndent = 6;
            toolTipItem16.Text = "Goes to the first document page.";
            superToolTip16.Items.Add(toolTipTitleItem16);
            superToolTip16.Items.Add(toolTipItem16);
            superToolTip16.MaxWidth = 210;
            this.miFirstPage.SuperTip = superToolTip16;
            this.miFirstPage.Caption = "First Page";
            this.miFirstPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowFirstPage;
            this.miFirstPage.ContextSpecifier = this.documentViewerRibbonController1;
            this.miFirstPage.Enabled = false;
            this.miFirstPage.Glyph = PrintRibbonControllerResources.ImageResource92;
            this.miFirstPage.Id = 16;
            this.miFirstPage.LargeGlyph = PrintRibbonControllerResources.ImageResource93;
            this.miFirstPage.Name = "miFirstPage";
            // 
            // miPreviousPage
            // 
            superToolTip17.FixedTooltipWidth = true;
            toolTipTitleItem17.Text = StringResolver.LookupString(71107);
            toolTipItem17.LeftIndent = 6;
            toolTipItem17.Text = "Goes to the preceding document page.";
            superToolTip17.Items.Add(toolTipTitleItem17);
            superToolTip17.Items.Add(toolTipItem17);
            superToolTip17.MaxWidth = 210;
            this.miPreviousPage.SuperTip = superToolTip17;
            this.miPreviousPage.Caption = "Previous Page";
            this.miPreviousPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowPrevPage;
            this.miPreviousPage.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPreviousPage.Enabled = false;
            this.miPreviousPage.Glyph = PrintRibbonControllerResources.ImageResource98;
            this.miPreviousPage.Id = 17;
            this.miPreviousPage.LargeGlyph = PrintRibbonControllerResources.ImageResource99;
            this.miPreviousPage.Name = "miPreviousPage";
            // 
            // miNextPage
            // 
            superToolTip18.FixedTooltipWidth = true;
            toolTipTitleItem18.Text = StringResolver.LookupString(71019);
            toolTipItem18.LeftIndent = 6;
            toolTipItem18.Text = "Goes to the next document page.";
            superToolTip18.Items.Add(toolTipTitleItem18);
            superToolTip18.Items.Add(toolTipItem18);
            superToolTip18.MaxWidth = 210;
            this.miNextPage.SuperTip = superToolTip18;
            this.miNextPage.Caption = "Next Page";
            this.miNextPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowNextPage;
            this.miNextPage.ContextSpecifier = this.documentViewerRibbonController1;
            this.miNextPage.Enabled = false;
            this.miNextPage.Glyph = PrintRibbonControllerResources.ImageResource96;
            this.miNextPage.Id = 18;
            this.miNextPage.LargeGlyph = PrintRibbonControllerResources.ImageResource97;
            this.miNextPage.Name = "miNextPage";
            // 
            // miLastPage
            // 
            superToolTip19.FixedTooltipWidth = true;
            toolTipTitleItem19.Text = StringResolver.LookupString(70921);
            toolTipItem19.LeftIndent = 6;
            toolTipItem19.Text = "Goes to the last document page.";
            superToolTip19.Items.Add(toolTipTitleItem19);
            superToolTip19.Items.Add(toolTipItem19);
            superToolTip19.MaxWidth = 210;
            this.miLastPage.SuperTip = superToolTip19;
            this.miLastPage.Caption = "Last Page";
            this.miLastPage.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowLastPage;
            this.miLastPage.ContextSpecifier = this.documentViewerRibbonController1;
            this.miLastPage.Enabled = false;
            this.miLastPage.Glyph = PrintRibbonControllerResources.ImageResource94;
            this.miLastPage.Id = 19;
            this.miLastPage.LargeGlyph = PrintRibbonControllerResources.ImageResource95;
            this.miLastPage.Name = "miLastPage";
            // 
            // miMultiplePages
            // 
            this.miMultiplePages.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip20.FixedTooltipWidth = true;
            toolTipTitleItem20.Text = StringResolver.LookupString(71336);
            toolTipItem20.LeftIndent = 6;
            toolTipItem20.Text = StringResolver.LookupString(71352);
            superToolTip20.Items.Add(toolTipTitleItem20);
            superToolTip20.Items.Add(toolTipItem20);
            superToolTip20.MaxWidth = 210;
            this.miMultiplePages.SuperTip = superToolTip20;
            this.miMultiplePages.Caption = StringResolver.LookupString(71369);
            this.miMultiplePages.Command = DevExpress.XtraPrinting.PrintingSystemCommand.MultiplePages;
            this.miMultiplePages.ContextSpecifier = this.documentViewerRibbonController1;
            this.miMultiplePages.Enabled = false;
            this.miMultiplePages.Glyph = PrintRibbonControllerResources.ImageResource36;
            this.miMultiplePages.Id = 20;
            this.miMultiplePages.LargeGlyph = PrintRibbonControllerResources.ImageResource37;
            this.miMultiplePages.Name = "miMultiplePages";
            // 
            // miFillBackground
            // 
            this.miFillBackground.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip21.FixedTooltipWidth = true;
            toolTipTitleItem21.Text = StringResolver.LookupString(71206);
            toolTipItem21.LeftIndent = 6;
            toolTipItem21.Text = StringResolver.LookupString(71221);
            superToolTip21.Items.Add(toolTipTitleItem21);
            superToolTip21.Items.Add(toolTipItem21);
            superToolTip21.MaxWidth = 210;
            this.miFillBackground.SuperTip = superToolTip21;
            this.miFillBackground.Caption = StringResolver.LookupString(71239);
            this.miFillBackground.Command = DevExpress.XtraPrinting.PrintingSystemCommand.FillBackground;
            this.miFillBackground.ContextSpecifier = this.documentViewerRibbonController1;
            this.miFillBackground.Enabled = false;
            this.miFillBackground.Glyph = PrintRibbonControllerResources.ImageResource30;
            this.miFillBackground.Id = 21;
            this.miFillBackground.LargeGlyph = PrintRibbonControllerResources.ImageResource31;
            this.miFillBackground.Name = "miFillBackground";
            // 
            // miSetWatermark
            // 
            superToolTip22.FixedTooltipWidth = true;
            toolTipTitleItem22.Text = "Watermark";
            toolTipItem22.LeftIndent = 6;
            toolTipItem22.Text = StringResolver.LookupString(71628);
            superToolTip22.Items.Add(toolTipTitleItem22);
            superToolTip22.Items.Add(toolTipItem22);
            superToolTip22.MaxWidth = 210;
            this.miSetWatermark.SuperTip = superToolTip22;
            this.miSetWatermark.Caption = "Watermark";
            this.miSetWatermark.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Watermark;
            this.miSetWatermark.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSetWatermark.Enabled = false;
            this.miSetWatermark.Glyph = PrintRibbonControllerResources.ImageResource100;
            this.miSetWatermark.Id = 22;
            this.miSetWatermark.LargeGlyph = PrintRibbonControllerResources.ImageResource101;
            this.miSetWatermark.Name = "miSetWatermark";
            // 
            // miExportFile
            // 
            this.miExportFile.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip23.FixedTooltipWidth = true;
            toolTipTitleItem23.Text = StringResolver.LookupString(76021);
            toolTipItem23.LeftIndent = 6;
            toolTipItem23.Text = StringResolver.LookupString(76024);
            superToolTip23.Items.Add(toolTipTitleItem23);
            superToolTip23.Items.Add(toolTipItem23);
            superToolTip23.MaxWidth = 210;
            this.miExportFile.SuperTip = superToolTip23;
            this.miExportFile.Caption = "Export File...";
            this.miExportFile.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportFile;
            this.miExportFile.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportFile.Enabled = false;
            this.miExportFile.Glyph = ((System.Drawing.Image)(resources.GetObject("miExportFile.Glyph")));
            this.miExportFile.Id = 23;
            this.miExportFile.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("miExportFile.LargeGlyph")));
            this.miExportFile.Name = "miExportFile";
            // 
            // miSendMail
            // 
            this.miSendMail.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip24.FixedTooltipWidth = true;
            toolTipTitleItem24.Text = StringResolver.LookupString(75835);
            toolTipItem24.LeftIndent = 6;
            toolTipItem24.Text = StringResolver.LookupString(75790);
            superToolTip24.Items.Add(toolTipTitleItem24);
            superToolTip24.Items.Add(toolTipItem24);
            superToolTip24.MaxWidth = 210;
            this.miSendMail.SuperTip = superToolTip24;
            this.miSendMail.Caption = "Send...";
            this.miSendMail.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendFile;
            this.miSendMail.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendMail.Enabled = false;
            this.miSendMail.Glyph = ((System.Drawing.Image)(resources.GetObject("miSendMail.Glyph")));
            this.miSendMail.Id = 24;
            this.miSendMail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("miSendMail.LargeGlyph")));
            this.miSendMail.Name = "miSendMail";
            this.miSendMail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // miClosePreview
            // 
            superToolTip25.FixedTooltipWidth = true;
            toolTipTitleItem25.Text = StringResolver.LookupString(76222);
            toolTipItem25.LeftIndent = 6;
            toolTipItem25.Text = StringResolver.LookupString(76170);
            superToolTip25.Items.Add(toolTipTitleItem25);
            superToolTip25.Items.Add(toolTipItem25);
            superToolTip25.MaxWidth = 210;
            this.miClosePreview.SuperTip = superToolTip25;
            this.miClosePreview.Caption = StringResolver.LookupString(35977);
            this.miClosePreview.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ClosePreview;
            this.miClosePreview.ContextSpecifier = this.documentViewerRibbonController1;
            this.miClosePreview.Enabled = false;
            this.miClosePreview.Glyph = PrintRibbonControllerResources.ImageResource01;
            this.miClosePreview.Id = 25;
            this.miClosePreview.LargeGlyph = PrintRibbonControllerResources.ImageResource02;
            this.miClosePreview.Name = "miClosePreview";
            // 
            // miOrientation
            // 
            this.miOrientation.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip26.FixedTooltipWidth = true;
            toolTipTitleItem26.Text = StringResolver.LookupString(76111);
            toolTipItem26.LeftIndent = 6;
            toolTipItem26.Text = StringResolver.LookupString(76126);
            superToolTip26.Items.Add(toolTipTitleItem26);
            superToolTip26.Items.Add(toolTipItem26);
            superToolTip26.MaxWidth = 210;
            this.miOrientation.SuperTip = superToolTip26;
            this.miOrientation.Caption = StringResolver.LookupString(68044);
            this.miOrientation.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageOrientation;
            this.miOrientation.ContextSpecifier = this.documentViewerRibbonController1;
            this.miOrientation.Enabled = false;
            this.miOrientation.Glyph = PrintRibbonControllerResources.ImageResource46;
            this.miOrientation.Id = 26;
            this.miOrientation.LargeGlyph = PrintRibbonControllerResources.ImageResource48;
            this.miOrientation.Name = "miOrientation";
            // 
            // miPaperSize
            // 
            this.miPaperSize.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip27.FixedTooltipWidth = true;
            toolTipTitleItem27.Text = StringResolver.LookupString(76527);
            toolTipItem27.LeftIndent = 6;
            toolTipItem27.Text = StringResolver.LookupString(76533);
            superToolTip27.Items.Add(toolTipTitleItem27);
            superToolTip27.Items.Add(toolTipItem27);
            superToolTip27.MaxWidth = 210;
            this.miPaperSize.SuperTip = superToolTip27;
            this.miPaperSize.Caption = StringResolver.LookupString(51072);
            this.miPaperSize.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PaperSize;
            this.miPaperSize.ContextSpecifier = this.documentViewerRibbonController1;
            this.miPaperSize.Enabled = false;
            this.miPaperSize.Glyph = PrintRibbonControllerResources.ImageResource59;
            this.miPaperSize.Id = 27;
            this.miPaperSize.LargeGlyph = PrintRibbonControllerResources.ImageResource60;
            this.miPaperSize.Name = "miPaperSize";
            // 
            // miMargins
            // 
            this.miMargins.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            superToolTip28.FixedTooltipWidth = true;
            toolTipTitleItem28.Text = StringResolver.LookupString(76464);
            toolTipItem28.LeftIndent = 6;
            toolTipItem28.Text = "Shows the Page Setup dialog box, with focus on margin settings.";
            superToolTip28.Items.Add(toolTipTitleItem28);
            superToolTip28.Items.Add(toolTipItem28);
            superToolTip28.MaxWidth = 210;
            this.miMargins.SuperTip = superToolTip28;
            this.miMargins.Caption = "Set Margins";
            this.miMargins.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageMargins;
            this.miMargins.ContextSpecifier = this.documentViewerRibbonController1;
            this.miMargins.Enabled = false;
            this.miMargins.Glyph = PrintRibbonControllerResources.ImageResource40;
            this.miMargins.Id = 28;
            this.miMargins.LargeGlyph = PrintRibbonControllerResources.ImageResource41;
            this.miMargins.Name = "miMargins";
            // 
            // miSendPdf
            // 
            superToolTip29.FixedTooltipWidth = true;
            toolTipTitleItem29.Text = StringResolver.LookupString(76795);
            toolTipItem29.LeftIndent = 6;
            toolTipItem29.Text = StringResolver.LookupString(76749);
            superToolTip29.Items.Add(toolTipTitleItem29);
            superToolTip29.Items.Add(toolTipItem29);
            superToolTip29.MaxWidth = 210;
            this.miSendPdf.SuperTip = superToolTip29;
            this.miSendPdf.Caption = StringResolver.LookupString(76345);
            this.miSendPdf.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendPdf;
            this.miSendPdf.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendPdf.Description = StringResolver.LookupString(76288);
            this.miSendPdf.Enabled = false;
            this.miSendPdf.Glyph = PrintRibbonControllerResources.ImageResource82;
            this.miSendPdf.Id = 29;
            this.miSendPdf.LargeGlyph = PrintRibbonControllerResources.ImageResource83;
            this.miSendPdf.Name = "miSendPdf";
            // 
            // miSendMht
            // 
            superToolTip30.FixedTooltipWidth = true;
            toolTipTitleItem30.Text = StringResolver.LookupString(76650);
            toolTipItem30.LeftIndent = 6;
            toolTipItem30.Text = StringResolver.LookupString(76667);
            superToolTip30.Items.Add(toolTipTitleItem30);
            superToolTip30.Items.Add(toolTipItem30);
            superToolTip30.MaxWidth = 210;
            this.miSendMht.SuperTip = superToolTip30;
            this.miSendMht.Caption = StringResolver.LookupString(76677);
            this.miSendMht.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendMht;
            this.miSendMht.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendMht.Description = StringResolver.LookupString(76683);
            this.miSendMht.Enabled = false;
            this.miSendMht.Glyph = PrintRibbonControllerResources.ImageResource86;
            this.miSendMht.Id = 30;
            this.miSendMht.LargeGlyph = PrintRibbonControllerResources.ImageResource87;
            this.miSendMht.Name = "miSendMht";
            // 
            // miSendRtf
            // 
            superToolTip31.FixedTooltipWidth = true;
            toolTipTitleItem31.Text = StringResolver.LookupString(77047);
            toolTipItem31.LeftIndent = 6;
            toolTipItem31.Text = StringResolver.LookupString(77049);
            superToolTip31.Items.Add(toolTipTitleItem31);
            superToolTip31.Items.Add(toolTipItem31);
            superToolTip31.MaxWidth = 210;
            this.miSendRtf.SuperTip = superToolTip31;
            this.miSendRtf.Caption = StringResolver.LookupString(76594);
            this.miSendRtf.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendRtf;
            this.miSendRtf.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendRtf.Description = StringResolver.LookupString(76601);
            this.miSendRtf.Enabled = false;
            this.miSendRtf.Glyph = PrintRibbonControllerResources.ImageResource74;
            this.miSendRtf.Id = 31;
            this.miSendRtf.LargeGlyph = PrintRibbonControllerResources.ImageResource75;
            this.miSendRtf.Name = "miSendRtf";
            // 
            // miSendXls
            // 
            superToolTip32.FixedTooltipWidth = true;
            toolTipTitleItem32.Text = StringResolver.LookupString(76909);
            toolTipItem32.LeftIndent = 6;
            toolTipItem32.Text = StringResolver.LookupString(76927);
            superToolTip32.Items.Add(toolTipTitleItem32);
            superToolTip32.Items.Add(toolTipItem32);
            superToolTip32.MaxWidth = 210;
            this.miSendXls.SuperTip = superToolTip32;
            this.miSendXls.Caption = StringResolver.LookupString(76977);
            this.miSendXls.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendXls;
            this.miSendXls.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendXls.Description = StringResolver.LookupString(76984);
            this.miSendXls.Enabled = false;
            this.miSendXls.Glyph = PrintRibbonControllerResources.ImageResource80;
            this.miSendXls.Id = 32;
            this.miSendXls.LargeGlyph = PrintRibbonControllerResources.ImageResource81;
            this.miSendXls.Name = "miSendXls";
            // 
            // miSendXlsx
            // 
            superToolTip33.FixedTooltipWidth = true;
            toolTipTitleItem33.Text = StringResolver.LookupString(77301);
            toolTipItem33.LeftIndent = 6;
            toolTipItem33.Text = StringResolver.LookupString(77255);
            superToolTip33.Items.Add(toolTipTitleItem33);
            superToolTip33.Items.Add(toolTipItem33);
            superToolTip33.MaxWidth = 210;
            this.miSendXlsx.SuperTip = superToolTip33;
            this.miSendXlsx.Caption = StringResolver.LookupString(76855);
            this.miSendXlsx.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendXlsx;
            this.miSendXlsx.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendXlsx.Description = StringResolver.LookupString(76862);
            this.miSendXlsx.Enabled = false;
            this.miSendXlsx.Glyph = PrintRibbonControllerResources.ImageResource88;
            this.miSendXlsx.Id = 33;
            this.miSendXlsx.LargeGlyph = PrintRibbonControllerResources.ImageResource89;
            this.miSendXlsx.Name = "miSendXlsx";
            // 
            // miSendCsv
            // 
            superToolTip34.FixedTooltipWidth = true;
            toolTipTitleItem34.Text = StringResolver.LookupString(77169);
            toolTipItem34.LeftIndent = 6;
            toolTipItem34.Text = StringResolver.LookupString(77122);
            superToolTip34.Items.Add(toolTipTitleItem34);
            superToolTip34.Items.Add(toolTipItem34);
            superToolTip34.MaxWidth = 210;
            this.miSendCsv.SuperTip = superToolTip34;
            this.miSendCsv.Caption = StringResolver.LookupString(77247);
            this.miSendCsv.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendCsv;
            this.miSendCsv.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendCsv.Description = StringResolver.LookupString(77189);
            this.miSendCsv.Enabled = false;
            this.miSendCsv.Glyph = PrintRibbonControllerResources.ImageResource90;
            this.miSendCsv.Id = 34;
            this.miSendCsv.LargeGlyph = PrintRibbonControllerResources.ImageResource91;
            this.miSendCsv.Name = "miSendCsv";
            // 
            // miSendTxt
            // 
            superToolTip35.FixedTooltipWidth = true;
            toolTipTitleItem35.Text = StringResolver.LookupString(77545);
            toolTipItem35.LeftIndent = 6;
            toolTipItem35.Text = StringResolver.LookupString(77563);
            superToolTip35.Items.Add(toolTipTitleItem35);
            superToolTip35.Items.Add(toolTipItem35);
            superToolTip35.MaxWidth = 210;
            this.miSendTxt.SuperTip = superToolTip35;
            this.miSendTxt.Caption = StringResolver.LookupString(77113);
            this.miSendTxt.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendTxt;
            this.miSendTxt.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendTxt.Description = StringResolver.LookupString(77056);
            this.miSendTxt.Enabled = false;
            this.miSendTxt.Glyph = PrintRibbonControllerResources.ImageResource84;
            this.miSendTxt.Id = 35;
            this.miSendTxt.LargeGlyph = PrintRibbonControllerResources.ImageResource85;
            this.miSendTxt.Name = "miSendTxt";
            // 
            // miSendGraphic
            // 
            superToolTip36.FixedTooltipWidth = true;
            toolTipTitleItem36.Text = StringResolver.LookupString(77438);
            toolTipItem36.LeftIndent = 6;
            toolTipItem36.Text = StringResolver.LookupString(77390);
            superToolTip36.Items.Add(toolTipTitleItem36);
            superToolTip36.Items.Add(toolTipItem36);
            superToolTip36.MaxWidth = 210;
            this.miSendGraphic.SuperTip = superToolTip36;
            this.miSendGraphic.Caption = StringResolver.LookupString(77491);
            this.miSendGraphic.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendGraphic;
            this.miSendGraphic.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSendGraphic.Description = StringResolver.LookupString(77496);
            this.miSendGraphic.Enabled = false;
            this.miSendGraphic.Glyph = PrintRibbonControllerResources.ImageResource78;
            this.miSendGraphic.Id = 36;
            this.miSendGraphic.LargeGlyph = PrintRibbonControllerResources.ImageResource79;
            this.miSendGraphic.Name = "miSendGraphic";
            // 
            // miExportPdf
            // 
            superToolTip37.FixedTooltipWidth = true;
            toolTipTitleItem37.Text = StringResolver.LookupString(49066);
            toolTipItem37.LeftIndent = 6;
            toolTipItem37.Text = StringResolver.LookupString(77342);
            superToolTip37.Items.Add(toolTipTitleItem37);
            superToolTip37.Items.Add(toolTipItem37);
            superToolTip37.MaxWidth = 210;
            this.miExportPdf.SuperTip = superToolTip37;
            this.miExportPdf.Caption = StringResolver.LookupString(76345);
            this.miExportPdf.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf;
            this.miExportPdf.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportPdf.Description = StringResolver.LookupString(76288);
            this.miExportPdf.Enabled = false;
            this.miExportPdf.Glyph = PrintRibbonControllerResources.ImageResource20;
            this.miExportPdf.Id = 37;
            this.miExportPdf.LargeGlyph = PrintRibbonControllerResources.ImageResource21;
            this.miExportPdf.Name = "miExportPdf";
            // 
            // miExportHtm
            // 
            superToolTip38.FixedTooltipWidth = true;
            toolTipTitleItem38.Text = StringResolver.LookupString(77703);
            toolTipItem38.LeftIndent = 6;
            toolTipItem38.Text = StringResolver.LookupString(77704);
            superToolTip38.Items.Add(toolTipTitleItem38);
            superToolTip38.Items.Add(toolTipItem38);
            superToolTip38.MaxWidth = 210;
            this.miExportHtm.SuperTip = superToolTip38;
            this.miExportHtm.Caption = StringResolver.LookupString(77776);
            this.miExportHtm.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportHtm;
            this.miExportHtm.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportHtm.Description = StringResolver.LookupString(77734);
            this.miExportHtm.Enabled = false;
            this.miExportHtm.Glyph = PrintRibbonControllerResources.ImageResource16;
            this.miExportHtm.Id = 38;
            this.miExportHtm.LargeGlyph = PrintRibbonControllerResources.ImageResource17;
            this.miExportHtm.Name = "miExportHtm";
            // 
            // miExportMht
            // 
            superToolTip39.FixedTooltipWidth = true;
            toolTipTitleItem39.Text = StringResolver.LookupString(77603);
            toolTipItem39.LeftIndent = 6;
            toolTipItem39.Text = StringResolver.LookupString(77620);
            superToolTip39.Items.Add(toolTipTitleItem39);
            superToolTip39.Items.Add(toolTipItem39);
            superToolTip39.MaxWidth = 210;
            this.miExportMht.SuperTip = superToolTip39;
            this.miExportMht.Caption = StringResolver.LookupString(76677);
            this.miExportMht.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportMht;
            this.miExportMht.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportMht.Description = StringResolver.LookupString(76683);
            this.miExportMht.Enabled = false;
            this.miExportMht.Glyph = PrintRibbonControllerResources.ImageResource24;
            this.miExportMht.Id = 39;
            this.miExportMht.LargeGlyph = PrintRibbonControllerResources.ImageResource25;
            this.miExportMht.Name = "miExportMht";
            // 
            // miExportRtf
            // 
            superToolTip40.FixedTooltipWidth = true;
            toolTipTitleItem40.Text = StringResolver.LookupString(73935);
            toolTipItem40.LeftIndent = 6;
            toolTipItem40.Text = StringResolver.LookupString(73937);
            superToolTip40.Items.Add(toolTipTitleItem40);
            superToolTip40.Items.Add(toolTipItem40);
            superToolTip40.MaxWidth = 210;
            this.miExportRtf.SuperTip = superToolTip40;
            this.miExportRtf.Caption = StringResolver.LookupString(76594);
            this.miExportRtf.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportRtf;
            this.miExportRtf.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportRtf.Description = StringResolver.LookupString(76601);
            this.miExportRtf.Enabled = false;
            this.miExportRtf.Glyph = PrintRibbonControllerResources.ImageResource10;
            this.miExportRtf.Id = 40;
            this.miExportRtf.LargeGlyph = PrintRibbonControllerResources.ImageResource11;
            this.miExportRtf.Name = "miExportRtf";
            // 
            // miExportXls
            // 
            superToolTip41.FixedTooltipWidth = true;
            toolTipTitleItem41.Text = StringResolver.LookupString(73837);
            toolTipItem41.LeftIndent = 6;
            toolTipItem41.Text = StringResolver.LookupString(73855);
            superToolTip41.Items.Add(toolTipTitleItem41);
            superToolTip41.Items.Add(toolTipItem41);
            superToolTip41.MaxWidth = 210;
            this.miExportXls.SuperTip = superToolTip41;
            this.miExportXls.Caption = StringResolver.LookupString(76977);
            this.miExportXls.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportXls;
            this.miExportXls.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportXls.Description = StringResolver.LookupString(76984);
            this.miExportXls.Enabled = false;
            this.miExportXls.Glyph = PrintRibbonControllerResources.ImageResource18;
            this.miExportXls.Id = 41;
            this.miExportXls.LargeGlyph = PrintRibbonControllerResources.ImageResource19;
            this.miExportXls.Name = "miExportXls";
            // 
            // miExportXlsx
            // 
            superToolTip42.FixedTooltipWidth = true;
            toolTipTitleItem42.Text = StringResolver.LookupString(73739);
            toolTipItem42.LeftIndent = 6;
            toolTipItem42.Text = StringResolver.LookupString(73757);
            superToolTip42.Items.Add(toolTipTitleItem42);
            superToolTip42.Items.Add(toolTipItem42);
            superToolTip42.MaxWidth = 210;
            this.miExportXlsx.SuperTip = superToolTip42;
            this.miExportXlsx.Caption = StringResolver.LookupString(76855);
            this.miExportXlsx.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportXlsx;
            this.miExportXlsx.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportXlsx.Description = StringResolver.LookupString(76862);
            this.miExportXlsx.Enabled = false;
            this.miExportXlsx.Glyph = PrintRibbonControllerResources.ImageResource26;
            this.miExportXlsx.Id = 42;
            this.miExportXlsx.LargeGlyph = PrintRibbonControllerResources.ImageResource27;
            this.miExportXlsx.Name = "miExportXlsx";
            // 
            // miExportCsv
            // 
            superToolTip43.FixedTooltipWidth = true;
            toolTipTitleItem43.Text = StringResolver.LookupString(74153);
            toolTipItem43.LeftIndent = 6;
            toolTipItem43.Text = StringResolver.LookupString(74170);
            superToolTip43.Items.Add(toolTipTitleItem43);
            superToolTip43.Items.Add(toolTipItem43);
            superToolTip43.MaxWidth = 210;
            this.miExportCsv.SuperTip = superToolTip43;
            this.miExportCsv.Caption = StringResolver.LookupString(77247);
            this.miExportCsv.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportCsv;
            this.miExportCsv.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportCsv.Description = StringResolver.LookupString(77189);
            this.miExportCsv.Enabled = false;
            this.miExportCsv.Glyph = PrintRibbonControllerResources.ImageResource28;
            this.miExportCsv.Id = 43;
            this.miExportCsv.LargeGlyph = PrintRibbonControllerResources.ImageResource29;
            this.miExportCsv.Name = "miExportCsv";
            // 
            // miExportTxt
            // 
            superToolTip44.FixedTooltipWidth = true;
            toolTipTitleItem44.Text = StringResolver.LookupString(74069);
            toolTipItem44.LeftIndent = 6;
            toolTipItem44.Text = StringResolver.LookupString(74023);
            superToolTip44.Items.Add(toolTipTitleItem44);
            superToolTip44.Items.Add(toolTipItem44);
            superToolTip44.MaxWidth = 210;
            this.miExportTxt.SuperTip = superToolTip44;
            this.miExportTxt.Caption = StringResolver.LookupString(77113);
            this.miExportTxt.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportTxt;
            this.miExportTxt.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportTxt.Description = StringResolver.LookupString(77056);
            this.miExportTxt.Enabled = false;
            this.miExportTxt.Glyph = PrintRibbonControllerResources.ImageResource22;
            this.miExportTxt.Id = 44;
            this.miExportTxt.LargeGlyph = PrintRibbonControllerResources.ImageResource23;
            this.miExportTxt.Name = "miExportTxt";
            // 
            // miExportGraphic
            // 
            superToolTip45.FixedTooltipWidth = true;
            toolTipTitleItem45.Text = StringResolver.LookupString(74483);
            toolTipItem45.LeftIndent = 6;
            toolTipItem45.Text = StringResolver.LookupString(74435);
            superToolTip45.Items.Add(toolTipTitleItem45);
            superToolTip45.Items.Add(toolTipItem45);
            superToolTip45.MaxWidth = 210;
            this.miExportGraphic.SuperTip = superToolTip45;
            this.miExportGraphic.Caption = StringResolver.LookupString(77491);
            this.miExportGraphic.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportGraphic;
            this.miExportGraphic.ContextSpecifier = this.documentViewerRibbonController1;
            this.miExportGraphic.Description = StringResolver.LookupString(77496);
            this.miExportGraphic.Enabled = false;
            this.miExportGraphic.Glyph = PrintRibbonControllerResources.ImageResource14;
            this.miExportGraphic.Id = 45;
            this.miExportGraphic.LargeGlyph = PrintRibbonControllerResources.ImageResource15;
            this.miExportGraphic.Name = "miExportGraphic";
            // 
            // miLoadDocument
            // 
            superToolTip46.FixedTooltipWidth = true;
            toolTipTitleItem46.Text = StringResolver.LookupString(74397);
            toolTipItem46.LeftIndent = 6;
            toolTipItem46.Text = StringResolver.LookupString(74349);
            superToolTip46.Items.Add(toolTipTitleItem46);
            superToolTip46.Items.Add(toolTipItem46);
            superToolTip46.MaxWidth = 210;
            this.miLoadDocument.SuperTip = superToolTip46;
            this.miLoadDocument.Caption = "Load";
            this.miLoadDocument.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Open;
            this.miLoadDocument.ContextSpecifier = this.documentViewerRibbonController1;
            this.miLoadDocument.Enabled = false;
            this.miLoadDocument.Glyph = PrintRibbonControllerResources.ImageResource38;
            this.miLoadDocument.Id = 46;
            this.miLoadDocument.LargeGlyph = PrintRibbonControllerResources.ImageResource39;
            this.miLoadDocument.Name = "miLoadDocument";
            // 
            // miSaveDocument
            // 
            superToolTip47.FixedTooltipWidth = true;
            toolTipTitleItem47.Text = StringResolver.LookupString(74326);
            toolTipItem47.LeftIndent = 6;
            toolTipItem47.Text = StringResolver.LookupString(74278);
            superToolTip47.Items.Add(toolTipTitleItem47);
            superToolTip47.Items.Add(toolTipItem47);
            superToolTip47.MaxWidth = 210;
            this.miSaveDocument.SuperTip = superToolTip47;
            this.miSaveDocument.Caption = "Save";
            this.miSaveDocument.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Save;
            this.miSaveDocument.ContextSpecifier = this.documentViewerRibbonController1;
            this.miSaveDocument.Enabled = false;
            this.miSaveDocument.Glyph = PrintRibbonControllerResources.ImageResource70;
            this.miSaveDocument.Id = 47;
            this.miSaveDocument.LargeGlyph = PrintRibbonControllerResources.ImageResource71;
            this.miSaveDocument.Name = "miSaveDocument";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Total pages:";
            this.barStaticItem1.Id = 48;
            this.barStaticItem1.LeftIndent = 1;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.RightIndent = 1;
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem1.Type = "TotalPagesCount";
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Id = 49;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem2.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // progressBarEditItem1
            // 
            this.progressBarEditItem1.ContextSpecifier = this.documentViewerRibbonController1;
            this.progressBarEditItem1.Edit = this.repositoryItemProgressBar1;
            this.progressBarEditItem1.EditHeight = 12;
            this.progressBarEditItem1.EditWidth = 150;
            this.progressBarEditItem1.Id = 50;
            this.progressBarEditItem1.Name = "progressBarEditItem1";
            this.progressBarEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // barItemHyperlink1
            // 
            this.barItemHyperlink1.Caption = "Hyperlinks";
            this.barItemHyperlink1.Command = DevExpress.XtraPrinting.PrintingSystemCommand.StopPageBuilding;
            this.barItemHyperlink1.ContextSpecifier = this.documentViewerRibbonController1;
            this.barItemHyperlink1.Enabled = false;
            this.barItemHyperlink1.Hint = "Hyperlinks";
            this.barItemHyperlink1.Id = 51;
            this.barItemHyperlink1.Name = "barItemHyperlink1";
            this.barItemHyperlink1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.barStaticItem3.Enabled = false;
            this.barStaticItem3.Id = 52;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // barStaticItem4
            // 
            this.barStaticItem4.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem4.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.barStaticItem4.Caption = "Zoom";
            this.barStaticItem4.Id = 53;
            this.barStaticItem4.Name = "barStaticItem4";
            this.barStaticItem4.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItem4.Type = "Caption";
            // 
            // zoomTrackBarEditItem1
            // 
            this.zoomTrackBarEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.zoomTrackBarEditItem1.ContextSpecifier = this.documentViewerRibbonController1;
            this.zoomTrackBarEditItem1.Edit = this.repositoryItemZoomTrackBar1;
            this.zoomTrackBarEditItem1.EditValue = 90;
            this.zoomTrackBarEditItem1.EditWidth = 140;
            this.zoomTrackBarEditItem1.Enabled = false;
            this.zoomTrackBarEditItem1.Id = 54;
            this.zoomTrackBarEditItem1.Name = "zoomTrackBarEditItem1";
            this.zoomTrackBarEditItem1.Range = new int[] {
        ((int)(10)),
        ((int)(500))};
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Alignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemZoomTrackBar1.AllowFocused = false;
            this.repositoryItemZoomTrackBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemZoomTrackBar1.Maximum = 180;
            this.repositoryItemZoomTrackBar1.Middle = 90;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // previewRibbonPage1
            // 
            this.previewRibbonPage1.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.previewRibbonPageGroup1,
            this.previewRibbonPageGroup2,
            this.previewRibbonPageGroup3,
            this.previewRibbonPageGroup4,
            this.previewRibbonPageGroup5,
            this.previewRibbonPageGroup6,
            this.previewRibbonPageGroup7});
            this.previewRibbonPage1.Name = "previewRibbonPage1";
            this.previewRibbonPage1.Text = "Print Preview";
            // 
            // previewRibbonPageGroup1
            // 
            this.previewRibbonPageGroup1.AllowTextClipping = false;
            this.previewRibbonPageGroup1.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup1.Glyph = PrintRibbonControllerResources.ImageResource05;
            this.previewRibbonPageGroup1.ItemLinks.Add(this.miExportFile);
            this.previewRibbonPageGroup1.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Export;
            this.previewRibbonPageGroup1.Name = "previewRibbonPageGroup1";
            this.previewRibbonPageGroup1.ShowCaptionButton = false;
            this.previewRibbonPageGroup1.Text = "Export";
            // 
            // previewRibbonPageGroup2
            // 
            this.previewRibbonPageGroup2.AllowTextClipping = false;
            this.previewRibbonPageGroup2.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup2.Glyph = PrintRibbonControllerResources.ImageResource65;
            this.previewRibbonPageGroup2.ItemLinks.Add(this.miPrint);
            this.previewRibbonPageGroup2.ItemLinks.Add(this.miPrintDirect);
            this.previewRibbonPageGroup2.ItemLinks.Add(this.miPageSettings);
            this.previewRibbonPageGroup2.ItemLinks.Add(this.miParameters);
            this.previewRibbonPageGroup2.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Print;
            this.previewRibbonPageGroup2.Name = "previewRibbonPageGroup2";
            this.previewRibbonPageGroup2.ShowCaptionButton = false;
            this.previewRibbonPageGroup2.Text = "Print";
            // 
            // previewRibbonPageGroup3
            // 
            this.previewRibbonPageGroup3.AllowTextClipping = false;
            this.previewRibbonPageGroup3.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup3.Glyph = PrintRibbonControllerResources.ImageResource40;
            this.previewRibbonPageGroup3.ItemLinks.Add(this.miEditPageHeaderFooter);
            this.previewRibbonPageGroup3.ItemLinks.Add(this.miScaling);
            this.previewRibbonPageGroup3.ItemLinks.Add(this.miMargins);
            this.previewRibbonPageGroup3.ItemLinks.Add(this.miOrientation);
            this.previewRibbonPageGroup3.ItemLinks.Add(this.miPaperSize);
            this.previewRibbonPageGroup3.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.PageSetup;
            this.previewRibbonPageGroup3.Name = "previewRibbonPageGroup3";
            superToolTip48.FixedTooltipWidth = true;
            toolTipTitleItem48.Text = "Page Setup";
            toolTipItem48.LeftIndent = 6;
            toolTipItem48.Text = "Shows the Page Setup dialog box.";
            superToolTip48.Items.Add(toolTipTitleItem48);
            superToolTip48.Items.Add(toolTipItem48);
            superToolTip48.MaxWidth = 210;
            this.previewRibbonPageGroup3.SuperTip = superToolTip48;
            this.previewRibbonPageGroup3.Text = "Page Setup";
            // 
            // previewRibbonPageGroup4
            // 
            this.previewRibbonPageGroup4.AllowTextClipping = false;
            this.previewRibbonPageGroup4.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup4.Glyph = PrintRibbonControllerResources.ImageResource32;
            this.previewRibbonPageGroup4.ItemLinks.Add(this.miFind);
            this.previewRibbonPageGroup4.ItemLinks.Add(this.miDocumentMap);
            this.previewRibbonPageGroup4.ItemLinks.Add(this.miFirstPage, true);
            this.previewRibbonPageGroup4.ItemLinks.Add(this.miPreviousPage);
            this.previewRibbonPageGroup4.ItemLinks.Add(this.miNextPage);
            this.previewRibbonPageGroup4.ItemLinks.Add(this.miLastPage);
            this.previewRibbonPageGroup4.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Navigation;
            this.previewRibbonPageGroup4.Name = "previewRibbonPageGroup4";
            this.previewRibbonPageGroup4.ShowCaptionButton = false;
            this.previewRibbonPageGroup4.Text = "Navigation";
            // 
            // previewRibbonPageGroup5
            // 
            this.previewRibbonPageGroup5.AllowTextClipping = false;
            this.previewRibbonPageGroup5.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup5.Glyph = PrintRibbonControllerResources.ImageResource102;
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miPointer);
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miHandTool);
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miMagnifier);
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miMultiplePages);
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miZoomOut);
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miZoom);
            this.previewRibbonPageGroup5.ItemLinks.Add(this.miZoomIn);
            this.previewRibbonPageGroup5.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Zoom;
            this.previewRibbonPageGroup5.Name = "previewRibbonPageGroup5";
            this.previewRibbonPageGroup5.ShowCaptionButton = false;
            this.previewRibbonPageGroup5.Text = "Zoom";
            // 
            // previewRibbonPageGroup6
            // 
            this.previewRibbonPageGroup6.AllowTextClipping = false;
            this.previewRibbonPageGroup6.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup6.Glyph = PrintRibbonControllerResources.ImageResource100;
            this.previewRibbonPageGroup6.ItemLinks.Add(this.miFillBackground);
            this.previewRibbonPageGroup6.ItemLinks.Add(this.miSetWatermark);
            this.previewRibbonPageGroup6.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Background;
            this.previewRibbonPageGroup6.Name = "previewRibbonPageGroup6";
            this.previewRibbonPageGroup6.ShowCaptionButton = false;
            this.previewRibbonPageGroup6.Text = StringResolver.LookupString(74852);
            // 
            // previewRibbonPageGroup7
            // 
            this.previewRibbonPageGroup7.AllowTextClipping = false;
            this.previewRibbonPageGroup7.ContextSpecifier = this.documentViewerRibbonController1;
            this.previewRibbonPageGroup7.Glyph = PrintRibbonControllerResources.ImageResource01;
            this.previewRibbonPageGroup7.ItemLinks.Add(this.miClosePreview);
            this.previewRibbonPageGroup7.Kind = DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroupKind.Close;
            this.previewRibbonPageGroup7.Name = "previewRibbonPageGroup7";
            this.previewRibbonPageGroup7.ShowCaptionButton = false;
            this.previewRibbonPageGroup7.Text = StringResolver.LookupString(35977);
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem2, true);
            this.ribbonStatusBar1.ItemLinks.Add(this.progressBarEditItem1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barItemHyperlink1);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem3);
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticItem4);
            this.ribbonStatusBar1.ItemLinks.Add(this.zoomTrackBarEditItem1);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 1680);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(6);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(2246, 62);
            // 
            // PrintPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(2246, 1742);
            this.Controls.Add(this.documentViewer1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "PrintPreviewForm";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "Print Preview";
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentViewerRibbonController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        /// <summary>
        /// Container that InitializeComponent passes to the non-visual components it creates;
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraPrinting.Preview.DocumentViewer documentViewer1;
        private DevExpress.XtraPrinting.Preview.DocumentViewerRibbonController documentViewerRibbonController1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miDocumentMap;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miParameters;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miFind;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPageSettings;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPrint;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPrintDirect;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPageSetup;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miEditPageHeaderFooter;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miScaling;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPointer;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miHandTool;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miMagnifier;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miZoomOut;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miZoomIn;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miZoom;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miFirstPage;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPreviousPage;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miNextPage;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miLastPage;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miMultiplePages;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miFillBackground;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSetWatermark;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportFile;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendMail;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miClosePreview;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miOrientation;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miPaperSize;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miMargins;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendPdf;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendMht;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendRtf;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendXls;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendXlsx;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendCsv;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendTxt;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSendGraphic;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportPdf;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportHtm;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportMht;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportRtf;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportXls;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportXlsx;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportCsv;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportTxt;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miExportGraphic;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miLoadDocument;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem miSaveDocument;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraPrinting.Preview.ProgressBarEditItem progressBarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem barItemHyperlink1;
        private DevExpress.XtraBars.BarButtonItem barStaticItem3;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem barStaticItem4;
        private DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem zoomTrackBarEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPage previewRibbonPage1;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup1;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup2;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup3;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup4;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup5;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup6;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRibbonPageGroup previewRibbonPageGroup7;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        /// <summary>
        /// Document source of documentViewer1 and owner of printableComponentLink1. The constructor
        /// and close handler read and write its PageSettings and Watermark.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        /// <summary>
        /// Registered in printingSystem1's Links and set to landscape in the designer; it renders
        /// the assigned Component into the printing system.
        /// </summary>
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
    }
}
