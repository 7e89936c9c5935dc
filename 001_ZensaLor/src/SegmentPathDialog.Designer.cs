partial class SegmentPathDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        this.lblRangeHint = new System.Windows.Forms.Label();
        this.lblTo = new System.Windows.Forms.Label();
        this.cbUseAnySegment = new System.Windows.Forms.CheckBox();
        this.cbShowAll = new System.Windows.Forms.CheckBox();
        this.btnInduce = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.rbSelectedComponent = new System.Windows.Forms.RadioButton();
        this.rbSelectedRep = new System.Windows.Forms.RadioButton();
        this.rbSingleRep = new System.Windows.Forms.RadioButton();
        this.rbAnyRep = new System.Windows.Forms.RadioButton();
        this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
        this.panel = new System.Windows.Forms.TableLayoutPanel();
        this.rangeEndComp = new System.Windows.Forms.NumericUpDown();
        this.rangeEndRep = new System.Windows.Forms.NumericUpDown();
        this.txtField = new PathEditor();
        this.lblResultRange = new System.Windows.Forms.Label();
        this.txtChosenRange = new System.Windows.Forms.TextBox();
        this.cbIgnoreCase = new System.Windows.Forms.CheckBox();
        System.Windows.Forms.Label lblSegmentRep = new System.Windows.Forms.Label();
        System.Windows.Forms.Label lblQuery = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
        this.panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rangeEndComp)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rangeEndRep)).BeginInit();
        this.SuspendLayout();
        // 
        // lblRangeHint
        // 
        this.lblRangeHint.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblRangeHint.AutoSize = true;
        this.lblRangeHint.Location = new System.Drawing.Point(10, 168);
        this.lblRangeHint.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblRangeHint.Name = "lblRangeHint";
        this.lblRangeHint.Size = new System.Drawing.Size(104, 26);
        this.lblRangeHint.TabIndex = 83;
        this.lblRangeHint.Text = @"Sub range:";
        // 
        // lblSegmentRep
        // 
        lblSegmentRep.Anchor = System.Windows.Forms.AnchorStyles.Left;
        lblSegmentRep.AutoSize = true;
        lblSegmentRep.Location = new System.Drawing.Point(10, 15);
        lblSegmentRep.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblSegmentRep.Name = "lblSegmentRep";
        lblSegmentRep.Size = new System.Drawing.Size(103, 26);
        lblSegmentRep.TabIndex = 51;
        lblSegmentRep.Text = @"Segment:";
        // 
        // lblQuery
        // 
        lblQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        lblQuery.AutoSize = true;
        this.panel.SetColumnSpan(lblQuery, 3);
        lblQuery.Location = new System.Drawing.Point(498, 137);
        lblQuery.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lblQuery.Name = "lblQuery";
        this.panel.SetRowSpan(lblQuery, 2);
        lblQuery.Size = new System.Drawing.Size(234, 26);
        lblQuery.TabIndex = 82;
        lblQuery.Text = @"Query:";
        // 
        // cbUseAnySegment
        // 
        this.cbUseAnySegment.AutoSize = true;
        this.cbUseAnySegment.Checked = true;
        this.cbUseAnySegment.CheckState = System.Windows.Forms.CheckState.Checked;
        this.panel.SetColumnSpan(this.cbUseAnySegment, 3);
        this.cbUseAnySegment.Location = new System.Drawing.Point(118, 121);
        this.cbUseAnySegment.Margin = new System.Windows.Forms.Padding(2);
        this.cbUseAnySegment.Name = "cbUseAnySegment";
        this.cbUseAnySegment.Size = new System.Drawing.Size(295, 30);
        this.cbUseAnySegment.TabIndex = 0;
        this.cbUseAnySegment.TabStop = false;
        this.cbUseAnySegment.Text = @"Select common for all segments";
        this.cbUseAnySegment.UseVisualStyleBackColor = true;
        this.cbUseAnySegment.CheckedChanged += new System.EventHandler(this.cbUseAnySegment_CheckedChanged);
        // 
        // cbShowAll
        // 
        this.cbShowAll.AutoSize = true;
        this.panel.SetColumnSpan(this.cbShowAll, 4);
        this.cbShowAll.Location = new System.Drawing.Point(118, 87);
        this.cbShowAll.Margin = new System.Windows.Forms.Padding(2);
        this.cbShowAll.Name = "cbShowAll";
        this.cbShowAll.Size = new System.Drawing.Size(254, 30);
        this.cbShowAll.TabIndex = 56;
        this.cbShowAll.TabStop = false;
        this.cbShowAll.Text = @"All repeats";
        this.cbShowAll.UseVisualStyleBackColor = true;
        this.cbShowAll.CheckedChanged += new System.EventHandler(this.cbShowAll_CheckedChanged);
        // 
        // btnInduce
        // 
        this.btnInduce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnInduce.AutoSize = true;
        this.btnInduce.Location = new System.Drawing.Point(780, 221);
        this.btnInduce.Margin = new System.Windows.Forms.Padding(2);
        this.btnInduce.MinimumSize = new System.Drawing.Size(120, 45);
        this.btnInduce.Name = "btnInduce";
        this.btnInduce.Size = new System.Drawing.Size(120, 45);
        this.btnInduce.TabIndex = 2;
        this.btnInduce.Text = @"Induce";
        this.btnInduce.UseVisualStyleBackColor = true;
        this.btnInduce.Click += new System.EventHandler(this.btnInduce_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.AutoSize = true;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(912, 221);
        this.btnCancel.Margin = new System.Windows.Forms.Padding(10, 2, 2, 2);
        this.btnCancel.MinimumSize = new System.Drawing.Size(120, 45);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(120, 45);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = @"Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // rbSelectedComponent
        // 
        this.rbSelectedComponent.AutoSize = true;
        this.rbSelectedComponent.Location = new System.Drawing.Point(348, 53);
        this.rbSelectedComponent.Margin = new System.Windows.Forms.Padding(2);
        this.rbSelectedComponent.Name = "rbSelectedComponent";
        this.rbSelectedComponent.Size = new System.Drawing.Size(102, 30);
        this.rbSelectedComponent.TabIndex = 61;
        this.rbSelectedComponent.Text = @"Component";
        this.rbSelectedComponent.UseVisualStyleBackColor = true;
        this.rbSelectedComponent.CheckedChanged += new System.EventHandler(this.rbSelectedComponent_CheckedChanged);
        // 
        // rbSelectedRep
        // 
        this.rbSelectedRep.AutoSize = true;
        this.rbSelectedRep.Location = new System.Drawing.Point(118, 53);
        this.rbSelectedRep.Margin = new System.Windows.Forms.Padding(2);
        this.rbSelectedRep.Name = "rbSelectedRep";
        this.rbSelectedRep.Size = new System.Drawing.Size(90, 30);
        this.rbSelectedRep.TabIndex = 62;
        this.rbSelectedRep.Text = @"Field";
        this.rbSelectedRep.UseVisualStyleBackColor = true;
        this.rbSelectedRep.CheckedChanged += new System.EventHandler(this.rbSelectedRep_CheckedChanged);
        // 
        // rbSingleRep
        // 
        this.rbSingleRep.AutoSize = true;
        this.rbSingleRep.Location = new System.Drawing.Point(231, 53);
        this.rbSingleRep.Margin = new System.Windows.Forms.Padding(2);
        this.rbSingleRep.Name = "rbSingleRep";
        this.rbSingleRep.Size = new System.Drawing.Size(113, 30);
        this.rbSingleRep.TabIndex = 65;
        this.rbSingleRep.Text = @"Repeat";
        this.rbSingleRep.UseVisualStyleBackColor = true;
        this.rbSingleRep.CheckedChanged += new System.EventHandler(this.rbSingleRep_CheckedChanged);
        // 
        // rbAnyRep
        // 
        this.rbAnyRep.AutoSize = true;
        this.rbAnyRep.Checked = true;
        this.rbAnyRep.Location = new System.Drawing.Point(454, 53);
        this.rbAnyRep.Margin = new System.Windows.Forms.Padding(2);
        this.rbAnyRep.Name = "rbAnyRep";
        this.rbAnyRep.Size = new System.Drawing.Size(147, 30);
        this.rbAnyRep.TabIndex = 64;
        this.rbAnyRep.TabStop = true;
        this.rbAnyRep.Text = @"Subcomponent";
        this.rbAnyRep.UseVisualStyleBackColor = true;
        this.rbAnyRep.CheckedChanged += new System.EventHandler(this.rbAnyRep_CheckedChanged);
        // 
        // errorProvider
        // 
        this.errorProvider.ContainerControl = this;
        // 
        // panel
        // 
        this.panel.ColumnCount = 11;
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.panel.Controls.Add(this.rangeEndComp, 4, 7);
        this.panel.Controls.Add(this.rangeEndRep, 3, 7);
        this.panel.Controls.Add(lblSegmentRep, 1, 1);
        this.panel.Controls.Add(this.rbSelectedRep, 2, 3);
        this.panel.Controls.Add(this.rbSingleRep, 3, 3);
        this.panel.Controls.Add(this.rbSelectedComponent, 4, 3);
        this.panel.Controls.Add(this.cbShowAll, 2, 4);
        this.panel.Controls.Add(this.txtField, 2, 1);
        this.panel.Controls.Add(this.cbUseAnySegment, 2, 5);
        this.panel.Controls.Add(this.lblResultRange, 5, 7);
        this.panel.Controls.Add(this.rbAnyRep, 5, 3);
        this.panel.Controls.Add(this.txtChosenRange, 6, 7);
        this.panel.Controls.Add(lblQuery, 6, 5);
        this.panel.Controls.Add(this.lblRangeHint, 1, 7);
        this.panel.Controls.Add(this.cbIgnoreCase, 9, 7);
        this.panel.Controls.Add(this.btnCancel, 9, 10);
        this.panel.Controls.Add(this.btnInduce, 8, 10);
        this.panel.Controls.Add(this.lblTo, 2, 7);
        this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel.Location = new System.Drawing.Point(0, 0);
        this.panel.Name = "panel";
        this.panel.RowCount = 13;
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panel.Size = new System.Drawing.Size(1042, 295);
        this.panel.TabIndex = 74;
        // 
        // rangeEndComp
        // 
        this.rangeEndComp.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rangeEndComp.Enabled = false;
        this.rangeEndComp.Location = new System.Drawing.Point(348, 165);
        this.rangeEndComp.Margin = new System.Windows.Forms.Padding(2);
        this.rangeEndComp.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.rangeEndComp.Name = "rangeEndComp";
        this.rangeEndComp.Size = new System.Drawing.Size(102, 32);
        this.rangeEndComp.TabIndex = 77;
        this.rangeEndComp.TabStop = false;
        this.rangeEndComp.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // rangeEndRep
        // 
        this.rangeEndRep.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rangeEndRep.Enabled = false;
        this.rangeEndRep.Location = new System.Drawing.Point(231, 165);
        this.rangeEndRep.Margin = new System.Windows.Forms.Padding(2);
        this.rangeEndRep.Maximum = new decimal(new int[] {
        1000,
        0,
        0,
        0});
        this.rangeEndRep.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.rangeEndRep.Name = "rangeEndRep";
        this.rangeEndRep.Size = new System.Drawing.Size(113, 32);
        this.rangeEndRep.TabIndex = 76;
        this.rangeEndRep.TabStop = false;
        this.rangeEndRep.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // txtField
        // 
        this.txtField.AutoSize = true;
        this.txtField.CausesValidation = false;
        this.panel.SetColumnSpan(this.txtField, 3);
        this.txtField.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtField.SettingPath = false;
        this.txtField.Location = new System.Drawing.Point(118, 12);
        this.txtField.Margin = new System.Windows.Forms.Padding(2);
        this.txtField.MaximumSize = new System.Drawing.Size(250, 0);
        this.txtField.MinimumSize = new System.Drawing.Size(200, 32);
        this.txtField.Name = "txtField";
        this.txtField.PathText = "";
        this.txtField.ShowTypedPathIfNotFound = true;
        this.txtField.AllowPartialPath = true;
        this.txtField.Size = new System.Drawing.Size(250, 32);
        this.txtField.TextOnly = true;
        this.txtField.TabIndex = 0;
        this.txtField.PathTyped += new System.EventHandler(this.txtField_PathTyped);
        // 
        // lblResultRange
        // 
        this.lblResultRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblResultRange.AutoSize = true;
        this.lblResultRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblResultRange.Location = new System.Drawing.Point(454, 166);
        this.lblResultRange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblResultRange.Name = "lblResultRange";
        this.lblResultRange.Size = new System.Drawing.Size(40, 30);
        this.lblResultRange.TabIndex = 78;
        this.lblResultRange.Text = @"Range:";
        // 
        // txtChosenRange
        // 
        this.txtChosenRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.panel.SetColumnSpan(this.txtChosenRange, 3);
        this.txtChosenRange.Enabled = false;
        this.txtChosenRange.Location = new System.Drawing.Point(498, 165);
        this.txtChosenRange.Margin = new System.Windows.Forms.Padding(2);
        this.txtChosenRange.Name = "txtChosenRange";
        this.txtChosenRange.Size = new System.Drawing.Size(402, 32);
        this.txtChosenRange.TabIndex = 79;
        this.txtChosenRange.TabStop = false;
        // 
        // cbIgnoreCase
        // 
        this.cbIgnoreCase.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbIgnoreCase.AutoSize = true;
        this.cbIgnoreCase.Location = new System.Drawing.Point(907, 166);
        this.cbIgnoreCase.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.cbIgnoreCase.Name = "cbIgnoreCase";
        this.cbIgnoreCase.Size = new System.Drawing.Size(112, 30);
        this.cbIgnoreCase.TabIndex = 77;
        this.cbIgnoreCase.Text = @"Ignore case";
        this.cbIgnoreCase.UseVisualStyleBackColor = true;
        // 
        // lblTo
        // 
        this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblTo.AutoSize = true;
        this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
        this.lblTo.Location = new System.Drawing.Point(118, 165);
        this.lblTo.Margin = new System.Windows.Forms.Padding(2, 0, 0, 2);
        this.lblTo.Name = "lblTo";
        this.lblTo.Size = new System.Drawing.Size(111, 30);
        this.lblTo.TabIndex = 84;
        this.lblTo.Text = @"From segment";
        // 
        // SegmentPathDialog
        // 
        this.AcceptButton = this.btnInduce;
        this.AllowEndUserDocking = false;
        this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 26F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(1042, 295);
        this.Controls.Add(this.panel);
        this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
        this.HideOnClose = true;
        this.IsLocked = true;
        this.KeyPreview = true;
        this.Margin = new System.Windows.Forms.Padding(2);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(358, 205);
        this.Name = "Filter";
        this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = @"Advanced Statistics";
        ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rangeEndComp)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rangeEndRep)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lblRangeHint;
    private System.Windows.Forms.CheckBox cbUseAnySegment;
    private System.Windows.Forms.CheckBox cbShowAll;
    private System.Windows.Forms.Button btnInduce;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.RadioButton rbSelectedComponent;
    private System.Windows.Forms.RadioButton rbSelectedRep;
    private System.Windows.Forms.RadioButton rbSingleRep;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private PathEditor txtField;
    private System.Windows.Forms.RadioButton rbAnyRep;
    private System.Windows.Forms.TableLayoutPanel panel;
    private System.Windows.Forms.CheckBox cbIgnoreCase;
    private System.Windows.Forms.NumericUpDown rangeEndComp;
    private System.Windows.Forms.NumericUpDown rangeEndRep;
    private System.Windows.Forms.Label lblResultRange;
    private System.Windows.Forms.TextBox txtChosenRange;
    private System.Windows.Forms.Label lblTo;
}
