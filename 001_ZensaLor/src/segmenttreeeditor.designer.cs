using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using ZensaLor;
using ZensaLor.Common.Controls;
using ZensaLor.Properties;

partial class SegmentTreeEditor
{
    #region Private Methods

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tsMain = new System.Windows.Forms.ToolStrip();
        this.lblPath = new System.Windows.Forms.ToolStripLabel();
        this.btnOptions = new System.Windows.Forms.ToolStripDropDownButton();
        this.mniAutoExpand = new System.Windows.Forms.ToolStripMenuItem();
        this.mniUseGridlines = new System.Windows.Forms.ToolStripMenuItem();
        this.btnExport = new System.Windows.Forms.ToolStripSplitButton();
        this.mniExportMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
        this.mniExportMenuExcel = new System.Windows.Forms.ToolStripMenuItem();
        this.mniExportMenuPdf = new System.Windows.Forms.ToolStripMenuItem();
        this.btnPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
        this.sepExport = new System.Windows.Forms.ToolStripSeparator();
        this.btnViewSegments = new System.Windows.Forms.ToolStripButton();
        this.btnViewFields = new System.Windows.Forms.ToolStripButton();
        this.sepView = new System.Windows.Forms.ToolStripSeparator();
        this.btnTreeExpandAll = new System.Windows.Forms.ToolStripButton();
        this.btnTreeCollapseAll = new System.Windows.Forms.ToolStripButton();
        this.sepTree = new System.Windows.Forms.ToolStripSeparator();
        this.btnMatchDown = new System.Windows.Forms.ToolStripButton();
        this.btnMatchUp = new System.Windows.Forms.ToolStripButton();
        this.sepMatch = new System.Windows.Forms.ToolStripSeparator();
        this.lblSegmentDescription = new System.Windows.Forms.ToolStripLabel();
        this.spltContainer = new System.Windows.Forms.SplitContainer();
        this.treeView = new Aga.Controls.Tree.TreeViewAdv();
        this.colPath = new Aga.Controls.Tree.TreeColumn();
        this.colName = new Aga.Controls.Tree.TreeColumn();
        this.colRepeat = new Aga.Controls.Tree.TreeColumn();
        this.colOptional = new Aga.Controls.Tree.TreeColumn();
        this.colLength = new Aga.Controls.Tree.TreeColumn();
        this.colType = new Aga.Controls.Tree.TreeColumn();
        this.colDescription = new Aga.Controls.Tree.TreeColumn();
        this.nodePath = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeDescription = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeRepeat = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeOptional = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeLength = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeType = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.codeTableGrid = new global::ZensaLor.Common.Controls.ZensaLorDataGridView();
        this.rowIndexCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.rowDataCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.rowDescriptionCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.tsCodeTable = new System.Windows.Forms.ToolStrip();
        this.lblSelectedPath = new System.Windows.Forms.ToolStripLabel();
        this.lblCodeTable = new System.Windows.Forms.ToolStripLabel();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spltContainer)).BeginInit();
        this.spltContainer.Panel1.SuspendLayout();
        this.spltContainer.Panel2.SuspendLayout();
        this.spltContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.codeTableGrid)).BeginInit();
        this.tsCodeTable.SuspendLayout();
        this.SuspendLayout();
        // 
        // tsMain
        // 
        this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.lblPath,
        this.btnOptions,
        this.btnExport,
        this.sepExport,
        this.btnViewSegments,
        this.btnViewFields,
        this.sepView,
        this.btnTreeExpandAll,
        this.btnTreeCollapseAll,
        this.sepTree,
        this.btnMatchDown,
        this.btnMatchUp,
        this.sepMatch,
        this.lblSegmentDescription});
        this.tsMain.Location = new System.Drawing.Point(0, 0);
        this.tsMain.Name = "tsMain";
        this.tsMain.Padding = new System.Windows.Forms.Padding(2, 0, 1, 0);
        this.tsMain.ShowItemToolTips = false;
        this.tsMain.Size = new System.Drawing.Size(608, 25);
        this.tsMain.TabIndex = 1;
        this.tsMain.Text = "tsMain";
        // 
        // lblPath
        // 
        this.lblPath.AutoSize = false;
        this.lblPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.lblPath.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        this.lblPath.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
        this.lblPath.Name = StringResolver.LookupString(48389);
        this.lblPath.Size = new System.Drawing.Size(150, 22);
        this.lblPath.Text = "MSHÃ¸2";
        this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // btnOptions
        // 
        this.btnOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.btnOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mniAutoExpand,
        this.mniUseGridlines});
        this.btnOptions.Image = global::ZensaLor.Properties.Resources.Properties_16x16;
        this.btnOptions.Name = StringResolver.LookupString(48402);
        this.btnOptions.Size = new System.Drawing.Size(78, 22);
        this.btnOptions.Text = "Options";
        this.btnOptions.ToolTipText = "Additional Options";
        // 
        // mniAutoExpand
        // 
        this.mniAutoExpand.CheckOnClick = true;
        this.mniAutoExpand.Name = "mniAutoExpand";
        this.mniAutoExpand.Size = new System.Drawing.Size(219, 22);
        this.mniAutoExpand.Text = "Auto-Expand Field on Select";
        this.mniAutoExpand.ToolTipText = "Auto-Expand Field on Select";
        this.mniAutoExpand.CheckedChanged += new System.EventHandler(this.OnAutoExpandCheckedChanged);
        // 
        // mniUseGridlines
        // 
        this.mniUseGridlines.CheckOnClick = true;
        this.mniUseGridlines.Name = "mniUseGridlines";
        this.mniUseGridlines.Size = new System.Drawing.Size(219, 22);
        this.mniUseGridlines.Text = "Use Gridlines";
        this.mniUseGridlines.CheckedChanged += new System.EventHandler(this.OnUseGridlinesCheckedChanged);
        // 
        // btnExport
        // 
        this.btnExport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mniExportMenuCopy,
        this.mniExportMenuExcel,
        this.mniExportMenuPdf,
        this.btnPrintPreview});
        this.btnExport.Image = global::ZensaLor.Properties.Resources.Grid;
        this.btnExport.Name = "btnExport";
        this.btnExport.Size = new System.Drawing.Size(72, 22);
        this.btnExport.Text = "Export";
        this.btnExport.ToolTipText = "Export";
        this.btnExport.ButtonClick += new System.EventHandler(this.OnExportButtonClick);
        // 
        // mniExportMenuCopy
        // 
        this.mniExportMenuCopy.Image = global::ZensaLor.Properties.Resources.Copy_16x16;
        this.mniExportMenuCopy.Name = StringResolver.LookupString(49133);
        this.mniExportMenuCopy.Size = new System.Drawing.Size(196, 22);
        this.mniExportMenuCopy.Text = "Copy";
        this.mniExportMenuCopy.Click += new System.EventHandler(this.OnCopyClick);
        // 
        // mniExportMenuExcel
        // 
        this.mniExportMenuExcel.Image = global::ZensaLor.Properties.Resources.Excel;
        this.mniExportMenuExcel.Name = StringResolver.LookupString(49146);
        this.mniExportMenuExcel.Size = new System.Drawing.Size(196, 22);
        this.mniExportMenuExcel.Text = "Export to MS Excel";
        this.mniExportMenuExcel.Click += new System.EventHandler(this.OnExportExcelClick);
        // 
        // mniExportMenuPdf
        // 
        this.mniExportMenuPdf.Image = global::ZensaLor.Properties.Resources.ExportToPDF_16x16;
        this.mniExportMenuPdf.Name = StringResolver.LookupString(49113);
        this.mniExportMenuPdf.Size = new System.Drawing.Size(196, 22);
        this.mniExportMenuPdf.Text = "Export to Pdf";
        this.mniExportMenuPdf.Click += new System.EventHandler(this.OnExportPdfClick);
        // 
        // btnPrintPreview
        // 
        this.btnPrintPreview.Image = global::ZensaLor.Properties.Resources.Printer_16x16;
        this.btnPrintPreview.Name = StringResolver.LookupString(49084);
        this.btnPrintPreview.Size = new System.Drawing.Size(196, 22);
        this.btnPrintPreview.Text = "Print Preview";
        this.btnPrintPreview.ToolTipText = "Show printing dialog";
        this.btnPrintPreview.Click += new System.EventHandler(this.OnPrintPreviewClick);
        // 
        // sepExport
        // 
        this.sepExport.Name = StringResolver.LookupString(47798);
        this.sepExport.Size = new System.Drawing.Size(6, 25);
        // 
        // btnViewSegments
        // 
        this.btnViewSegments.CheckOnClick = true;
        this.btnViewSegments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnViewSegments.Image = global::ZensaLor.Properties.Resources.ViewSegments;
        this.btnViewSegments.Name = StringResolver.LookupString(49011);
        this.btnViewSegments.Size = new System.Drawing.Size(23, 22);
        this.btnViewSegments.Text = "Pin";
        this.btnViewSegments.ToolTipText = "Pin Segments";
        this.btnViewSegments.Click += new System.EventHandler(this.OnViewSegmentsClick);
        // 
        // btnViewFields
        // 
        this.btnViewFields.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnViewFields.Image = global::ZensaLor.Properties.Resources.ViewFields;
        this.btnViewFields.Name = StringResolver.LookupString(48942);
        this.btnViewFields.Size = new System.Drawing.Size(23, 22);
        this.btnViewFields.Text = "Pin";
        this.btnViewFields.ToolTipText = "Pin Fields";
        this.btnViewFields.Click += new System.EventHandler(this.OnViewFieldsClick);
        // 
        // sepView
        // 
        this.sepView.Name = StringResolver.LookupString(47465);
        this.sepView.Size = new System.Drawing.Size(6, 25);
        // 
        // btnTreeExpandAll
        // 
        this.btnTreeExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnTreeExpandAll.Image = global::ZensaLor.Properties.Resources.Expanded;
        this.btnTreeExpandAll.Name = StringResolver.LookupString(45292);
        this.btnTreeExpandAll.Size = new System.Drawing.Size(23, 22);
        this.btnTreeExpandAll.ToolTipText = "Expand All";
        this.btnTreeExpandAll.Click += new System.EventHandler(this.OnExpandAllClick);
        // 
        // btnTreeCollapseAll
        // 
        this.btnTreeCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnTreeCollapseAll.Image = global::ZensaLor.Properties.Resources.Collapsed;
        this.btnTreeCollapseAll.Name = StringResolver.LookupString(45248);
        this.btnTreeCollapseAll.Size = new System.Drawing.Size(23, 22);
        this.btnTreeCollapseAll.ToolTipText = "Collapse All";
        this.btnTreeCollapseAll.Click += new System.EventHandler(this.OnCollapseAllClick);
        // 
        // sepTree
        // 
        this.sepTree.Name = StringResolver.LookupString(42804);
        this.sepTree.Size = new System.Drawing.Size(6, 25);
        // 
        // btnMatchDown
        // 
        this.btnMatchDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnMatchDown.Image = global::ZensaLor.Properties.Resources.Down;
        this.btnMatchDown.Name = StringResolver.LookupString(45272);
        this.btnMatchDown.Size = new System.Drawing.Size(23, 22);
        this.btnMatchDown.ToolTipText = "Next Match";
        this.btnMatchDown.Click += new System.EventHandler(this.OnNextMatchClick);
        // 
        // btnMatchUp
        // 
        this.btnMatchUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnMatchUp.Image = global::ZensaLor.Properties.Resources.Up;
        this.btnMatchUp.Name = StringResolver.LookupString(45240);
        this.btnMatchUp.Size = new System.Drawing.Size(23, 22);
        this.btnMatchUp.Text = "Pin";
        this.btnMatchUp.ToolTipText = "Previous Match";
        this.btnMatchUp.Click += new System.EventHandler(this.OnPreviousMatchClick);
        // 
        // sepMatch
        // 
        this.sepMatch.Name = StringResolver.LookupString(47612);
        this.sepMatch.Size = new System.Drawing.Size(6, 25);
        // 
        // lblSegmentDescription
        // 
        this.lblSegmentDescription.Name = StringResolver.LookupString(45208);
        this.lblSegmentDescription.Size = new System.Drawing.Size(0, 22);
        // 
        // mButtonStripContainer
        // 
        this.spltContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spltContainer.Location = new System.Drawing.Point(0, 0);
        this.spltContainer.Name = "mButtonStripContainer";
        // 
        // mButtonStripContainer.Panel1
        // 
        this.spltContainer.Panel1.Controls.Add(this.treeView);
        this.spltContainer.Panel1.Controls.Add(this.tsMain);
        // 
        // mButtonStripContainer.Panel2
        // 
        this.spltContainer.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.spltContainer.Panel2.CausesValidation = false;
        this.spltContainer.Panel2.Controls.Add(this.codeTableGrid);
        this.spltContainer.Panel2.Controls.Add(this.tsCodeTable);
        this.spltContainer.Size = new System.Drawing.Size(801, 447);
        this.spltContainer.SplitterDistance = 608;
        this.spltContainer.SplitterWidth = 3;
        this.spltContainer.TabIndex = 7;
        // 
        // treeView
        // 
        this.treeView.BackColor = System.Drawing.SystemColors.Window;
        this.treeView.BackColor2 = System.Drawing.SystemColors.Window;
        this.treeView.BackgroundPaintMode = Aga.Controls.Tree.BackgroundPaintMode.Default;
        this.treeView.ColumnHeaderHeight = 23;
        this.treeView.Columns.Add(this.colPath);
        this.treeView.Columns.Add(this.colName);
        this.treeView.Columns.Add(this.colRepeat);
        this.treeView.Columns.Add(this.colOptional);
        this.treeView.Columns.Add(this.colLength);
        this.treeView.Columns.Add(this.colType);
        this.treeView.Columns.Add(this.colDescription);
        this.treeView.DefaultToolTipProvider = null;
        this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.treeView.DragDropMarkColor = System.Drawing.Color.Black;
        this.treeView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.treeView.FullRowSelect = true;
        this.treeView.GridLineStyle = Aga.Controls.Tree.GridLineStyle.Horizontal;
        this.treeView.InactiveSelection = false;
        this.treeView.Indent = 24;
        this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
        this.treeView.LoadOnDemand = true;
        this.treeView.Location = new System.Drawing.Point(0, 25);
        this.treeView.Model = null;
        this.treeView.Name = "treeViewAdv1";
        this.treeView.NodeControls.Add(this.nodePath);
        this.treeView.NodeControls.Add(this.nodeName);
        this.treeView.NodeControls.Add(this.nodeDescription);
        this.treeView.NodeControls.Add(this.nodeRepeat);
        this.treeView.NodeControls.Add(this.nodeOptional);
        this.treeView.NodeControls.Add(this.nodeLength);
        this.treeView.NodeControls.Add(this.nodeType);
        this.treeView.OnVisibleOverride = null;
        this.treeView.RowHeight = 20;
        this.treeView.SelectedNode = null;
        this.treeView.Size = new System.Drawing.Size(608, 422);
        this.treeView.TabIndex = 2;
        this.treeView.Text = "treeViewAdv1";
        this.treeView.UseColumns = true;
        // 
        // colPath
        // 
        this.colPath.Header = "Path";
        this.colPath.MinColumnWidth = 100;
        this.colPath.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colPath.TooltipText = null;
        this.colPath.Width = 100;
        // 
        // colName
        // 
        this.colName.Header = "Name";
        this.colName.MinColumnWidth = 350;
        this.colName.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colName.TooltipText = null;
        this.colName.Width = 350;
        // 
        // colRepeat
        // 
        this.colRepeat.Header = "Rep";
        this.colRepeat.MinColumnWidth = 20;
        this.colRepeat.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colRepeat.TooltipText = "Repetitional";
        this.colRepeat.Width = 20;
        // 
        // colOptional
        // 
        this.colOptional.Header = "Opt";
        this.colOptional.MinColumnWidth = 20;
        this.colOptional.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colOptional.TooltipText = "Optionality";
        this.colOptional.Width = 20;
        // 
        // colLength
        // 
        this.colLength.Header = "Len";
        this.colLength.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colLength.TooltipText = "Maximum length";
        this.colLength.Width = 40;
        // 
        // colType
        // 
        this.colType.Header = "Type";
        this.colType.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colType.TooltipText = "Data Type";
        this.colType.Width = 40;
        // 
        // colDescription
        // 
        this.colDescription.Header = "Description";
        this.colDescription.MinColumnWidth = 200;
        this.colDescription.SortOrder = System.Windows.Forms.SortOrder.None;
        this.colDescription.TooltipText = null;
        this.colDescription.Width = 200;
        // 
        // nodePath
        // 
        this.nodePath.DataPropertyName = "Path";
        this.nodePath.IncrementalSearchEnabled = true;
        this.nodePath.LeftMargin = 3;
        this.nodePath.ParentColumn = this.colPath;
        this.nodePath.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        // 
        // nodeName
        // 
        this.nodeName.DataPropertyName = "Name";
        this.nodeName.EditEnabled = true;
        this.nodeName.EditOnClick = true;
        this.nodeName.IncrementalSearchEnabled = true;
        this.nodeName.LeftMargin = 3;
        this.nodeName.ParentColumn = this.colName;
        this.nodeName.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        // 
        // nodeDescription
        // 
        this.nodeDescription.DataPropertyName = "Description";
        this.nodeDescription.IncrementalSearchEnabled = true;
        this.nodeDescription.LeftMargin = 3;
        this.nodeDescription.ParentColumn = this.colDescription;
        this.nodeDescription.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        // 
        // nodeRepeat
        // 
        this.nodeRepeat.DataPropertyName = "Repetitional";
        this.nodeRepeat.IncrementalSearchEnabled = true;
        this.nodeRepeat.LeftMargin = 3;
        this.nodeRepeat.ParentColumn = this.colRepeat;
        // 
        // nodeOptional
        // 
        this.nodeOptional.DataPropertyName = "Optionality";
        this.nodeOptional.IncrementalSearchEnabled = true;
        this.nodeOptional.LeftMargin = 3;
        this.nodeOptional.ParentColumn = this.colOptional;
        // 
        // nodeLength
        // 
        this.nodeLength.DataPropertyName = "MaxLength";
        this.nodeLength.IncrementalSearchEnabled = true;
        this.nodeLength.LeftMargin = 3;
        this.nodeLength.ParentColumn = this.colLength;
        // 
        // nodeType
        // 
        this.nodeType.DataPropertyName = "DataType";
        this.nodeType.IncrementalSearchEnabled = true;
        this.nodeType.LeftMargin = 3;
        this.nodeType.ParentColumn = this.colType;
        // 
        // codeTableGrid
        // 
        this.codeTableGrid.AllowMoveRows = false;
        this.codeTableGrid.AllowUserToAddRows = false;
        this.codeTableGrid.AllowUserToDeleteRows = false;
        this.codeTableGrid.AllowUserToResizeRows = false;
        this.codeTableGrid.BackgroundColor = System.Drawing.SystemColors.Window;
        this.codeTableGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
        this.codeTableGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.codeTableGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.rowIndexCol,
        this.rowDataCol,
        this.rowDescriptionCol});
        this.codeTableGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.codeTableGrid.Location = new System.Drawing.Point(0, 25);
        this.codeTableGrid.Name = StringResolver.LookupString(45077);
        this.codeTableGrid.ReadOnly = true;
        this.codeTableGrid.RowHeadersVisible = false;
        this.codeTableGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.codeTableGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.codeTableGrid.ShowEditingIcon = false;
        this.codeTableGrid.Size = new System.Drawing.Size(190, 422);
        this.codeTableGrid.TabIndex = 7;
        // 
        // rowIndexCol
        // 
        this.rowIndexCol.DataPropertyName = "Index";
        this.rowIndexCol.FillWeight = 50F;
        this.rowIndexCol.HeaderText = "Index";
        this.rowIndexCol.Name = StringResolver.LookupString(45548);
        this.rowIndexCol.ReadOnly = true;
        this.rowIndexCol.Width = 57;
        // 
        // rowDataCol
        // 
        this.rowDataCol.DataPropertyName = "Description";
        this.rowDataCol.HeaderText = "Description";
        this.rowDataCol.Name = StringResolver.LookupString(45565);
        this.rowDataCol.ReadOnly = true;
        this.rowDataCol.Width = 85;
        // 
        // rowDescriptionCol
        // 
        this.rowDescriptionCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.rowDescriptionCol.HeaderText = "Description";
        this.rowDescriptionCol.MinimumWidth = 2;
        this.rowDescriptionCol.Name = StringResolver.LookupString(45527);
        this.rowDescriptionCol.ReadOnly = true;
        this.rowDescriptionCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // tsCodeTable
        // 
        this.tsCodeTable.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsCodeTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.lblSelectedPath,
        this.lblCodeTable});
        this.tsCodeTable.Location = new System.Drawing.Point(0, 0);
        this.tsCodeTable.Name = StringResolver.LookupString(42823);
        this.tsCodeTable.Size = new System.Drawing.Size(190, 25);
        this.tsCodeTable.TabIndex = 6;
        this.tsCodeTable.Text = "toolStrip1";
        // 
        // lblSelectedPath
        // 
        this.lblSelectedPath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSelectedPath.Name = StringResolver.LookupString(45480);
        this.lblSelectedPath.Size = new System.Drawing.Size(22, 22);
        this.lblSelectedPath.Text = "n/a";
        // 
        // lblCodeTable
        // 
        this.lblCodeTable.Name = StringResolver.LookupString(45449);
        this.lblCodeTable.Size = new System.Drawing.Size(28, 22);
        this.lblCodeTable.Text = "Table:";
        // 
        // treeContextMenu
        // 
        this.treeContextMenu.Name = StringResolver.LookupString(45409);
        this.treeContextMenu.Size = new System.Drawing.Size(153, 26);
        // 
        // SegmentTreeEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.spltContainer);
        this.Name = StringResolver.LookupString(45439);
        this.Size = new System.Drawing.Size(801, 447);
        this.tsMain.ResumeLayout(false);
        this.tsMain.PerformLayout();
        this.spltContainer.Panel1.ResumeLayout(false);
        this.spltContainer.Panel1.PerformLayout();
        this.spltContainer.Panel2.ResumeLayout(false);
        this.spltContainer.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spltContainer)).EndInit();
        this.spltContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.codeTableGrid)).EndInit();
        this.tsCodeTable.ResumeLayout(false);
        this.tsCodeTable.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    #region Private Members

    private ToolStrip tsMain;
    private ToolStripMenuItem mniAutoExpand;
    private ToolStripMenuItem mniUseGridlines;
    private ToolStrip tsCodeTable;
    private ToolStripLabel lblCodeTable;
    private ToolStripLabel lblSelectedPath;
    private ToolStripLabel lblPath;
    private ToolStripDropDownButton btnOptions;
    private ToolStripSplitButton btnExport;
    private ToolStripMenuItem mniExportMenuCopy;
    private ToolStripMenuItem mniExportMenuExcel;
    private ToolStripMenuItem mniExportMenuPdf;
    private ToolStripMenuItem btnPrintPreview;
    private ToolStripSeparator sepExport;
    private ToolStripButton btnViewSegments;
    private ToolStripButton btnViewFields;
    private ToolStripSeparator sepView;
    private ToolStripButton btnTreeExpandAll;
    private ToolStripButton btnTreeCollapseAll;
    private ToolStripSeparator sepTree;
    private ToolStripButton btnMatchUp;
    private ZensaLorDataGridView codeTableGrid;
    private DataGridViewTextBoxColumn rowIndexCol;
    private DataGridViewTextBoxColumn rowDataCol;
    private DataGridViewTextBoxColumn rowDescriptionCol;
    private TreeViewAdv treeView;
    private TreeColumn colPath;
    private TreeColumn colName;
    private TreeColumn colDescription;
    private NodeTextBox nodePath;
    private NodeTextBox nodeName;
    private NodeTextBox nodeDescription;
    private TreeColumn colRepeat;
    private NodeTextBox nodeRepeat;
    private TreeColumn colOptional;
    private NodeTextBox nodeOptional;
    private ToolStripButton btnMatchDown;
    private ToolStripSeparator sepMatch;
    private TreeColumn colLength;
    private NodeTextBox nodeLength;
    private ToolTip toolTip;
    private ToolStripLabel lblSegmentDescription;
    private TreeColumn colType;
    private NodeTextBox nodeType;
    private ContextMenuStrip treeContextMenu;
    private SplitContainer spltContainer;

    #endregion
}
