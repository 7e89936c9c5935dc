using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Properties;

partial class AssemblySelectionForm
{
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
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblySelectionForm));
    this.panel1 = new System.Windows.Forms.Panel();
    this._closeButton = new System.Windows.Forms.Button();
    this._okButton = new System.Windows.Forms.Button();
    this._cancelButton = new System.Windows.Forms.Button();
    this.AddToolStripButton_Add = new System.Windows.Forms.ToolStripButton();
    this.Button_ToolStripDropDown_Remove = new System.Windows.Forms.ToolStripButton();
    this._referenceGrid = new ZensaLorDataGridView();
    this.panel2 = new System.Windows.Forms.Panel();
    this._infoText = new System.Windows.Forms.RichTextBox();
    this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
    this.label6 = new System.Windows.Forms.Label();
    this._loadingLabel = new System.Windows.Forms.Label();
    this.toolStrip1 = new System.Windows.Forms.ToolStrip();
    this._button_Selected = new System.Windows.Forms.ToolStripButton();
    this._allAssemblies = new System.Windows.Forms.ToolStripButton();
    this._button_UserDefined = new System.Windows.Forms.ToolStripButton();
    this._toolStripSeparator2_filter = new System.Windows.Forms.ToolStripSeparator();
    this._toolStripTextBox1_filterBox = new System.Windows.Forms.ToolStripTextBox();
    this._toolStripLabel2_filter = new System.Windows.Forms.ToolStripLabel();
    this.checkBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
    this.productNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.notesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.filenameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
    this.gCCheckDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
    this.panel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this._referenceGrid)).BeginInit();
    this.panel2.SuspendLayout();
    this.tableLayoutPanel1.SuspendLayout();
    this.toolStrip1.SuspendLayout();
    this.SuspendLayout();
    // 
    // panel1
    // 
    this.panel1.Controls.Add(this._closeButton);
    this.panel1.Controls.Add(this._okButton);
    this.panel1.Controls.Add(this._cancelButton);
    this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panel1.Location = new System.Drawing.Point(0, 291);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(710, 33);
    this.panel1.TabIndex = 0;
    // 
    // _closeButton
    // 
    this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this._closeButton.Location = new System.Drawing.Point(392, 7);
    this._closeButton.Name = "_closeButton";
    this._closeButton.Size = new System.Drawing.Size(75, 23);
    this._closeButton.TabIndex = 25;
    this._closeButton.Text = SpyStrings.References_reload_text;
    this._closeButton.UseVisualStyleBackColor = true;
    this._closeButton.Click += new System.EventHandler(this.AddReferencesClicked);
    // 
    // _okButton
    // 
    this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this._okButton.Location = new System.Drawing.Point(549, 7);
    this._okButton.Name = "_okButton";
    this._okButton.Size = new System.Drawing.Size(75, 23);
    this._okButton.TabIndex = 23;
    this._okButton.Text = SpyStrings.OK_Button_Text;
    this._okButton.UseVisualStyleBackColor = true;
    this._okButton.Click += new System.EventHandler(this.Button_OK_OnClick);
    // 
    // _cancelButton
    // 
    this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this._cancelButton.Location = new System.Drawing.Point(630, 7);
    this._cancelButton.Name = "_cancelButton";
    this._cancelButton.Size = new System.Drawing.Size(75, 23);
    this._cancelButton.TabIndex = 24;
    this._cancelButton.Text = SpyStrings.Cancel_Button_Text;
    this._cancelButton.UseVisualStyleBackColor = true;
    // 
    // buttonAdd_ToolStrip
    // 
    this.AddToolStripButton_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.AddToolStripButton_Add.Image = Resources.Add;
    this.AddToolStripButton_Add.Name = "buttonAdd_ToolStrip";
    this.AddToolStripButton_Add.Size = new System.Drawing.Size(23, 22);
    this.AddToolStripButton_Add.Text = SpyStrings.References_add_text;
    // 
    // buttonClear_ToolStrip
    // 
    this.Button_ToolStripDropDown_Remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
    this.Button_ToolStripDropDown_Remove.Image = Resources.Delete_16x16;
    this.Button_ToolStripDropDown_Remove.Name = "buttonClear_ToolStrip";
    this.Button_ToolStripDropDown_Remove.Size = new System.Drawing.Size(23, 22);
    this.Button_ToolStripDropDown_Remove.Text = SpyStrings.References_remove_text;
    // 
    // _referenceGrid
    // 
    this._referenceGrid.AllowUserToAddRows = false;
    this._referenceGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this._referenceGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
          this.checkBoxColumn1,
          this.productNameColumn,
          this.notesColumn,
          this.filenameColumn});
    this._referenceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this._referenceGrid.Location = new System.Drawing.Point(0, 25);
    this._referenceGrid.Name = "_referenceGrid";
    this._referenceGrid.RowHeadersVisible = false;
    this._referenceGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
    this._referenceGrid.Size = new System.Drawing.Size(467, 266);
    this._referenceGrid.TabIndex = 3;
    this._referenceGrid.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
    this._referenceGrid.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.RemoveListOnDeleted);
    // 
    // ProductSelected
    // 
    this.checkBoxColumn1.DataPropertyName = "Selected";
    this.checkBoxColumn1.FalseValue = "false";
    this.checkBoxColumn1.Frozen = true;
    this.checkBoxColumn1.HeaderText = "";
    this.checkBoxColumn1.IndeterminateValue = null;
    this.checkBoxColumn1.Name = "ProductSelected";
    this.checkBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
    this.checkBoxColumn1.Width = 40;
    // 
    // ProductName
    // 
    this.productNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
    this.productNameColumn.DataPropertyName = "Name";
    this.productNameColumn.Frozen = true;
    this.productNameColumn.HeaderText = "Name";
    this.productNameColumn.MinimumWidth = 300;
    this.productNameColumn.Name = "ProductName";
    this.productNameColumn.ReadOnly = true;
    this.productNameColumn.Width = 300;
    // 
    // VersionCol
    // 
    this.notesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
    this.notesColumn.DataPropertyName = "DisplayName";
    this.notesColumn.Frozen = true;
    this.notesColumn.HeaderText = "Notes";
    this.notesColumn.Name = "VersionCol";
    this.notesColumn.ReadOnly = true;
    this.notesColumn.Width = 67;
    // 
    // FilenameCol
    // 
    this.filenameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
    this.filenameColumn.Frozen = true;
    this.filenameColumn.HeaderText = "";
    this.filenameColumn.Name = "FilenameCol";
    this.filenameColumn.ReadOnly = true;
    this.filenameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
    this.filenameColumn.Width = 537;
    // 
    // panel2
    // 
    this.panel2.Controls.Add(this._infoText);
    this.panel2.Controls.Add(this.tableLayoutPanel1);
    this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
    this.panel2.Location = new System.Drawing.Point(467, 0);
    this.panel2.Margin = new System.Windows.Forms.Padding(2);
    this.panel2.Name = "panel2";
    this.panel2.Size = new System.Drawing.Size(243, 291);
    this.panel2.TabIndex = 5;
    // 
    // _infoText
    // 
    this._infoText.Dock = System.Windows.Forms.DockStyle.Fill;
    this._infoText.Location = new System.Drawing.Point(0, 20);
    this._infoText.Margin = new System.Windows.Forms.Padding(2);
    this._infoText.Name = "_infoText";
    this._infoText.Size = new System.Drawing.Size(243, 271);
    this._infoText.TabIndex = 1;
    this._infoText.Text = "";
    // 
    // tableLayoutPanel1
    // 
    this.tableLayoutPanel1.ColumnCount = 2;
    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 306F));
    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
    this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
    this.tableLayoutPanel1.Controls.Add(this.label6, 1, 0);
    this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
    this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
    this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
    this.tableLayoutPanel1.Name = "tableLayoutPanel1";
    this.tableLayoutPanel1.RowCount = 1;
    this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
    this.tableLayoutPanel1.Size = new System.Drawing.Size(243, 20);
    this.tableLayoutPanel1.TabIndex = 2;
    // 
    // label6
    // 
    this.label6.AutoSize = true;
    this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
    this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.label6.Location = new System.Drawing.Point(2, 0);
    this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this.label6.Name = "label6";
    this.label6.Size = new System.Drawing.Size(302, 20);
    this.label6.TabIndex = 0;
    this.label6.Text = "Details:";
    this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // _loadingLabel
    // 
    this._loadingLabel.AutoSize = true;
    this._loadingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this._loadingLabel.Location = new System.Drawing.Point(174, 125);
    this._loadingLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
    this._loadingLabel.Name = "_loadingLabel";
    this._loadingLabel.Size = new System.Drawing.Size(118, 29);
    this._loadingLabel.TabIndex = 6;
    this._loadingLabel.Text = "Loading";
    // 
    // toolStrip1
    // 
    this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
    this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this._button_Selected,
          this._allAssemblies,
          this._button_UserDefined,
          this._toolStripSeparator2_filter,
          this._toolStripTextBox1_filterBox,
          this._toolStripLabel2_filter});
    this.toolStrip1.Location = new System.Drawing.Point(0, 0);
    this.toolStrip1.Name = "toolStrip1";
    this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
    this.toolStrip1.Size = new System.Drawing.Size(467, 25);
    this.toolStrip1.TabIndex = 7;
    this.toolStrip1.Text = "toolStrip1";
    // 
    // _button_Selected
    // 
    this._button_Selected.BackColor = System.Drawing.SystemColors.MenuHighlight;
    this._button_Selected.Checked = true;
    this._button_Selected.CheckState = System.Windows.Forms.CheckState.Checked;
    this._button_Selected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
    this._button_Selected.Image = ((System.Drawing.Image)(resources.GetObject("_button_Selected.Image")));
    this._button_Selected.Name = "_button_Selected";
    this._button_Selected.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
    this._button_Selected.Size = new System.Drawing.Size(51, 22);
    this._button_Selected.Text = "Selected";
    // 
    // _allAssemblies
    // 
    this._allAssemblies.Image = global::ZensaLor.Properties.Resources.Add;
    this._allAssemblies.Name = "_allAssemblies";
    this._allAssemblies.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
    this._allAssemblies.Size = new System.Drawing.Size(82, 22);
    this._allAssemblies.Text = "All Assemblies";
    // 
    // _button_UserDefined
    // 
    this._button_UserDefined.Image = global::ZensaLor.Properties.Resources.Add;
    this._button_UserDefined.Name = "_button_UserDefined";
    this._button_UserDefined.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
    this._button_UserDefined.Size = new System.Drawing.Size(86, 22);
    this._button_UserDefined.Text = "User Defined";
    // 
    // _toolStripSeparator2_filter
    // 
    this._toolStripSeparator2_filter.Name = "_toolStripSeparator2_filter";
    this._toolStripSeparator2_filter.Size = new System.Drawing.Size(6, 25);
    // 
    // _toolStripTextBox1_filterBox
    // 
    this._toolStripTextBox1_filterBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this._toolStripTextBox1_filterBox.Name = "_toolStripTextBox1_filterBox";
    this._toolStripTextBox1_filterBox.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
    this._toolStripTextBox1_filterBox.Size = new System.Drawing.Size(127, 25);
    // 
    // _toolStripLabel2_filter
    // 
    this._toolStripLabel2_filter.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
    this._toolStripLabel2_filter.Name = "_toolStripLabel2_filter";
    this._toolStripLabel2_filter.Size = new System.Drawing.Size(33, 22);
    this._toolStripLabel2_filter.Text = "Filter: ";
    // 
    // gCCheckDataGridViewImageColumn
    // 
    this.gCCheckDataGridViewImageColumn.FillWeight = 10F;
    this.gCCheckDataGridViewImageColumn.HeaderText = "";
    this.gCCheckDataGridViewImageColumn.Image = Resources.CheckSmall;
    this.gCCheckDataGridViewImageColumn.Name = "gCCheckDataGridViewImageColumn";
    this.gCCheckDataGridViewImageColumn.ReadOnly = true;
    this.gCCheckDataGridViewImageColumn.Width = 20;
    // 
    // Dialog_Reference
    // 
    this.AcceptButton = this._okButton;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = this._cancelButton;
    this.ClientSize = new System.Drawing.Size(710, 324);
    this.Controls.Add(this._loadingLabel);
    this.Controls.Add(this._referenceGrid);
    this.Controls.Add(this.toolStrip1);
    this.Controls.Add(this.panel2);
    this.Controls.Add(this.panel1);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "Dialog_Reference";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = SpyStrings.References_dialog_text;
    this.panel1.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)(this._referenceGrid)).EndInit();
    this.panel2.ResumeLayout(false);
    this.tableLayoutPanel1.ResumeLayout(false);
    this.tableLayoutPanel1.PerformLayout();
    this.toolStrip1.ResumeLayout(false);
    this.toolStrip1.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  #endregion

  private Panel panel1;
  private Button _closeButton;
  private Button _okButton;
  private Button _cancelButton;
  private ZensaLorDataGridView _referenceGrid;
  private ToolStripButton AddToolStripButton_Add;
  private ToolStripButton Button_ToolStripDropDown_Remove;
  private Panel panel2;
  private RichTextBox _infoText;
  private Label label6;
  private TableLayoutPanel tableLayoutPanel1;
  private DataGridViewImageColumn gCCheckDataGridViewImageColumn;
  private Label _loadingLabel;
  private ToolStrip toolStrip1;
  private ToolStripButton _button_Selected;
  private ToolStripButton _allAssemblies;
  private ToolStripButton _button_UserDefined;
  private DataGridViewCheckBoxColumn checkBoxColumn1;
  private DataGridViewTextBoxColumn productNameColumn;
  private DataGridViewTextBoxColumn notesColumn;
  private DataGridViewTextBoxColumn filenameColumn;
  private ToolStripSeparator _toolStripSeparator2_filter;
  private ToolStripTextBox _toolStripTextBox1_filterBox;
  private ToolStripLabel _toolStripLabel2_filter;
}
