#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;

#endregion

internal partial class WatchWindow
{
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private IContainer components = null;
	private ToolStrip toolStrip1;
	private ToolStripButton btnAddWatch;
	private ToolStripButton btnClearWatched;
	private ToolStripButton btnUndo;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton btnExportWatched;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripButton btnAutoOpen;
	private ToolStripSeparator toolStripSeparator3;
	private ToolStripButton btnSave;
	private ToolStripSeparator toolStripSeparator4;
	private ToolStripButton btnReport;
	private ToolStripButton btnMoveUp;
	private ToolStripButton btnMoveDown;
	private ToolStripButton btnDecode;
	private ToolStripSeparator toolStripSeparator5;
	private ToolTip toolTipProvider;
	private ToolStripButton toolStripButton1;
	private ToolStripSeparator btnHelp;
	private ToolStripSeparator toolStripSeparator6;
	private ZensaLor.Devexpress.FillGridControl watchedItemsList;
	private ZensaLor.Devexpress.FillGridView gridView1;
	private ZensaLor.Devexpress.FillGridColumn PathColumn;
	private ZensaLor.Devexpress.FillGridColumn ValueColumn;
	private ZensaLor.Devexpress.FillGridColumn ResultColumn;
	private ToolStripSeparator toolStripSeparator7;
	private ToolStripButton btnAddAllTreeView;
	private ToolStripButton btnAddAllText;
	private ToolStripButton btnAddAllHl7Source;
	private ToolStripSeparator toolStripSeparator8;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
	void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchWindow));
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.btnSave = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.btnAddWatch = new System.Windows.Forms.ToolStripButton();
		this.btnClearWatched = new System.Windows.Forms.ToolStripButton();
		this.btnUndo = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
		this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
		this.btnDecode = new System.Windows.Forms.ToolStripButton();
		this.btnAutoOpen = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.btnAddAllTreeView = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.btnAddAllText = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.btnAddAllHl7Source = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.btnExportWatched = new System.Windows.Forms.ToolStripButton();
		this.btnReport = new System.Windows.Forms.ToolStripButton();
		this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
		this.btnHelp = new System.Windows.Forms.ToolStripSeparator();
		this.toolTipProvider = new System.Windows.Forms.ToolTip(this.components);
		this.watchedItemsList = new ZensaLor.Devexpress.FillGridControl();
		this.gridView1 = new ZensaLor.Devexpress.FillGridView();
		this.PathColumn = new ZensaLor.Devexpress.FillGridColumn();
		this.ValueColumn = new ZensaLor.Devexpress.FillGridColumn();
		this.ResultColumn = new ZensaLor.Devexpress.FillGridColumn();
		this.toolStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.watchedItemsList)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
		this.SuspendLayout();
		// 
		// toolStrip1
		// 
		this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStrip1.ImageScalingSize = new System.Drawing.Size(16, 16);
		this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.btnSave,
        this.toolStripSeparator3,
        this.btnAddWatch,
        this.btnClearWatched,
        this.btnUndo,
        this.toolStripSeparator7,
        this.btnMoveUp,
        this.btnMoveDown,
        this.toolStripSeparator8,
        this.toolStripSeparator6,
        this.btnDecode,
        this.btnAutoOpen,
        this.toolStripSeparator1,
        this.btnAddAllTreeView,
        this.toolStripSeparator2,
        this.btnAddAllText,
        this.toolStripSeparator4,
        this.btnAddAllHl7Source,
        this.toolStripSeparator5,
        this.btnExportWatched,
        this.btnReport,
        this.toolStripButton1,
        this.btnHelp});
		this.toolStrip1.Location = new System.Drawing.Point(0, 0);
		this.toolStrip1.Name = "toolStrip1";
		this.toolStrip1.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
		this.toolStrip1.ShowItemToolTips = false;
		this.toolStrip1.Size = new System.Drawing.Size(1679, 39);
		this.toolStrip1.TabIndex = 1;
		this.toolStrip1.Text = "toolStrip1";
		// 
		// btnSave
		// 
		this.btnSave.Image = global::ZensaLor.Properties.Resources.save16;
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(101, 36);
		this.btnSave.Text = "&Save list";
		this.btnSave.ToolTipText = "Save this list (Ctrl-S)";
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
		// 
		// btnAddWatch
		// 
		this.btnAddWatch.Image = global::ZensaLor.Properties.Resources.AddWatch;
		this.btnAddWatch.Name = "btnAddWatch";
		this.btnAddWatch.Size = new System.Drawing.Size(94, 36);
		this.btnAddWatch.Text = "&Watch";
		this.btnAddWatch.ToolTipText = "Add an entry (Ctrl+Space)";
		this.btnAddWatch.Click += new System.EventHandler(this.btnAddWatch_Click);
		// 
		// btnClearWatched
		// 
		this.btnClearWatched.Image = global::ZensaLor.Properties.Resources.ClearGroup;
		this.btnClearWatched.ImageTransparentColor = System.Drawing.Color.Transparent;
		this.btnClearWatched.Name = "btnClearWatched";
		this.btnClearWatched.Size = new System.Drawing.Size(105, 36);
		this.btnClearWatched.Text = "Clear list";
		this.btnClearWatched.ToolTipText = "Clear list (Ctrl+G)";
		// 
		// btnUndo
		// 
		this.btnUndo.Enabled = false;
		this.btnUndo.Image = global::ZensaLor.Properties.Resources.Undo;
		this.btnUndo.ImageTransparentColor = System.Drawing.Color.Transparent;
		this.btnUndo.Name = "btnUndo";
		this.btnUndo.Size = new System.Drawing.Size(109, 36);
		this.btnUndo.Text = "&Undo clear";
		this.btnUndo.ToolTipText = "Undo clear (Shift+Alt+Z)";
		// 
		// toolStripSeparator7
		// 
		this.toolStripSeparator7.Name = "toolStripSeparator7";
		this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
		// 
		// btnMoveUp
		// 
		this.btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnMoveUp.Image = global::ZensaLor.Properties.Resources.Up;
		this.btnMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnMoveUp.Name = "btnMoveUp";
		this.btnMoveUp.Size = new System.Drawing.Size(36, 36);
		this.btnMoveUp.ToolTipText = "Move up selected item";
		// 
		// btnMoveDown
		// 
		this.btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.btnMoveDown.Image = global::ZensaLor.Properties.Resources.Down;
		this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnMoveDown.Name = "btnMoveDown";
		this.btnMoveDown.Size = new System.Drawing.Size(36, 36);
		this.btnMoveDown.ToolTipText = "Move down selected item";
		// 
		// toolStripSeparator8
		// 
		this.toolStripSeparator8.Name = "toolStripSeparator8";
		this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
		// 
		// toolStripSeparator6
		// 
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
		// 
		// btnDecode
		// 
		this.btnDecode.Checked = true;
		this.btnDecode.CheckOnClick = true;
		this.btnDecode.CheckState = System.Windows.Forms.CheckState.Checked;
		this.btnDecode.Image = global::ZensaLor.Properties.Resources.Decode;
		this.btnDecode.Name = "btnDecode";
		this.btnDecode.Size = new System.Drawing.Size(133, 36);
		this.btnDecode.Text = "Show &decoded";
		this.btnDecode.ToolTipText = "View value as decoded / plain text  (Shift+F)";
		this.btnDecode.Click += new System.EventHandler(this.btnDecode_Click);
		// 
		// btnAutoOpen
		// 
		this.btnAutoOpen.CheckOnClick = true;
		this.btnAutoOpen.Image = global::ZensaLor.Properties.Resources.HighlightField_16x16;
		this.btnAutoOpen.Name = "btnAutoOpen";
		this.btnAutoOpen.Size = new System.Drawing.Size(150, 36);
		this.btnAutoOpen.Text = "&Navigate to field";
		this.btnAutoOpen.ToolTipText = "When enabled, also navigate to field when positioned on watch field";
		this.btnAutoOpen.Click += new System.EventHandler(this.AutoOpenChanged);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
		// 
		// btnAddAllTreeView
		// 
		this.btnAddAllTreeView.Checked = true;
		this.btnAddAllTreeView.CheckState = System.Windows.Forms.CheckState.Checked;
		this.btnAddAllTreeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.btnAddAllTreeView.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAllTreeView.Image")));
		this.btnAddAllTreeView.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnAddAllTreeView.Name = "btnAddAllTreeView";
		this.btnAddAllTreeView.Size = new System.Drawing.Size(105, 36);
		this.btnAddAllTreeView.Text = "Tree view";
		this.btnAddAllTreeView.ToolTipText = "Add all to watch list";
		this.btnAddAllTreeView.Click += new System.EventHandler(this.AddAllTreeViewClicked);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
		// 
		// btnAddAllText
		// 
		this.btnAddAllText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.btnAddAllText.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAllText.Image")));
		this.btnAddAllText.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnAddAllText.Name = "btnAddAllText";
		this.btnAddAllText.Size = new System.Drawing.Size(105, 36);
		this.btnAddAllText.Text = "&Text";
		this.btnAddAllText.ToolTipText = "Add all to watch list";
		this.btnAddAllText.Click += new System.EventHandler(this.AddAllTextClicked);
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
		// 
		// btnAddAllHl7Source
		// 
		this.btnAddAllHl7Source.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.btnAddAllHl7Source.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAllHl7Source.Image")));
		this.btnAddAllHl7Source.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.btnAddAllHl7Source.Name = "btnAddAllHl7Source";
		this.btnAddAllHl7Source.Size = new System.Drawing.Size(105, 36);
		this.btnAddAllHl7Source.Text = "&Binary";
		this.btnAddAllHl7Source.ToolTipText = "Add all to watch list";
		this.btnAddAllHl7Source.Click += new System.EventHandler(this.AddAllHl7SourceClicked);
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = "toolStripSeparator5";
		this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
		// 
		// btnExportWatched
		// 
		this.btnExportWatched.Image = global::ZensaLor.Properties.Resources.Excel;
		this.btnExportWatched.Name = "btnExportWatched";
		this.btnExportWatched.Size = new System.Drawing.Size(118, 36);
		this.btnExportWatched.Text = "Export to ...";
		this.btnExportWatched.ToolTipText = "Export to another format";
		this.btnExportWatched.Click += new System.EventHandler(this.ExportClicked);
		// 
		// btnReport
		// 
		this.btnReport.Image = global::ZensaLor.Properties.Resources.Report_16x16;
		this.btnReport.Name = "btnReport";
		this.btnReport.Size = new System.Drawing.Size(121, 36);
		this.btnReport.Text = "&Print";
		this.btnReport.ToolTipText = "Print watch list (Ctrl+P)";
		this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
		// 
		// toolStripButton1
		// 
		this.toolStripButton1.Image = global::ZensaLor.Properties.Resources.Help_2_16x16;
		this.toolStripButton1.Name = "toolStripButton1";
		this.toolStripButton1.Size = new System.Drawing.Size(101, 36);
		this.toolStripButton1.Text = "He&lp";
		this.toolStripButton1.ToolTipText = "Help on HL7 path format";
		this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
		// 
		// btnHelp
		// 
		this.btnHelp.Name = "btnHelp";
		this.btnHelp.Size = new System.Drawing.Size(6, 39);
		// 
		// watchedItemsList
		// 
		this.watchedItemsList.AllowDrop = true;
		this.watchedItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.watchedItemsList.Location = new System.Drawing.Point(0, 39);
		this.watchedItemsList.MainView = this.gridView1;
		this.watchedItemsList.Name = "watchedItemsList";
		this.watchedItemsList.Size = new System.Drawing.Size(1679, 246);
		this.watchedItemsList.TabIndex = 2;
		this.watchedItemsList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView1});
		// 
		// gridView1
		// 
		this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.PathColumn,
        this.ValueColumn,
        this.ResultColumn});
		this.gridView1.GridControl = this.watchedItemsList;
		this.gridView1.Name = "gridView1";
		this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.AllowCsvFormat = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.AllowExcelFormat = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.AllowHtmlFormat = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.AllowRtfFormat = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.AllowTxtFormat = DevExpress.Utils.DefaultBoolean.False;
		this.gridView1.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.Formatted;
		this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
		this.gridView1.OptionsFilter.AllowFilterEditor = false;
		this.gridView1.OptionsFind.AllowFindPanel = false;
		this.gridView1.OptionsMenu.EnableColumnMenu = false;
		this.gridView1.OptionsMenu.EnableFooterMenu = false;
		this.gridView1.OptionsMenu.ShowAutoFilterRowItem = false;
		this.gridView1.OptionsSelection.MultiSelect = true;
		this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
		this.gridView1.OptionsView.EnableAppearanceOddRow = true;
		this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
		this.gridView1.OptionsView.ShowDetailButtons = false;
		this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
		this.gridView1.OptionsView.ShowGroupPanel = false;
		// 
		// PathColumn
		// 
		this.PathColumn.Caption = "Path";
		this.PathColumn.FieldName = "Path";
		this.PathColumn.FillEmptySpace = false;
		this.PathColumn.MinWidth = 50;
		this.PathColumn.Name = "PathColumn";
		this.PathColumn.ToolTip = "Path into HL7 message";
		this.PathColumn.Visible = true;
		this.PathColumn.VisibleIndex = 0;
		this.PathColumn.Width = 50;
		// 
		// ValueColumn
		// 
		this.ValueColumn.Caption = "Description";
		this.ValueColumn.FieldName = "Description";
		this.ValueColumn.FillEmptySpace = false;
		this.ValueColumn.MinWidth = 100;
		this.ValueColumn.Name = "ValueColumn";
		this.ValueColumn.OptionsColumn.AllowEdit = false;
		this.ValueColumn.ToolTip = "Description";
		this.ValueColumn.Visible = true;
		this.ValueColumn.VisibleIndex = 1;
		this.ValueColumn.Width = 698;
		// 
		// ResultColumn
		// 
		this.ResultColumn.Caption = "Value";
		this.ResultColumn.FieldName = "Value";
		this.ResultColumn.FillEmptySpace = false;
		this.ResultColumn.MinWidth = 100;
		this.ResultColumn.Name = "ResultColumn";
		this.ResultColumn.ToolTip = "Value for given path";
		this.ResultColumn.Visible = true;
		this.ResultColumn.VisibleIndex = 2;
		this.ResultColumn.Width = 525;
		// 
		// WatchWindow
		// 
		this.AutoHidePortion = 0.4D;
		this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 26F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1679, 285);
		this.CloseButton = false;
		this.CloseButtonVisible = false;
		this.Controls.Add(this.watchedItemsList);
		this.Controls.Add(this.toolStrip1);
		this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
		this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.HideOnClose = true;
		this.Name = "WatchWindow";
		this.toolStrip1.ResumeLayout(false);
		this.toolStrip1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.watchedItemsList)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion
}
