using System;
using System.Windows.Forms;

partial class SegmentViewer
{
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.dataGridView = new ZensaLor.Common.Controls.ZensaLorDataGridView();
        this.indexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.labelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.fieldColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.visibleFieldsToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.viewPathToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.messageHeaderToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.menuStripMessageHeader = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.moveDownToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.dropDownButtonToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
        this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportToExceltoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportToPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
        this.printtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.menuStripGridReadOnly = new System.Windows.Forms.ToolStripButton();
        this.topLabel = new System.Windows.Forms.ToolStripLabel();
        this.leftLabel = new System.Windows.Forms.ToolStripLabel();
        this.splitContainer = new System.Windows.Forms.SplitContainer();
        this.codeValueDataGridView = new ZensaLor.Common.Controls.ZensaLorDataGridView();
        this.codeValuesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.codeValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.dataGridViewLastColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.codeValueToolStrip = new System.Windows.Forms.ToolStrip();
        this.codeValuesToolStripLabel = new System.Windows.Forms.ToolStripLabel();
        this.codeValueLabelToolStripLabel = new System.Windows.Forms.ToolStripLabel();
        this.pathTreeColumn = new Aga.Controls.Tree.TreeColumn();
        this.valueTreeColumn = new Aga.Controls.Tree.TreeColumn();
        this.descriptionTreeColumn = new Aga.Controls.Tree.TreeColumn();
        this.nodeTextBoxPath = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeTextBoxValue = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        this.nodeTextBoxDescription = new Aga.Controls.Tree.NodeControls.NodeTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
        this.toolStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.codeValueDataGridView)).BeginInit();
        this.codeValueToolStrip.SuspendLayout();
        this.SuspendLayout();
        //
        // dataGridView
        //
        this.dataGridView.AllowUserToAddRows = false;
        this.dataGridView.AllowUserToDeleteRows = false;
        this.dataGridView.AllowUserToResizeRows = false;
        this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
        this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.indexColumn,
        this.valueColumn,
        this.labelColumn,
        this.fieldColumn,
        this.descriptionColumn});
        this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
        this.dataGridView.Location = new System.Drawing.Point(0, 25);
        this.dataGridView.MultiSelect = false;
        this.dataGridView.Name = "dataGridView";
        this.dataGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.dataGridView.RowHeadersWidth = 20;
        this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView.Size = new System.Drawing.Size(608, 422);
        this.dataGridView.TabIndex = 0;
        this.dataGridView.VirtualMode = true;
        this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.OnCellValidating);
        this.dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGridView_CellValueNeeded);
        this.dataGridView.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
        // 
        // indexColumn
        //
        this.indexColumn.DefaultCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.FromArgb(224, 224, 224) };
        this.indexColumn.FillWeight = 25F;
        this.indexColumn.HeaderText = StringResolver.LookupString(42589);
        this.indexColumn.Name = "Index";
        this.indexColumn.ReadOnly = true;
        this.indexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.indexColumn.Width = 35;
        // 
        // valueColumn
        //
        this.valueColumn.FillWeight = 200F;
        this.valueColumn.HeaderText = StringResolver.LookupString(41797);
        this.valueColumn.MinimumWidth = 200;
        this.valueColumn.Name = "Value";
        this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.valueColumn.Width = 200;
        // 
        // labelColumn
        //
        this.labelColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.labelColumn.DefaultCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.FromArgb(224, 224, 224) };
        this.labelColumn.HeaderText = "Label";
        this.labelColumn.MinimumWidth = 27;
        this.labelColumn.Name = "Label";
        this.labelColumn.ReadOnly = true;
        this.labelColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.labelColumn.Width = 27;
        // 
        // fieldColumn
        //
        this.fieldColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.fieldColumn.DefaultCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.FromArgb(224, 224, 224) };
        this.fieldColumn.HeaderText = "Field";
        this.fieldColumn.MinimumWidth = 30;
        this.fieldColumn.Name = "Path";
        this.fieldColumn.ReadOnly = true;
        this.fieldColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.fieldColumn.Width = 30;
        // 
        // descriptionColumn
        //
        this.descriptionColumn.DefaultCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.Color.FromArgb(224, 224, 224) };
        this.descriptionColumn.HeaderText = "Description";
        this.descriptionColumn.MinimumWidth = 100;
        this.descriptionColumn.Name = "Description";
        this.descriptionColumn.ReadOnly = true;
        this.descriptionColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        this.descriptionColumn.Width = 294;
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.visibleFieldsToolStripButton,
        this.viewPathToolStripButton,
        this.messageHeaderToolStripButton,
        this.menuStripMessageHeader,
        this.toolStripSeparator8,
        this.moveUpToolStripButton,
        this.moveDownToolStripButton,
        this.toolStripSeparator2,
        this.dropDownButtonToolStripSplitButton,
        this.toolStripSeparator4,
        this.menuStripGridReadOnly,
        this.topLabel,
        this.leftLabel});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
        this.toolStrip.Size = new System.Drawing.Size(608, 25);
        this.toolStrip.TabIndex = 1;
        this.toolStrip.Text = "toolStrip";
        // 
        // messageHeaderToolStripButton
        // 
        this.messageHeaderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.messageHeaderToolStripButton.Image = global::ZensaLor.Properties.Resources.ViewComponents;
        this.messageHeaderToolStripButton.Name = "messageHeaderToolStripButton";
        this.messageHeaderToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.messageHeaderToolStripButton.Text = "Label";
        this.messageHeaderToolStripButton.ToolTipText = "Sub-component view";
        this.messageHeaderToolStripButton.Click += new System.EventHandler(this.messageHeaderToolStripButton_Click);
        // 
        // readOnlyToolStripButton
        // 
        this.menuStripGridReadOnly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.menuStripGridReadOnly.Image = global::ZensaLor.Properties.Resources.EditTable;
        this.menuStripGridReadOnly.Name = "readOnlyToolStripButton";
        this.menuStripGridReadOnly.Size = new System.Drawing.Size(23, 22);
        this.menuStripGridReadOnly.Visible = false;
        this.menuStripGridReadOnly.Click += new System.EventHandler(this.ReadOnlyMenuItemClick);
        // 
        // viewPathToolStripButton
        // 
        this.viewPathToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.viewPathToolStripButton.Image = global::ZensaLor.Properties.Resources.ViewFields;
        this.viewPathToolStripButton.Name = "viewPathToolStripButton";
        this.viewPathToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.viewPathToolStripButton.Text = "Label";
        this.viewPathToolStripButton.ToolTipText = "Restricted View";
        this.viewPathToolStripButton.Click += new System.EventHandler(this.viewPathToolStripButton_Click);
        // 
        // visibleFieldsToolStripButton
        // 
        this.visibleFieldsToolStripButton.CheckOnClick = true;
        this.visibleFieldsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.visibleFieldsToolStripButton.Image = global::ZensaLor.Properties.Resources.ViewSegments;
        this.visibleFieldsToolStripButton.Name = "visibleFieldsToolStripButton";
        this.visibleFieldsToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.visibleFieldsToolStripButton.Text = "Label";
        this.visibleFieldsToolStripButton.ToolTipText = "Visible Fields";
        this.visibleFieldsToolStripButton.Click += new System.EventHandler(this.visibleFieldsToolStripButton_Click);
        // 
        // menuStripMessageHeader
        // 
        this.menuStripMessageHeader.Checked = true;
        this.menuStripMessageHeader.CheckState = System.Windows.Forms.CheckState.Checked;
        this.menuStripMessageHeader.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.menuStripMessageHeader.Image = global::ZensaLor.Properties.Resources.Decode;
        this.menuStripMessageHeader.Name = "menuStripMessageHeader";
        this.menuStripMessageHeader.Size = new System.Drawing.Size(23, 22);
        this.menuStripMessageHeader.Text = "Label";
        this.menuStripMessageHeader.Click += new System.EventHandler(this.DecodeValuesClick);
        // 
        // toolStripSeparator8
        // 
        this.toolStripSeparator8.Name = "toolStripSeparator8";
        this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
        // 
        // moveUpToolStripButton
        // 
        this.moveUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveUpToolStripButton.Image = global::ZensaLor.Properties.Resources.Up;
        this.moveUpToolStripButton.Name = "moveUpToolStripButton";
        this.moveUpToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.moveUpToolStripButton.Text = "Label";
        this.moveUpToolStripButton.ToolTipText = "Move Up";
        this.moveUpToolStripButton.Click += new System.EventHandler(this.moveUpToolStripButton_Click);
        // 
        // moveDownToolStripButton
        // 
        this.moveDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveDownToolStripButton.Image = global::ZensaLor.Properties.Resources.Down;
        this.moveDownToolStripButton.Name = "moveDownToolStripButton";
        this.moveDownToolStripButton.Size = new System.Drawing.Size(23, 22);
        this.moveDownToolStripButton.ToolTipText = "Move Down";
        this.moveDownToolStripButton.Click += new System.EventHandler(this.moveDownToolStripButton_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
        // 
        // dropDownButtonToolStripSplitButton
        // 
        this.dropDownButtonToolStripSplitButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.dropDownButtonToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.copyToolStripMenuItem,
        this.exportToExceltoolStripMenuItem,
        this.exportToPDFToolStripMenuItem,
        this.toolStripSeparator23,
        this.printtoolStripMenuItem});
        this.dropDownButtonToolStripSplitButton.Image = global::ZensaLor.Properties.Resources.Grid;
        this.dropDownButtonToolStripSplitButton.Name = "dropDownButtonToolStripSplitButton";
        this.dropDownButtonToolStripSplitButton.Size = new System.Drawing.Size(72, 22);
        this.dropDownButtonToolStripSplitButton.Text = "Export";
        this.dropDownButtonToolStripSplitButton.ButtonClick += new System.EventHandler(this.dropDownButtonToolStripSplitButton_ButtonClick);
        // 
        // copyToolStripMenuItem
        // 
        this.copyToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Copy_16x16;
        this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
        this.copyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
        this.copyToolStripMenuItem.Text = "Copy";
        this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
        //
        // exportToExceltoolStripMenuItem
        //
        this.exportToExceltoolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Excel;
        this.exportToExceltoolStripMenuItem.Name = "exportToExceltoolStripMenuItem";
        this.exportToExceltoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
        this.exportToExceltoolStripMenuItem.Text = "Export to Excel";
        this.exportToExceltoolStripMenuItem.Click += new System.EventHandler(this.exportToExceltoolStripMenuItem_Click);
        //
        // exportToPDFToolStripMenuItem
        // 
        this.exportToPDFToolStripMenuItem.Image = global::ZensaLor.Properties.Resources.ExportToPDF_16x16;
        this.exportToPDFToolStripMenuItem.Name = "exportToPDFToolStripMenuItem";
        this.exportToPDFToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
        this.exportToPDFToolStripMenuItem.Text = "Export to PDF";
        this.exportToPDFToolStripMenuItem.Click += new System.EventHandler(this.exportToPDFToolStripMenuItem_Click);
        // 
        // toolStripSeparator23
        // 
        this.toolStripSeparator23.Name = "toolStripSeparator23";
        this.toolStripSeparator23.Size = new System.Drawing.Size(168, 6);
        // 
        // printtoolStripMenuItem
        //
        this.printtoolStripMenuItem.Image = global::ZensaLor.Properties.Resources.Printer_16x16;
        this.printtoolStripMenuItem.Name = "printtoolStripMenuItem";
        this.printtoolStripMenuItem.Size = new System.Drawing.Size(171, 22);
        this.printtoolStripMenuItem.Text = "Print";
        this.printtoolStripMenuItem.Click += new System.EventHandler(this.printtoolStripMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
        // 
        // topLabel
        // 
        this.topLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.topLabel.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
        this.topLabel.Name = "topLabel";
        this.topLabel.Size = new System.Drawing.Size(39, 22);
        this.topLabel.Text = StringResolver.LookupString(33864);
        // 
        // leftLabel
        // 
        this.leftLabel.Name = "leftLabel";
        this.leftLabel.Size = new System.Drawing.Size(67, 22);
        this.leftLabel.Text = "Description";
        // 
        // splitContainer
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.Location = new System.Drawing.Point(0, 0);
        this.splitContainer.Name = "splitContainer";
        this.splitContainer.Panel1.Controls.Add(this.dataGridView);
        this.splitContainer.Panel1.Controls.Add(this.toolStrip);
        this.splitContainer.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.splitContainer.Panel2.CausesValidation = false;
        this.splitContainer.Panel2.Controls.Add(this.codeValueDataGridView);
        this.splitContainer.Panel2.Controls.Add(this.codeValueToolStrip);
        this.splitContainer.Size = new System.Drawing.Size(801, 447);
        this.splitContainer.SplitterDistance = 608;
        this.splitContainer.SplitterWidth = 3;
        this.splitContainer.TabIndex = 7;
        // 
        // codeValueDataGridView
        // 
        this.codeValueDataGridView.AllowUserToAddRows = false;
        this.codeValueDataGridView.AllowUserToDeleteRows = false;
        this.codeValueDataGridView.AllowUserToResizeRows = false;
        this.codeValueDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
        this.codeValueDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
        this.codeValueDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.codeValueDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.codeValuesColumn,
        this.codeValueColumn,
        this.dataGridViewLastColumn});
        this.codeValueDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.codeValueDataGridView.Location = new System.Drawing.Point(0, 25);
        this.codeValueDataGridView.Name = "codeValueDataGridView";
        this.codeValueDataGridView.ReadOnly = true;
        this.codeValueDataGridView.RowHeadersVisible = false;
        this.codeValueDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.codeValueDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.codeValueDataGridView.ShowEditingIcon = false;
        this.codeValueDataGridView.Size = new System.Drawing.Size(190, 422);
        this.codeValueDataGridView.TabIndex = 7;
        // 
        // codeValuesColumn
        // 
        this.codeValuesColumn.DataPropertyName = "Code";
        this.codeValuesColumn.FillWeight = 50F;
        this.codeValuesColumn.HeaderText = "Code";
        this.codeValuesColumn.Name = "CodeValue";
        this.codeValuesColumn.ReadOnly = true;
        this.codeValuesColumn.Width = 57;
        // 
        // codeValueColumn
        // 
        this.codeValueColumn.DataPropertyName = "Description";
        this.codeValueColumn.HeaderText = "Description";
        this.codeValueColumn.Name = "CodeValueDescription";
        this.codeValueColumn.ReadOnly = true;
        this.codeValueColumn.Width = 85;
        // 
        // dataGridViewTextBoxColumn3
        // 
        this.dataGridViewLastColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.dataGridViewLastColumn.HeaderText = "";
        this.dataGridViewLastColumn.MinimumWidth = 2;
        this.dataGridViewLastColumn.Name = "dataGridViewTextBoxColumn3";
        this.dataGridViewLastColumn.ReadOnly = true;
        this.dataGridViewLastColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // codeValueToolStrip
        // 
        this.codeValueToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.codeValueToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.codeValuesToolStripLabel,
        this.codeValueLabelToolStripLabel});
        this.codeValueToolStrip.Location = new System.Drawing.Point(0, 0);
        this.codeValueToolStrip.Name = "codeValueToolStrip";
        this.codeValueToolStrip.Size = new System.Drawing.Size(190, 25);
        this.codeValueToolStrip.TabIndex = 6;
        this.codeValueToolStrip.Text = "toolStrip1";
        // 
        // codeValuesToolStripLabel
        // 
        this.codeValuesToolStripLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeValuesToolStripLabel.Name = "codeValuesToolStripLabel";
        this.codeValuesToolStripLabel.Size = new System.Drawing.Size(22, 22);
        this.codeValuesToolStripLabel.Text = "N/A";
        // 
        // codeValueLabelToolStripLabel
        // 
        this.codeValueLabelToolStripLabel.Name = "dataGridViewTextBoxColumn1";
        this.codeValueLabelToolStripLabel.Size = new System.Drawing.Size(79, 22);
        this.codeValueLabelToolStripLabel.Text = "Code values";
        // 
        // pathTreeColumn
        // 
        this.pathTreeColumn.Header = StringResolver.LookupString(42589);
        this.pathTreeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
        this.pathTreeColumn.TooltipText = null;
        this.pathTreeColumn.Width = 100;
        // 
        // valueTreeColumn
        // 
        this.valueTreeColumn.Header = StringResolver.LookupString(41797);
        this.valueTreeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
        this.valueTreeColumn.TooltipText = null;
        this.valueTreeColumn.Width = 200;
        // 
        // descriptionTreeColumn
        // 
        this.descriptionTreeColumn.Header = "Description";
        this.descriptionTreeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
        this.descriptionTreeColumn.TooltipText = null;
        this.descriptionTreeColumn.Width = 200;
        // 
        // nodeTextBoxPath
        // 
        this.nodeTextBoxPath.DataPropertyName = StringResolver.LookupString(33864);
        this.nodeTextBoxPath.IncrementalSearchEnabled = true;
        this.nodeTextBoxPath.LeftMargin = 3;
        this.nodeTextBoxPath.ParentColumn = this.pathTreeColumn;
        this.nodeTextBoxPath.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        // 
        // nodeTextBoxValue
        // 
        this.nodeTextBoxValue.DataPropertyName = StringResolver.LookupString(41797);
        this.nodeTextBoxValue.EditEnabled = true;
        this.nodeTextBoxValue.EditOnClick = true;
        this.nodeTextBoxValue.IncrementalSearchEnabled = true;
        this.nodeTextBoxValue.LeftMargin = 3;
        this.nodeTextBoxValue.ParentColumn = this.valueTreeColumn;
        this.nodeTextBoxValue.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        // 
        // nodeTextBoxDescription
        // 
        this.nodeTextBoxDescription.DataPropertyName = "Description";
        this.nodeTextBoxDescription.IncrementalSearchEnabled = true;
        this.nodeTextBoxDescription.LeftMargin = 3;
        this.nodeTextBoxDescription.ParentColumn = this.descriptionTreeColumn;
        this.nodeTextBoxDescription.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
        // 
        // ZensaLorUserControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.splitContainer);
        this.Name = "ZensaLorUserControl";
        this.Size = new System.Drawing.Size(801, 447);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel1.PerformLayout();
        this.splitContainer.Panel2.ResumeLayout(false);
        this.splitContainer.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.codeValueDataGridView)).EndInit();
        this.codeValueToolStrip.ResumeLayout(false);
        this.codeValueToolStrip.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion Windows Form Designer generated code

    private ZensaLor.Common.Controls.ZensaLorDataGridView dataGridView;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton viewPathToolStripButton;
    private System.Windows.Forms.ToolStripButton menuStripMessageHeader;
    private System.Windows.Forms.ToolStripLabel topLabel;
    private System.Windows.Forms.ToolStripButton messageHeaderToolStripButton;
    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.ToolStrip codeValueToolStrip;
    private System.Windows.Forms.ToolStripLabel codeValueLabelToolStripLabel;
    private System.Windows.Forms.ToolStripLabel codeValuesToolStripLabel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripButton moveUpToolStripButton;
    private System.Windows.Forms.ToolStripButton moveDownToolStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton menuStripGridReadOnly;
    private System.Windows.Forms.ToolStripLabel leftLabel;
    private System.Windows.Forms.ToolStripButton visibleFieldsToolStripButton;
    private System.Windows.Forms.ToolStripSplitButton dropDownButtonToolStripSplitButton;
    private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportToExceltoolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportToPDFToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
    private System.Windows.Forms.ToolStripMenuItem printtoolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private ZensaLor.Common.Controls.ZensaLorDataGridView codeValueDataGridView;
    private System.Windows.Forms.DataGridViewTextBoxColumn codeValuesColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn codeValueColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewLastColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn indexColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn labelColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn fieldColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
    private Aga.Controls.Tree.TreeColumn pathTreeColumn;
    private Aga.Controls.Tree.TreeColumn valueTreeColumn;
    private Aga.Controls.Tree.TreeColumn descriptionTreeColumn;
    private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxPath;
    private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxValue;
    private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBoxDescription;
}
