#region Using

using System;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

internal sealed partial class QueryEditor2 : System.Windows.Forms.UserControl
{
	#region Dispose

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	#endregion

	#region Component Designer generated code

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		startWithRadioButton = new System.Windows.Forms.RadioButton();
		endWithRadioButton = new System.Windows.Forms.RadioButton();
		lessRadioButton = new System.Windows.Forms.RadioButton();
		byTextRadioButton = new System.Windows.Forms.RadioButton();
		foundInRadioButton = new System.Windows.Forms.RadioButton();
		equalToRadioButton = new System.Windows.Forms.RadioButton();
		findComboBoxToolTip = new System.Windows.Forms.ToolTip(components);
		moreEqualsRadioButton = new System.Windows.Forms.RadioButton();
		lessEqualsRadioButton = new System.Windows.Forms.RadioButton();
		findPathGroupBox = new System.Windows.Forms.GroupBox();
		controlsMainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		searchInSeparatedButtonPanel = new System.Windows.Forms.Panel();
		searchInSeparatedButton = new System.Windows.Forms.Button();
		searchInSegmentFieldButton = new System.Windows.Forms.Button();
		regexpCheckBox = new System.Windows.Forms.CheckBox();
		findComboBox = new System.Windows.Forms.ComboBox();
		findPathControl = new PathEditor();
		findErrorProvider = new System.Windows.Forms.ErrorProvider(components);
		searchInSeparatedMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
		searchInSegmentFieldMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
		System.Windows.Forms.Label valueLabel = new System.Windows.Forms.Label();
		System.Windows.Forms.Label findPathLabel = new System.Windows.Forms.Label();
		System.Windows.Forms.Label findLabel = new System.Windows.Forms.Label();
		findPathGroupBox.SuspendLayout();
		controlsMainTableLayoutPanel.SuspendLayout();
		searchInSeparatedButtonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)findErrorProvider).BeginInit();
		SuspendLayout();
		valueLabel.AutoSize = true;
		valueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		valueLabel.Location = new System.Drawing.Point(3, 92);
		valueLabel.Name = StringResolver.LookupString(11825);
		valueLabel.Size = new System.Drawing.Size(65, 32);
		valueLabel.TabIndex = 25;
		valueLabel.Text = StringResolver.LookupString(11781);
		valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		findPathLabel.AutoSize = true;
		findPathLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		findPathLabel.Location = new System.Drawing.Point(3, 33);
		findPathLabel.Name = StringResolver.LookupString(33036);
		findPathLabel.Size = new System.Drawing.Size(65, 23);
		findPathLabel.TabIndex = 38;
		findPathLabel.Text = StringResolver.LookupString(10669);
		findPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		findLabel.AutoSize = true;
		findLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		findLabel.Location = new System.Drawing.Point(3, 0);
		findLabel.Name = StringResolver.LookupString(33145);
		findLabel.Size = new System.Drawing.Size(65, 33);
		findLabel.TabIndex = 49;
		findLabel.Text = StringResolver.LookupString(51500);
		findLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		startWithRadioButton.AutoSize = true;
		startWithRadioButton.Location = new System.Drawing.Point(145, 59);
		startWithRadioButton.Name = StringResolver.LookupString(11785);
		startWithRadioButton.Size = new System.Drawing.Size(72, 17);
		startWithRadioButton.TabIndex = 9;
		startWithRadioButton.TabStop = true;
		startWithRadioButton.Text = StringResolver.LookupString(10798);
		findComboBoxToolTip.SetToolTip(startWithRadioButton, StringResolver.LookupString(11805));
		startWithRadioButton.UseVisualStyleBackColor = true;
		endWithRadioButton.AutoSize = true;
		endWithRadioButton.Location = new System.Drawing.Point(74, 59);
		endWithRadioButton.Name = StringResolver.LookupString(12209);
		endWithRadioButton.Size = new System.Drawing.Size(65, 17);
		endWithRadioButton.TabIndex = 8;
		endWithRadioButton.TabStop = true;
		endWithRadioButton.Text = StringResolver.LookupString(10815);
		findComboBoxToolTip.SetToolTip(endWithRadioButton, StringResolver.LookupString(12166));
		endWithRadioButton.UseVisualStyleBackColor = true;
		lessRadioButton.AutoSize = true;
		lessRadioButton.Enabled = false;
		lessRadioButton.Location = new System.Drawing.Point(223, 59);
		lessRadioButton.Name = StringResolver.LookupString(12091);
		lessRadioButton.Size = new System.Drawing.Size(63, 17);
		lessRadioButton.TabIndex = 10;
		lessRadioButton.TabStop = true;
		lessRadioButton.Text = StringResolver.LookupString(51170);
		findComboBoxToolTip.SetToolTip(lessRadioButton, StringResolver.LookupString(12032));
		lessRadioButton.UseVisualStyleBackColor = true;
		lessRadioButton.CheckedChanged += new System.EventHandler(OnRadioButtonCheckedChanged);
		byTextRadioButton.AutoSize = true;
		byTextRadioButton.Checked = true;
		byTextRadioButton.Location = new System.Drawing.Point(74, 36);
		byTextRadioButton.Name = StringResolver.LookupString(8398);
		byTextRadioButton.Size = new System.Drawing.Size(45, 17);
		byTextRadioButton.TabIndex = 4;
		byTextRadioButton.TabStop = true;
		byTextRadioButton.Text = StringResolver.LookupString(10804);
		findComboBoxToolTip.SetToolTip(byTextRadioButton, StringResolver.LookupString(8406));
		byTextRadioButton.UseVisualStyleBackColor = true;
		byTextRadioButton.CheckedChanged += new System.EventHandler(OnRadioButtonCheckedChanged);
		foundInRadioButton.AutoSize = true;
		foundInRadioButton.Location = new System.Drawing.Point(145, 36);
		foundInRadioButton.Name = StringResolver.LookupString(8259);
		foundInRadioButton.Size = new System.Drawing.Size(52, 17);
		foundInRadioButton.TabIndex = 5;
		foundInRadioButton.TabStop = true;
		foundInRadioButton.Text = StringResolver.LookupString(8266);
		findComboBoxToolTip.SetToolTip(foundInRadioButton, StringResolver.LookupString(8276));
		foundInRadioButton.UseVisualStyleBackColor = true;
		equalToRadioButton.AutoSize = true;
		equalToRadioButton.Enabled = false;
		equalToRadioButton.Location = new System.Drawing.Point(223, 36);
		equalToRadioButton.Name = StringResolver.LookupString(8687);
		equalToRadioButton.Size = new System.Drawing.Size(43, 17);
		equalToRadioButton.TabIndex = 6;
		equalToRadioButton.TabStop = true;
		equalToRadioButton.Text = StringResolver.LookupString(51109);
		findComboBoxToolTip.SetToolTip(equalToRadioButton, StringResolver.LookupString(8695));
		equalToRadioButton.UseVisualStyleBackColor = true;
		equalToRadioButton.CheckedChanged += new System.EventHandler(OnRadioButtonCheckedChanged);
		moreEqualsRadioButton.AutoSize = true;
		moreEqualsRadioButton.Enabled = false;
		moreEqualsRadioButton.Location = new System.Drawing.Point(292, 36);
		moreEqualsRadioButton.Name = StringResolver.LookupString(8617);
		moreEqualsRadioButton.Size = new System.Drawing.Size(31, 17);
		moreEqualsRadioButton.TabIndex = 7;
		moreEqualsRadioButton.TabStop = true;
		moreEqualsRadioButton.Text = StringResolver.LookupString(10402);
		findComboBoxToolTip.SetToolTip(moreEqualsRadioButton, StringResolver.LookupString(8637));
		moreEqualsRadioButton.UseVisualStyleBackColor = true;
		moreEqualsRadioButton.CheckedChanged += new System.EventHandler(OnRadioButtonCheckedChanged);
		lessEqualsRadioButton.AutoSize = true;
		lessEqualsRadioButton.Enabled = false;
		lessEqualsRadioButton.Location = new System.Drawing.Point(292, 59);
		lessEqualsRadioButton.Name = StringResolver.LookupString(8523);
		lessEqualsRadioButton.Size = new System.Drawing.Size(31, 17);
		lessEqualsRadioButton.TabIndex = 11;
		lessEqualsRadioButton.TabStop = true;
		lessEqualsRadioButton.Text = StringResolver.LookupString(36309);
		findComboBoxToolTip.SetToolTip(lessEqualsRadioButton, StringResolver.LookupString(8540));
		lessEqualsRadioButton.UseVisualStyleBackColor = true;
		lessEqualsRadioButton.CheckedChanged += new System.EventHandler(OnRadioButtonCheckedChanged);
		findPathGroupBox.AutoSize = true;
		findPathGroupBox.Controls.Add(controlsMainTableLayoutPanel);
		findPathGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
		findPathGroupBox.Location = new System.Drawing.Point(0, 0);
		findPathGroupBox.Name = StringResolver.LookupString(40930);
		findPathGroupBox.Size = new System.Drawing.Size(533, 279);
		findPathGroupBox.TabIndex = 49;
		findPathGroupBox.TabStop = false;
		controlsMainTableLayoutPanel.AutoSize = true;
		controlsMainTableLayoutPanel.ColumnCount = 6;
		controlsMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		controlsMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		controlsMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		controlsMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		controlsMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		controlsMainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		controlsMainTableLayoutPanel.Controls.Add(searchInSeparatedButtonPanel, 4, 4);
		controlsMainTableLayoutPanel.Controls.Add(regexpCheckBox, 1, 5);
		controlsMainTableLayoutPanel.Controls.Add(findPathLabel, 0, 1);
		controlsMainTableLayoutPanel.Controls.Add(findComboBox, 1, 4);
		controlsMainTableLayoutPanel.Controls.Add(byTextRadioButton, 1, 1);
		controlsMainTableLayoutPanel.Controls.Add(foundInRadioButton, 2, 1);
		controlsMainTableLayoutPanel.Controls.Add(equalToRadioButton, 3, 1);
		controlsMainTableLayoutPanel.Controls.Add(moreEqualsRadioButton, 4, 1);
		controlsMainTableLayoutPanel.Controls.Add(valueLabel, 0, 4);
		controlsMainTableLayoutPanel.Controls.Add(findLabel, 0, 0);
		controlsMainTableLayoutPanel.Controls.Add(findPathControl, 1, 0);
		controlsMainTableLayoutPanel.Controls.Add(endWithRadioButton, 1, 2);
		controlsMainTableLayoutPanel.Controls.Add(lessEqualsRadioButton, 4, 2);
		controlsMainTableLayoutPanel.Controls.Add(startWithRadioButton, 2, 2);
		controlsMainTableLayoutPanel.Controls.Add(lessRadioButton, 3, 2);
		controlsMainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		controlsMainTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
		controlsMainTableLayoutPanel.Name = StringResolver.LookupString(43396);
		controlsMainTableLayoutPanel.RowCount = 7;
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13f));
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		controlsMainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76f));
		controlsMainTableLayoutPanel.Size = new System.Drawing.Size(527, 260);
		controlsMainTableLayoutPanel.TabIndex = 54;
		searchInSeparatedButtonPanel.AutoSize = true;
		searchInSeparatedButtonPanel.Controls.Add(searchInSeparatedButton);
		searchInSeparatedButtonPanel.Controls.Add(searchInSegmentFieldButton);
		searchInSeparatedButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		searchInSeparatedButtonPanel.Location = new System.Drawing.Point(292, 95);
		searchInSeparatedButtonPanel.Name = StringResolver.LookupString(44557);
		searchInSeparatedButtonPanel.Size = new System.Drawing.Size(55, 26);
		searchInSeparatedButtonPanel.TabIndex = 55;
		searchInSeparatedButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		searchInSeparatedButton.AutoSize = true;
		searchInSeparatedButton.Enabled = false;
		searchInSeparatedButton.Location = new System.Drawing.Point(3, 0);
		searchInSeparatedButton.Name = StringResolver.LookupString(8951);
		searchInSeparatedButton.Size = new System.Drawing.Size(23, 23);
		searchInSeparatedButton.TabIndex = 52;
		searchInSeparatedButton.TabStop = false;
		searchInSeparatedButton.Text = StringResolver.LookupString(32885);
		searchInSeparatedButton.UseVisualStyleBackColor = true;
		searchInSeparatedButton.Click += new System.EventHandler(OnTextSearchMenuShowOnClick);
		searchInSegmentFieldButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		searchInSegmentFieldButton.AutoSize = true;
		searchInSegmentFieldButton.Enabled = false;
		searchInSegmentFieldButton.Location = new System.Drawing.Point(30, 0);
		searchInSegmentFieldButton.Name = StringResolver.LookupString(8955);
		searchInSegmentFieldButton.Size = new System.Drawing.Size(22, 23);
		searchInSegmentFieldButton.TabIndex = 53;
		searchInSegmentFieldButton.TabStop = false;
		searchInSegmentFieldButton.Text = StringResolver.LookupString(8908);
		searchInSegmentFieldButton.UseVisualStyleBackColor = true;
		searchInSegmentFieldButton.Click += new System.EventHandler(OnTextSearchMenuSegmentFieldOnClick);
		regexpCheckBox.AutoSize = true;
		controlsMainTableLayoutPanel.SetColumnSpan(regexpCheckBox, 4);
		regexpCheckBox.Location = new System.Drawing.Point(74, 127);
		regexpCheckBox.Name = StringResolver.LookupString(8906);
		regexpCheckBox.Size = new System.Drawing.Size(144, 17);
		regexpCheckBox.TabIndex = 2;
		regexpCheckBox.Text = StringResolver.LookupString(8865);
		regexpCheckBox.UseVisualStyleBackColor = true;
		regexpCheckBox.CheckedChanged += new System.EventHandler(OnRegexpCheckBoxCheckedChanged);
		findComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		controlsMainTableLayoutPanel.SetColumnSpan(findComboBox, 3);
		findComboBox.FormattingEnabled = true;
		findComboBox.Location = new System.Drawing.Point(74, 95);
		findComboBox.MaxDropDownItems = 10;
		findComboBox.Name = StringResolver.LookupString(3735);
		findComboBox.Size = new System.Drawing.Size(212, 21);
		findComboBox.TabIndex = 1;
		findPathControl.AutoSize = true;
		findPathControl.CausesValidation = false;
		controlsMainTableLayoutPanel.SetColumnSpan(findPathControl, 4);
		findPathControl.Dock = System.Windows.Forms.DockStyle.Fill;
		findPathControl.EnableDefaultValue = true;
		findPathControl.Location = new System.Drawing.Point(75, 4);
		findPathControl.Margin = new System.Windows.Forms.Padding(4);
		findPathControl.MinimumSize = new System.Drawing.Size(0, 25);
		findPathControl.Name = StringResolver.LookupString(51759);
		findPathControl.DefaultValue = "";
		findPathControl.LookupEnabled = true;
		findPathControl.PathEnabled = true;
		findPathControl.Size = new System.Drawing.Size(271, 25);
		findPathControl.TabIndex = 3;
		findPathControl.PathChanged += new System.EventHandler(OnPathControlTextChanged);
		findErrorProvider.ContainerControl = this;
		searchInSeparatedMenuStrip.Name = StringResolver.LookupString(8889);
		searchInSeparatedMenuStrip.ShowImageMargin = false;
		searchInSeparatedMenuStrip.Size = new System.Drawing.Size(36, 4);
		searchInSeparatedMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(OnSeparatedMenuStripItemClicked);
		searchInSegmentFieldMenuStrip.Name = StringResolver.LookupString(8889);
		searchInSegmentFieldMenuStrip.Size = new System.Drawing.Size(61, 4);
		searchInSegmentFieldMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(OnSegmentFieldStripItemClicked);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		AutoSize = true;
		Controls.Add(findPathGroupBox);
		MinimumSize = new System.Drawing.Size(335, 140);
		Name = StringResolver.LookupString(8843);
		Size = new System.Drawing.Size(533, 279);
		findPathGroupBox.ResumeLayout(false);
		findPathGroupBox.PerformLayout();
		controlsMainTableLayoutPanel.ResumeLayout(false);
		controlsMainTableLayoutPanel.PerformLayout();
		searchInSeparatedButtonPanel.ResumeLayout(false);
		searchInSeparatedButtonPanel.PerformLayout();
		((System.ComponentModel.ISupportInitialize)findErrorProvider).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion

	#region Class members

	private IContainer components;
	private PathEditor findPathControl;
	private System.Windows.Forms.RadioButton startWithRadioButton;
	private System.Windows.Forms.RadioButton endWithRadioButton;
	private System.Windows.Forms.RadioButton byTextRadioButton;
	private System.Windows.Forms.RadioButton foundInRadioButton;
	private System.Windows.Forms.RadioButton equalToRadioButton;
	private System.Windows.Forms.ToolTip findComboBoxToolTip;
	private System.Windows.Forms.RadioButton lessRadioButton;
	private System.Windows.Forms.RadioButton moreEqualsRadioButton;
	private System.Windows.Forms.GroupBox findPathGroupBox;
	private System.Windows.Forms.CheckBox regexpCheckBox;
	private System.Windows.Forms.ErrorProvider findErrorProvider;
	private System.Windows.Forms.Button searchInSeparatedButton;
	private System.Windows.Forms.Button searchInSegmentFieldButton;
	private System.Windows.Forms.ComboBox findComboBox;
	private System.Windows.Forms.ContextMenuStrip searchInSeparatedMenuStrip;
	private System.Windows.Forms.ContextMenuStrip searchInSegmentFieldMenuStrip;
	private System.Windows.Forms.TableLayoutPanel controlsMainTableLayoutPanel;
	private System.Windows.Forms.Panel searchInSeparatedButtonPanel;
	private System.Windows.Forms.RadioButton lessEqualsRadioButton;

	#endregion
}
