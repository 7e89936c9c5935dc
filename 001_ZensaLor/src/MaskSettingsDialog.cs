/*
 * Edits the shared mask settings in a dialog. OnLoad copies
 * GlobalMessageMasker.Instance.MaskFieldsSettings into the text boxes. Every edit of the three
 * field lists, and every focus loss from them, runs validate, which configures a private
 * HL7MessageMasker and shows its error strings beside each box. OK writes the boxes back into that
 * same settings object and calls Save; Cancel leaves the object untouched.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using ZensaLor.Common;
using ZensaLor.Core.Hl7;
using ZensaLor.Views.MessageCollectionView;

internal sealed class MaskSettingsDialog : Form
{
  private IContainer components;
  private Button okButton;
  private Button cancelButton;
  private TableLayoutPanel buttonsTableLayoutPanel;
  private TableLayoutPanel fieldsTableLayoutPanel;
  private TextBox freeTextFieldsToMaskTextBox;
  private TextBox fieldsToNotMaskTextBox;
  private TableLayoutPanel maskCharacterTableLayoutPanel;
  private Label maskCharacterLabel;
  private TextBox markerCharacterTextBox;
  private TextBox fieldsToMaskTextBox;
  private Button helpButton;
  private ToolTip toolTip;
  private ErrorProvider fieldsToMaskErrorProvider;
  private ErrorProvider fieldsToNotMaskErrorProvider;
  private ErrorProvider freeTextFieldsToMaskErrorProvider;
  private Label fieldsToMaskLabel;
  private Label fieldsToNotMaskLabel;
  private Label freeTextFieldsToMaskLabel;
  /// <summary>
  /// Kept apart from the global masker so that checking unsaved input does not change how messages
  /// are masked before OK is pressed.
  /// </summary>
  private readonly HL7MessageMasker messageMasker = new HL7MessageMasker();

  public MaskSettingsDialog()
  {
    InitializeComponent();
    // Set before the form is shown so that closing it by the title bar or by Esc reports Cancel;
    // only OkButton_Click changes the result to OK.
    DialogResult = DialogResult.Cancel;

    // Attached here, before OnLoad fills the boxes, so loading the saved text already raises
    // TextChanged and shows any errors as soon as the form opens.
    fieldsToMaskTextBox.TextChanged += fieldsToMaskTextBox_TextChanged;
    fieldsToNotMaskTextBox.TextChanged += fieldsToNotMaskTextBox_TextChanged;
    freeTextFieldsToMaskTextBox.TextChanged += freeTextFieldsToMaskTextBox_TextChanged;
    
    fieldsToMaskTextBox.Leave += fieldsToMaskTextBox_Leave;
    fieldsToNotMaskTextBox.Leave += fieldsToNotMaskTextBox_Leave;
    freeTextFieldsToMaskTextBox.Leave += freeTextFieldsToMaskTextBox_Leave;
  }

  protected override void OnLoad(EventArgs e)
  {
    base.OnLoad(e);

    MaskFieldsSettings settings = GlobalMessageMasker.Instance.MaskFieldsSettings;
    fieldsToMaskTextBox.Text = settings.FieldsToMask;
    fieldsToNotMaskTextBox.Text = settings.FieldsToNotMask;
    freeTextFieldsToMaskTextBox.Text = settings.FreeTextFieldsToMask;
    // A stored '\0' means no character was chosen, and the box shows '_' instead, so pressing OK
    // then saves '_'.
    markerCharacterTextBox.Text = settings.MaskCharacter == '\0' ? '_'.ToString(CultureInfo.InvariantCulture) : settings.MaskCharacter.ToString(CultureInfo.InvariantCulture);
    markerCharacterTextBox.MaxLength = 1;
  }

  private void OkButton_Click(object sender, EventArgs e)
  {
    MaskFieldsSettings settings = GlobalMessageMasker.Instance.MaskFieldsSettings;
    settings.FieldsToMask = fieldsToMaskTextBox.Text;
    settings.FieldsToNotMask = fieldsToNotMaskTextBox.Text;
    settings.FreeTextFieldsToMask = freeTextFieldsToMaskTextBox.Text;
    // An empty box stores '\0', the same value that OnLoad treats as unset.
    settings.MaskCharacter = (markerCharacterTextBox.Text.Length > 0) ? markerCharacterTextBox.Text[0] : '\0';

    // Save persists the settings changed above and reconfigures the global masker; without this
    // call the edits would stay in memory only.
    GlobalMessageMasker.Instance.Save();

    DialogResult = DialogResult.OK;
    Close();
  }

  private void cancelButton_Click(object sender, EventArgs e)
  {
    Close();
  }

  private void helpButton_Click(object sender, EventArgs e)
  {
    HelpForm messageBox = new HelpForm(StringResolver.LookupString(17940), ZensaLor.Properties.Resources.MaskMessageHelp);
    messageBox.ShowView();
  }
  
  /// <summary>
  /// The mask character passed here is fixed because only the masker's error texts are read back.
  /// Each box's error icon then follows the masker's current error string for that box.
  /// </summary>
  private void validate(string overrideMask = null)
  {
    messageMasker.Configure(fieldsToMaskTextBox.Text, fieldsToNotMaskTextBox.Text, freeTextFieldsToMaskTextBox.Text, '\x5F');

    fieldsToMaskErrorProvider.SetError(fieldsToMaskTextBox, messageMasker.FieldsToMaskErrors);
    fieldsToNotMaskErrorProvider.SetError(fieldsToNotMaskTextBox, messageMasker.FieldsToNotMaskErrors);
    freeTextFieldsToMaskErrorProvider.SetError(freeTextFieldsToMaskTextBox, messageMasker.FreeTextFieldsToMaskErrors);
  }

  private void fieldsToMaskTextBox_TextChanged(object sender, EventArgs e)
  {
    validate(fieldsToMaskTextBox.Text);
  }

  private void fieldsToNotMaskTextBox_TextChanged(object sender, EventArgs e)
  {
    validate(fieldsToNotMaskTextBox.Text);
  }

  private void freeTextFieldsToMaskTextBox_TextChanged(object sender, EventArgs e)
  {
    validate(freeTextFieldsToMaskTextBox.Text);
  }

  private void fieldsToMaskTextBox_Leave(object sender, EventArgs e)
  {
    validate();
  }

  private void fieldsToNotMaskTextBox_Leave(object sender, EventArgs e)
  {
    validate();
  }

  private void freeTextFieldsToMaskTextBox_Leave(object sender, EventArgs e)
  {
    validate();
  }

  /// <summary>
  /// components owns the tool tip and the three error providers, so disposing it releases them
  /// together with the form.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// The field lists fill the form above a bottom-docked strip that holds the mask character, Help,
  /// OK and Cancel. CancelButton makes Esc trigger cancelButton.
  /// </summary>
  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
    fieldsToMaskLabel = new System.Windows.Forms.Label();
    fieldsToNotMaskLabel = new System.Windows.Forms.Label();
    freeTextFieldsToMaskLabel = new System.Windows.Forms.Label();
    okButton = new System.Windows.Forms.Button();
    cancelButton = new System.Windows.Forms.Button();
    buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    maskCharacterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    maskCharacterLabel = new System.Windows.Forms.Label();
    helpButton = new System.Windows.Forms.Button();
    markerCharacterTextBox = new System.Windows.Forms.TextBox();
    fieldsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
    fieldsToMaskTextBox = new System.Windows.Forms.TextBox();
    fieldsToNotMaskTextBox = new System.Windows.Forms.TextBox();
    freeTextFieldsToMaskTextBox = new System.Windows.Forms.TextBox();
    toolTip = new System.Windows.Forms.ToolTip(components);
    fieldsToMaskErrorProvider = new System.Windows.Forms.ErrorProvider(components);
    fieldsToNotMaskErrorProvider = new System.Windows.Forms.ErrorProvider(components);
    freeTextFieldsToMaskErrorProvider = new System.Windows.Forms.ErrorProvider(components);
    buttonsTableLayoutPanel.SuspendLayout();
    maskCharacterTableLayoutPanel.SuspendLayout();
    fieldsTableLayoutPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)fieldsToMaskErrorProvider).BeginInit();
    ((System.ComponentModel.ISupportInitialize)fieldsToNotMaskErrorProvider).BeginInit();
    ((System.ComponentModel.ISupportInitialize)freeTextFieldsToMaskErrorProvider).BeginInit();
    this.SuspendLayout();
    // 
    // fieldsToMaskLabel
    // 
    fieldsToMaskLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
    fieldsToMaskLabel.AutoSize = true;
    fieldsToMaskLabel.Location = new System.Drawing.Point(3, 32);
    fieldsToMaskLabel.Name = StringResolver.LookupString(18429);
    fieldsToMaskLabel.Size = new System.Drawing.Size(75, 13);
    fieldsToMaskLabel.TabIndex = 4;
    fieldsToMaskLabel.Text = StringResolver.LookupString(18382);
    toolTip.SetToolTip(fieldsToMaskLabel, StringResolver.LookupString(18399));
    // 
    // fieldsToNotMaskLabel
    // 
    fieldsToNotMaskLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
    fieldsToNotMaskLabel.AutoSize = true;
    fieldsToNotMaskLabel.Location = new System.Drawing.Point(3, 140);
    fieldsToNotMaskLabel.Name = StringResolver.LookupString(18325);
    fieldsToNotMaskLabel.Size = new System.Drawing.Size(101, 13);
    fieldsToNotMaskLabel.TabIndex = 4;
    fieldsToNotMaskLabel.Text = StringResolver.LookupString(18275);
    toolTip.SetToolTip(fieldsToNotMaskLabel, StringResolver.LookupString(18288));
    // 
    // freeTextFieldsToMaskLabel
    // 
    freeTextFieldsToMaskLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
    freeTextFieldsToMaskLabel.AutoSize = true;
    freeTextFieldsToMaskLabel.Location = new System.Drawing.Point(3, 235);
    freeTextFieldsToMaskLabel.Name = StringResolver.LookupString(18197);
    freeTextFieldsToMaskLabel.Size = new System.Drawing.Size(82, 13);
    freeTextFieldsToMaskLabel.TabIndex = 10;
    freeTextFieldsToMaskLabel.Text = StringResolver.LookupString(22756);
    toolTip.SetToolTip(freeTextFieldsToMaskLabel, StringResolver.LookupString(22771));
    // 
    // okButton
    // 
    okButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
    okButton.AutoSize = true;
    okButton.Location = new System.Drawing.Point(352, 5);
    okButton.Name = StringResolver.LookupString(42712);
    okButton.Size = new System.Drawing.Size(75, 23);
    okButton.TabIndex = 3;
    okButton.Text = StringResolver.LookupString(54129);
    okButton.UseVisualStyleBackColor = true;
    okButton.Click += new System.EventHandler(OkButton_Click);
    // 
    // cancelButton
    // 
    cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
    cancelButton.AutoSize = true;
    cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    cancelButton.Location = new System.Drawing.Point(433, 5);
    cancelButton.Name = StringResolver.LookupString(43826);
    cancelButton.Size = new System.Drawing.Size(75, 23);
    cancelButton.TabIndex = 5;
    cancelButton.Text = StringResolver.LookupString(33116);
    cancelButton.UseVisualStyleBackColor = true;
    cancelButton.Click += new System.EventHandler(cancelButton_Click);
    // 
    // buttonsTableLayoutPanel
    // 
    buttonsTableLayoutPanel.ColumnCount = 3;
    buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    buttonsTableLayoutPanel.Controls.Add(okButton, 1, 0);
    buttonsTableLayoutPanel.Controls.Add(cancelButton, 2, 0);
    buttonsTableLayoutPanel.Controls.Add(maskCharacterTableLayoutPanel, 0, 0);
    buttonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    buttonsTableLayoutPanel.Location = new System.Drawing.Point(0, 274);
    buttonsTableLayoutPanel.Name = StringResolver.LookupString(43396);
    buttonsTableLayoutPanel.RowCount = 1;
    buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    buttonsTableLayoutPanel.Size = new System.Drawing.Size(511, 34);
    buttonsTableLayoutPanel.TabIndex = 6;
    // 
    // maskCharacterTableLayoutPanel
    // 
    maskCharacterTableLayoutPanel.ColumnCount = 3;
    maskCharacterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    maskCharacterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    maskCharacterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
    maskCharacterTableLayoutPanel.Controls.Add(maskCharacterLabel, 0, 0);
    maskCharacterTableLayoutPanel.Controls.Add(helpButton, 2, 0);
    maskCharacterTableLayoutPanel.Controls.Add(markerCharacterTextBox, 1, 0);
    maskCharacterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    maskCharacterTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
    maskCharacterTableLayoutPanel.Name = StringResolver.LookupString(53924);
    maskCharacterTableLayoutPanel.RowCount = 1;
    maskCharacterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
    maskCharacterTableLayoutPanel.Size = new System.Drawing.Size(343, 28);
    maskCharacterTableLayoutPanel.TabIndex = 6;
    // 
    // maskCharacterLabel
    // 
    maskCharacterLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
    maskCharacterLabel.AutoSize = true;
    maskCharacterLabel.Location = new System.Drawing.Point(3, 7);
    maskCharacterLabel.Name = StringResolver.LookupString(40550);
    maskCharacterLabel.Size = new System.Drawing.Size(82, 13);
    maskCharacterLabel.TabIndex = 0;
    maskCharacterLabel.Text = StringResolver.LookupString(22632);
    toolTip.SetToolTip(maskCharacterLabel, StringResolver.LookupString(22649));
    // 
    // helpButton
    // 
    helpButton.CausesValidation = false;
    helpButton.FlatAppearance.BorderSize = 0;
    helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    helpButton.Image = ZensaLor.Properties.Resources.Help_2_16x16;
    helpButton.Location = new System.Drawing.Point(301, 0);
    helpButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
    helpButton.Name = StringResolver.LookupString(46840);
    helpButton.Size = new System.Drawing.Size(39, 28);
    helpButton.TabIndex = 3;
    helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
    helpButton.UseVisualStyleBackColor = false;
    helpButton.Click += new System.EventHandler(helpButton_Click);
    // 
    // markerCharacterTextBox
    // 
    markerCharacterTextBox.Font = new System.Drawing.Font(StringResolver.LookupString(44304), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    markerCharacterTextBox.Location = new System.Drawing.Point(91, 3);
    markerCharacterTextBox.MaxLength = 1;
    markerCharacterTextBox.Name = StringResolver.LookupString(22583);
    markerCharacterTextBox.Size = new System.Drawing.Size(23, 22);
    markerCharacterTextBox.TabIndex = 1;
    toolTip.SetToolTip(markerCharacterTextBox, StringResolver.LookupString(22649));
    markerCharacterTextBox.WordWrap = false;
    // 
    // fieldsTableLayoutPanel
    // 
    fieldsTableLayoutPanel.ColumnCount = 2;
    fieldsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
    fieldsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    fieldsTableLayoutPanel.Controls.Add(freeTextFieldsToMaskLabel, 0, 4);
    fieldsTableLayoutPanel.Controls.Add(fieldsToNotMaskLabel, 0, 2);
    fieldsTableLayoutPanel.Controls.Add(fieldsToMaskLabel, 0, 0);
    fieldsTableLayoutPanel.Controls.Add(fieldsToMaskTextBox, 1, 0);
    fieldsTableLayoutPanel.Controls.Add(fieldsToNotMaskTextBox, 1, 2);
    fieldsTableLayoutPanel.Controls.Add(freeTextFieldsToMaskTextBox, 1, 4);
    fieldsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    fieldsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
    fieldsTableLayoutPanel.Name = StringResolver.LookupString(18078);
    fieldsTableLayoutPanel.RowCount = 6;
    fieldsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
    fieldsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
    fieldsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
    fieldsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
    fieldsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
    fieldsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
    fieldsTableLayoutPanel.Size = new System.Drawing.Size(511, 274);
    fieldsTableLayoutPanel.TabIndex = 8;
    // 
    // fieldsToMaskTextBox
    // 
    fieldsToMaskTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
    fieldsToMaskTextBox.Font = new System.Drawing.Font(StringResolver.LookupString(44304), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    fieldsToMaskTextBox.Location = new System.Drawing.Point(110, 3);
    fieldsToMaskTextBox.Multiline = true;
    fieldsToMaskTextBox.Name = StringResolver.LookupString(22534);
    fieldsToMaskTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    fieldsToMaskTextBox.Size = new System.Drawing.Size(398, 71);
    fieldsToMaskTextBox.TabIndex = 13;
    toolTip.SetToolTip(fieldsToMaskTextBox, StringResolver.LookupString(18399));
    // 
    // fieldsToNotMaskTextBox
    // 
    fieldsToNotMaskTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
    fieldsToNotMaskTextBox.Font = new System.Drawing.Font(StringResolver.LookupString(44304), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    fieldsToNotMaskTextBox.Location = new System.Drawing.Point(110, 85);
    fieldsToNotMaskTextBox.Multiline = true;
    fieldsToNotMaskTextBox.Name = StringResolver.LookupString(22536);
    fieldsToNotMaskTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    fieldsToNotMaskTextBox.Size = new System.Drawing.Size(398, 123);
    fieldsToNotMaskTextBox.TabIndex = 9;
    toolTip.SetToolTip(fieldsToNotMaskTextBox, StringResolver.LookupString(18288));
    // 
    // freeTextFieldsToMaskTextBox
    // 
    freeTextFieldsToMaskTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
    freeTextFieldsToMaskTextBox.Font = new System.Drawing.Font(StringResolver.LookupString(44304), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    freeTextFieldsToMaskTextBox.Location = new System.Drawing.Point(110, 219);
    freeTextFieldsToMaskTextBox.Multiline = true;
    freeTextFieldsToMaskTextBox.Name = StringResolver.LookupString(23014);
    freeTextFieldsToMaskTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    freeTextFieldsToMaskTextBox.Size = new System.Drawing.Size(398, 45);
    freeTextFieldsToMaskTextBox.TabIndex = 12;
    toolTip.SetToolTip(freeTextFieldsToMaskTextBox, StringResolver.LookupString(22771));
    // 
    // fieldsToMaskErrorProvider
    // 
    fieldsToMaskErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
    fieldsToMaskErrorProvider.ContainerControl = this;
    fieldsToMaskErrorProvider.RightToLeft = true;
    // 
    // fieldsToNotMaskErrorProvider
    // 
    fieldsToNotMaskErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
    fieldsToNotMaskErrorProvider.ContainerControl = this;
    fieldsToNotMaskErrorProvider.RightToLeft = true;
    // 
    // freeTextFieldsToMaskErrorProvider
    // 
    freeTextFieldsToMaskErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
    freeTextFieldsToMaskErrorProvider.ContainerControl = this;
    freeTextFieldsToMaskErrorProvider.RightToLeft = true;
    // 
    // MaskSettingsDialog
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = cancelButton;
    this.ClientSize = new System.Drawing.Size(511, 308);
    this.Controls.Add(fieldsTableLayoutPanel);
    this.Controls.Add(buttonsTableLayoutPanel);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
    this.MinimumSize = new System.Drawing.Size(362, 89);
    this.Name = StringResolver.LookupString(23028);
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = StringResolver.LookupString(22987);
    this.TopMost = true;
    buttonsTableLayoutPanel.ResumeLayout(false);
    buttonsTableLayoutPanel.PerformLayout();
    maskCharacterTableLayoutPanel.ResumeLayout(false);
    maskCharacterTableLayoutPanel.PerformLayout();
    fieldsTableLayoutPanel.ResumeLayout(false);
    fieldsTableLayoutPanel.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)fieldsToMaskErrorProvider).EndInit();
    ((System.ComponentModel.ISupportInitialize)fieldsToNotMaskErrorProvider).EndInit();
    ((System.ComponentModel.ISupportInitialize)freeTextFieldsToMaskErrorProvider).EndInit();
    this.ResumeLayout(false);
  }
}
