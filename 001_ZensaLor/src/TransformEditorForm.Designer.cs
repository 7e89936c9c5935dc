using ActiproSoftware.SyntaxEditor;
partial class TransformEditorForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.SplitContainer splitContainer1;
    Hl7SyntaxEditor _textEditor;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton mnuSaveToFile;
    private System.Windows.Forms.ToolStripButton mnuDecrease;
    private System.Windows.Forms.ToolStripButton mnuIncrease;
    private System.Windows.Forms.ToolStripSeparator NeedSaveSeparator;
    private System.Windows.Forms.ToolStripButton runToolStripButton;
    private System.Windows.Forms.ToolStripSeparator helpToolStripSeparator;
    private System.Windows.Forms.ToolStripDropDownButton mnuFile;
    private System.Windows.Forms.ToolStripMenuItem mnuRecent;
    private System.Windows.Forms.ToolStripDropDownButton NeedsSaveToolStripButton;
    private System.Windows.Forms.ToolStripMenuItem mnuShowDescription;
    private System.Windows.Forms.ToolStripButton mnuNewTransform;
    private System.Windows.Forms.ToolStripButton saveToolStripButton;
    private System.Windows.Forms.ToolStripButton mnuSaveAs;
    private System.Windows.Forms.ToolStripSeparator SaveFileSeparator;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem mnuOpen;
    private System.Windows.Forms.ToolStripMenuItem mnuNoRecent;
    private System.Windows.Forms.ToolStripButton addToolStripButton;
    private ZensaLor.Devexpress.DragDropGridControl _transformGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn colEnabled;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit transformItemBindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn colSegment;
    private DevExpress.XtraGrid.Columns.GridColumn colField;
    private DevExpress.XtraGrid.Columns.GridColumn colComponent;
    private DevExpress.XtraGrid.Columns.GridColumn colSub;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private System.Windows.Forms.ToolStripMenuItem mnuAutoSave;
    private System.Windows.Forms.ToolStripButton helpToolStripButton;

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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformEditorForm));
        ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
        ScrollBarStateRenderer syntaxEditorRenderer1 = new ScrollBarStateRenderer();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this._transformGrid = new ZensaLor.Devexpress.DragDropGridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
        this.transformItemBindingSource = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colSegment = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colField = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colComponent = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSub = new DevExpress.XtraGrid.Columns.GridColumn();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.mnuFile = new System.Windows.Forms.ToolStripDropDownButton();
        this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuRecent = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNoRecent = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuNewTransform = new System.Windows.Forms.ToolStripButton();
        this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.mnuSaveAs = new System.Windows.Forms.ToolStripButton();
        this.SaveFileSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.NeedsSaveToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.mnuShowDescription = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuAutoSave = new System.Windows.Forms.ToolStripMenuItem();
        this.NeedSaveSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.mnuSaveToFile = new System.Windows.Forms.ToolStripButton();
        this.runToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuDecrease = new System.Windows.Forms.ToolStripButton();
        this.mnuIncrease = new System.Windows.Forms.ToolStripButton();
        this.helpToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        this._textEditor = new Hl7SyntaxEditor();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._transformGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.transformItemBindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
        this.toolStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this._transformGrid);
        this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
        this.splitContainer1.Panel2.Controls.Add(this._textEditor);
        this.splitContainer1.Size = new System.Drawing.Size(1088, 424);
        this.splitContainer1.SplitterDistance = 590;
        this.splitContainer1.SplitterWidth = 2;
        this.splitContainer1.TabIndex = 0;
        // 
        // _transformGrid
        // 
        this._transformGrid.AllowDrop = true;
        this._transformGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this._transformGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._transformGrid.Location = new System.Drawing.Point(0, 26);
        this._transformGrid.MainView = this.gridView1;
        this._transformGrid.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
        this._transformGrid.Name = "_transformGrid";
        this._transformGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.transformItemBindingSource,
        this.repositoryItemTextEdit1});
        this._transformGrid.Size = new System.Drawing.Size(590, 398);
        this._transformGrid.TabIndex = 2;
        this._transformGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView1});
        // 
        // gridView1
        // 
        this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colEnabled,
        this.colSegment,
        this.colField,
        this.colComponent,
        this.colSub});
        this.gridView1.GridControl = this._transformGrid;
        this.gridView1.Name = "gridView1";
        this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
        this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
        this.gridView1.OptionsCustomization.AllowFilter = false;
        this.gridView1.OptionsCustomization.AllowGroup = false;
        this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
        this.gridView1.OptionsCustomization.AllowSort = false;
        this.gridView1.OptionsLayout.StoreAppearance = true;
        this.gridView1.OptionsMenu.EnableColumnMenu = false;
        this.gridView1.OptionsSelection.MultiSelect = true;
        this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
        this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.gridView1.OptionsView.RowAutoHeight = true;
        this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
        this.gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // colEnabled
        // 
        this.colEnabled.Caption = "On";
        this.colEnabled.ColumnEdit = this.transformItemBindingSource;
        this.colEnabled.FieldName = "Enabled";
        this.colEnabled.Name = "colEnabled";
        this.colEnabled.ToolTip = "Check to enable replace.";
        this.colEnabled.Visible = true;
        this.colEnabled.VisibleIndex = 0;
        // 
        // transformItemBindingSource
        // 
        this.transformItemBindingSource.AutoHeight = false;
        this.transformItemBindingSource.Name = "transformItemBindingSource";
        // 
        // colSegment
        // 
        this.colSegment.Caption = "Path";
        this.colSegment.ColumnEdit = this.repositoryItemTextEdit1;
        this.colSegment.FieldName = "Path";
        this.colSegment.Name = "colSegment";
        this.colSegment.ToolTip = "HL7 path of the value to set.";
        this.colSegment.Visible = true;
        this.colSegment.VisibleIndex = 1;
        // 
        // repositoryItemTextEdit1
        // 
        this.repositoryItemTextEdit1.AutoHeight = false;
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        // 
        // colField
        // 
        this.colField.Caption = "Expression";
        this.colField.ColumnEdit = this.repositoryItemTextEdit1;
        this.colField.FieldName = "Expression";
        this.colField.Name = "colField";
        this.colField.ToolTip = "The value to set: an expression.";
        this.colField.Visible = true;
        this.colField.VisibleIndex = 2;
        // 
        // colComponent
        // 
        this.colComponent.Caption = "Condition";
        this.colComponent.ColumnEdit = this.repositoryItemTextEdit1;
        this.colComponent.FieldName = "Condition";
        this.colComponent.Name = "colComponent";
        this.colComponent.ToolTip = "Set the value only where this condition holds.";
        this.colComponent.Visible = true;
        this.colComponent.VisibleIndex = 3;
        // 
        // colSub
        // 
        this.colSub.Caption = "Description";
        this.colSub.ColumnEdit = this.repositoryItemTextEdit1;
        this.colSub.FieldName = "Description";
        this.colSub.Name = "colSub";
        this.colSub.ToolTip = "What the rule does.";
        this.colSub.Visible = true;
        this.colSub.VisibleIndex = 4;
        // 
        // toolStrip1
        // 
        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuFile,
        this.mnuNewTransform,
        this.saveToolStripButton,
        this.mnuSaveAs,
        this.SaveFileSeparator,
        this.NeedsSaveToolStripButton,
        this.NeedSaveSeparator,
        this.helpToolStripButton,
        this.mnuSaveToFile,
        this.runToolStripButton,
        this.addToolStripButton,
        this.toolStripSeparator1,
        this.mnuDecrease,
        this.mnuIncrease,
        this.helpToolStripSeparator});
        this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
        this.toolStrip1.Size = new System.Drawing.Size(590, 26);
        this.toolStrip1.TabIndex = 1;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // mnuFile
        // 
        this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuOpen,
        this.mnuRecent});
        this.mnuFile.Image = global::ZensaLor.Properties.Resources.open16;
        this.mnuFile.Margin = new System.Windows.Forms.Padding(0, 1, 0, 5);
        this.mnuFile.Name = "mnuFile";
        this.mnuFile.Size = new System.Drawing.Size(65, 20);
        this.mnuFile.Text = "File";
        this.mnuFile.ToolTipText = "File menu";
        // 
        // mnuOpen
        // 
        this.mnuOpen.Image = global::ZensaLor.Properties.Resources.Open;
        this.mnuOpen.Name = "mnuOpen";
        this.mnuOpen.Size = new System.Drawing.Size(136, 22);
        this.mnuOpen.Text = "Open";
        // 
        // mnuRecent
        // 
        this.mnuRecent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuNoRecent});
        this.mnuRecent.Name = "mnuRecent";
        this.mnuRecent.Size = new System.Drawing.Size(136, 22);
        this.mnuRecent.Text = "Recent";
        // 
        // mnuNoRecent
        // 
        this.mnuNoRecent.Name = "mnuNoRecent";
        this.mnuNoRecent.Size = new System.Drawing.Size(156, 22);
        this.mnuNoRecent.Text = "(Empty)";
        // 
        // mnuNewTransform
        // 
        this.mnuNewTransform.Image = ((System.Drawing.Image)(resources.GetObject("mnuNewTransform.Image")));
        this.mnuNewTransform.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.mnuNewTransform.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
        this.mnuNewTransform.Name = "mnuNewTransform";
        this.mnuNewTransform.Size = new System.Drawing.Size(51, 23);
        this.mnuNewTransform.Text = "New";
        // 
        // saveToolStripButton
        // 
        this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
        this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveToolStripButton.Name = "saveToolStripButton";
        this.saveToolStripButton.Size = new System.Drawing.Size(51, 23);
        this.saveToolStripButton.Text = "Quick Save";
        // 
        // mnuSaveAs
        // 
        this.mnuSaveAs.Image = global::ZensaLor.Properties.Resources.SaveTo_16x16;
        this.mnuSaveAs.Name = "mnuSaveAs";
        this.mnuSaveAs.Size = new System.Drawing.Size(67, 23);
        this.mnuSaveAs.Text = "Save As";
        // 
        // SaveFileSeparator
        // 
        this.SaveFileSeparator.Name = "SaveFileSeparator";
        this.SaveFileSeparator.Size = new System.Drawing.Size(6, 26);
        // 
        // NeedsSaveToolStripButton
        // 
        this.NeedsSaveToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuShowDescription,
        this.mnuAutoSave});
        this.NeedsSaveToolStripButton.Image = global::ZensaLor.Properties.Resources.Properties_16x16;
        this.NeedsSaveToolStripButton.Name = "NeedsSaveToolStripButton";
        this.NeedsSaveToolStripButton.ShowDropDownArrow = false;
        this.NeedsSaveToolStripButton.Size = new System.Drawing.Size(69, 23);
        this.NeedsSaveToolStripButton.Text = "Options";
        // 
        // mnuShowDescription
        // 
        this.mnuShowDescription.CheckOnClick = true;
        this.mnuShowDescription.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.mnuShowDescription.Name = "mnuShowDescription";
        this.mnuShowDescription.Size = new System.Drawing.Size(176, 22);
        this.mnuShowDescription.Text = "Show Description";
        this.mnuShowDescription.ToolTipText = "Show/Hide the Transform Description";
        // 
        // mnuAutoSave
        // 
        this.mnuAutoSave.CheckOnClick = true;
        this.mnuAutoSave.Name = "mnuAutoSave";
        this.mnuAutoSave.Size = new System.Drawing.Size(176, 22);
        this.mnuAutoSave.Text = "&Auto Save";
        // 
        // NeedSaveSeparator
        // 
        this.NeedSaveSeparator.Name = "NeedSaveSeparator";
        this.NeedSaveSeparator.Size = new System.Drawing.Size(6, 26);
        // 
        // helpToolStripButton
        // 
        this.helpToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.helpToolStripButton.Image = global::ZensaLor.Properties.Resources.Help_2_32x32;
        this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.helpToolStripButton.Name = "helpToolStripButton";
        this.helpToolStripButton.Size = new System.Drawing.Size(23, 23);
        this.helpToolStripButton.ToolTipText = "Click here for help!";
        // 
        // mnuSaveToFile
        // 
        this.mnuSaveToFile.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.mnuSaveToFile.Enabled = false;
        this.mnuSaveToFile.Image = global::ZensaLor.Properties.Resources.Stop_16x16;
        this.mnuSaveToFile.Name = "mnuSaveToFile";
        this.mnuSaveToFile.Size = new System.Drawing.Size(51, 23);
        this.mnuSaveToFile.Text = "Save";
        this.mnuSaveToFile.ToolTipText = "Click to manually save your changes to disk";
        // 
        // runToolStripButton
        // 
        this.runToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.runToolStripButton.Image = global::ZensaLor.Properties.Resources.Play;
        this.runToolStripButton.Name = "runToolStripButton";
        this.runToolStripButton.Size = new System.Drawing.Size(48, 23);
        this.runToolStripButton.Text = "Test";
        this.runToolStripButton.ToolTipText = "Click to run the currently open transform against the active message";
        // 
        // addToolStripButton
        // 
        this.addToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.addToolStripButton.Image = global::ZensaLor.Properties.Resources.Next;
        this.addToolStripButton.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
        this.addToolStripButton.Name = "addToolStripButton";
        this.addToolStripButton.Size = new System.Drawing.Size(49, 23);
        this.addToolStripButton.Text = "View";
        this.addToolStripButton.ToolTipText = "Opens a new window with the transform applied to the currently active message";
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
        // 
        // mnuDecrease
        // 
        this.mnuDecrease.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.mnuDecrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.mnuDecrease.Image = global::ZensaLor.Properties.Resources.Down;
        this.mnuDecrease.Name = "mnuDecrease";
        this.mnuDecrease.Size = new System.Drawing.Size(23, 23);
        this.mnuDecrease.ToolTipText = "Move current transform down the list";
        this.mnuDecrease.Click += new System.EventHandler(this.moveDownToolStripButton_Click);
        // 
        // mnuIncrease
        // 
        this.mnuIncrease.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.mnuIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.mnuIncrease.Image = global::ZensaLor.Properties.Resources.Up;
        this.mnuIncrease.Name = "mnuIncrease";
        this.mnuIncrease.Size = new System.Drawing.Size(23, 23);
        this.mnuIncrease.Text = "toolStripButton2";
        this.mnuIncrease.ToolTipText = "Move current transform up the list";
        this.mnuIncrease.Click += new System.EventHandler(this.moveUpToolStripButton_Click);
        // 
        // helpToolStripSeparator
        // 
        this.helpToolStripSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.helpToolStripSeparator.Name = "helpToolStripSeparator";
        this.helpToolStripSeparator.Size = new System.Drawing.Size(6, 26);
        // 
        // _textEditor
        // 
        this._textEditor.AllowDrop = true;
        this._textEditor.AutoScroll = true;
        this._textEditor.CompareEditor = null;
        this._textEditor.ContentDividersVisible = true;
        this._textEditor.CutCopyIncludesLineWhenNoSelection = false;
        this._textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        document1.LexicalParsingEnabled = false;
        document1.LineModificationMarkingEnabled = true;
        document1.SemanticParsingEnabled = false;
        this._textEditor.Document = document1;
        this._textEditor.DragDropEditingEnabled = true;
        this._textEditor.LineNumberMarginVisible = true;
        this._textEditor.LineNumberMarginWidth = 22;
        this._textEditor.Location = new System.Drawing.Point(0, 0);
        this._textEditor.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
        this._textEditor.Name = "_textEditor";
        syntaxEditorRenderer1.ScrollBarsEnabled = true;
        syntaxEditorRenderer1.LineModificationMarkingSavedColor = System.Drawing.Color.Yellow;
        syntaxEditorRenderer1.ResetAllPropertiesOnSystemColorChange = false;
        this._textEditor.Renderer = syntaxEditorRenderer1;
        this._textEditor.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.Normal;
        this._textEditor.SegmentHighlightingEnabled = true;
        this._textEditor.ShowWhitespace = false;
        this._textEditor.Size = new System.Drawing.Size(496, 424);
        this._textEditor.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.DualHorizontal;
        this._textEditor.TabIndex = 0;
        this._textEditor.WordWrapGlyphVisible = true;
        this._textEditor.WordWrapLines = false;
        // 
        // TransformEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1088, 424);
        this.Controls.Add(this.splitContainer1);
        this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.HideOnClose = true;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.TabIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.Image")));
        this.KeyPreview = true;
        this.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
        this.MinimumSize = new System.Drawing.Size(89, 73);
        this.Name = "HL7Transformer";
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.PerformLayout();
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._transformGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.transformItemBindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
