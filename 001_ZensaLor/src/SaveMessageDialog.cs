/*
 * Dialog that picks an output file and save options, then opens that file for writing. The
 * constructor proposes a file name not yet on disk; the user can edit it or browse for another.
 * The format checkbox decides which option controls are enabled, which extension the path ends
 * with, and what SelectedSuffix and DefaultExtension return. On OK the file is created and kept in
 * OutputStream, and the form hides rather than closes, so the caller can still read the stream and
 * the options afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;

internal sealed class SaveMessageDialog : System.Windows.Forms.Form
{
    private System.IO.FileStream outputStream;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox fileNameGroupBox;
    private System.Windows.Forms.Button browseButton;
    private System.Windows.Forms.TextBox fileTextBox;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.RadioButton firstDelimiterRadioButton;
    private System.Windows.Forms.RadioButton secondDelimiterRadioButton;
    private System.Windows.Forms.RadioButton customDelimiterRadioButton;
    private System.Windows.Forms.Label delimiterLabel;
    private System.Windows.Forms.TextBox customDelimiterTextBox;
    private System.Windows.Forms.CheckBox formatCheckBox;
    private System.Windows.Forms.CheckBox keepOriginalCheckBox;
    private System.Windows.Forms.CheckBox addNewLinesCheckBox;
    private System.Windows.Forms.RadioButton contentModeRadioButton;
    private System.Windows.Forms.RadioButton lineModeRadioButton;
    private System.Windows.Forms.Panel optionsPanel;

    /// <summary>
    /// Both arguments come from the string table and go through the same name search as a
    /// caller-supplied folder and base name.
    /// </summary>
    public SaveMessageDialog() : this(StringResolver.LookupString(75448), StringResolver.LookupString(41852))
    {
    }
    
    public SaveMessageDialog(string folder, string baseName)
    {
        this.InitializeComponent();
        // Each character that Path rejects in a file name becomes '_', so on Windows a base name
        // "a:b" turns into "a_b" before it is used in a path.
        StringBuilder builder = new StringBuilder(baseName);
        char[] invalidChars = Path.GetInvalidFileNameChars();
        foreach (char invalidChar in invalidChars)
        {
            builder.Replace(invalidChar, '_');
        }

        baseName = builder.ToString();
        // A null or empty folder falls back to the user's Documents folder.
        if (string.IsNullOrEmpty(folder))
        {
            folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
        
        // Tries indexes 0 to 99 and keeps the first path that does not exist; if all 100 exist,
        // the text box keeps the empty text it started with.
        for (int index = 0; index < 100; index++)
        {
            string candidate = string.Format(StringResolver.LookupString(75396), new object[] {folder, Path.DirectorySeparatorChar, baseName, index});
            if (!(File.Exists(candidate)))
            {
                this.fileTextBox.Text = candidate;
                break;
            }
        }

        this.fileTextBox.Select();
    }

    /// <summary>
    /// Escape closes the form from any focused control, and the key still goes on to the base
    /// handling.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape)
        {
            this.Close();
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Empty whenever the format checkbox is on; otherwise the checked delimiter radio decides. The
    /// custom choice returns the box text as typed, which may be empty.
    /// </summary>
    public string SelectedSuffix
    {
        get
        {
            if (this.formatCheckBox.Checked)
            {
                return string.Empty;
            }

            if (this.firstDelimiterRadioButton.Checked)
            {
                return StringResolver.LookupString(59526);
            }
            
            if (this.secondDelimiterRadioButton.Checked)
            {
                return StringResolver.LookupString(75408);
            }
            
            if (this.customDelimiterRadioButton.Checked)
            {
                return this.customDelimiterTextBox.Text;
            }

            return string.Empty;
        }
    }

    public bool KeepOriginalChecked
    {
        get
        {
            return this.keepOriginalCheckBox.Checked;
        }
    }

    /// <summary>
    /// Checked alone is not enough: the radio stays checked when the format checkbox is cleared but
    /// becomes disabled, so this returns false then.
    /// </summary>
    public bool IsContentModeSelected
    {
        get
        {
            return this.contentModeRadioButton.Enabled && this.contentModeRadioButton.Checked;
        }
    }

    /// <summary>
    /// Reads the same checkbox as KeepOriginalChecked.
    /// </summary>
    public bool KeepOriginalOption
    {
        get
        {
            return this.keepOriginalCheckBox.Checked;
        }
    }
    
    public string DefaultExtension
    {
        get
        {
            if (this.formatCheckBox.Checked)
            {
                return StringResolver.LookupString(75422);
            }

            return StringResolver.LookupString(21684);
        }
    }
    
    /// <summary>
    /// Null until OK succeeds. Dispose here does not close this stream, so the caller that takes it
    /// must.
    /// </summary>
    public FileStream OutputStream
    {
        get
        {
            return this.outputStream;
        }

        private set
        {
            this.outputStream = value;
        }
    }
    
    /// <summary>
    /// An unconfirmed overwrite or a failed open leaves the dialog open with DialogResult
    /// unchanged. FileMode.Create truncates an existing file, and the share flags let other handles
    /// read, write or delete it while it is open.
    /// </summary>
    private void OnOkClick(object sender, EventArgs e)
    {
        try
        {
            if (File.Exists(this.fileTextBox.Text))
            {
                if (MessageDialog.Show(this, string.Format(StringResolver.LookupString(42236), this.fileTextBox.Text), StringResolver.LookupString(42175), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
            }

            this.OutputStream = new FileStream(this.fileTextBox.Text, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }
        catch (Exception ex)
        {
            MessageDialog.Show(this, string.Format(StringResolver.LookupString(42123), ex.Message), StringResolver.LookupString(42083), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
    
    private void OnCancelClick(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Hide();
    }

    /// <summary>
    /// Delimiter controls and the new-lines box are usable only with the format checkbox off, and
    /// the mode radios only with it on. The custom text box also needs its radio checked. When the
    /// path ends with the other extension, its last four characters are dropped and
    /// DefaultExtension is appended.
    /// </summary>
    private void OnFormatCheckedChanged(object sender, EventArgs e)
    {
        this.delimiterLabel.Enabled = !this.formatCheckBox.Checked;
        this.firstDelimiterRadioButton.Enabled = !this.formatCheckBox.Checked;
        this.secondDelimiterRadioButton.Enabled = !this.formatCheckBox.Checked;
        this.customDelimiterRadioButton.Enabled = !this.formatCheckBox.Checked;
        this.customDelimiterTextBox.Enabled = !this.formatCheckBox.Checked && this.customDelimiterRadioButton.Checked;
        this.addNewLinesCheckBox.Enabled = !this.formatCheckBox.Checked;
        this.contentModeRadioButton.Enabled = this.formatCheckBox.Checked;
        this.lineModeRadioButton.Enabled = this.formatCheckBox.Checked;
        if (this.formatCheckBox.Checked)
        {
            if (this.fileTextBox.Text.EndsWith(StringResolver.LookupString(21684)))
            {
                this.fileTextBox.Text = this.fileTextBox.Text.Substring(0, this.fileTextBox.Text.Length - 4) + this.DefaultExtension;
            }
        }
        else if (this.fileTextBox.Text.EndsWith(StringResolver.LookupString(21673)))
        {
            this.fileTextBox.Text = this.fileTextBox.Text.Substring(0, this.fileTextBox.Text.Length - 4) + this.DefaultExtension;
        }
    }

    /// <summary>
    /// The picker starts in the typed path if it is a folder, else in that path's parent folder if
    /// it exists. Cancelling leaves the text box unchanged.
    /// </summary>
    private void OnBrowseClick(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.OverwritePrompt = true;
        dialog.CheckPathExists = true;
        dialog.AutoUpgradeEnabled = true;
        dialog.AddExtension = true;
        dialog.DefaultExt = this.DefaultExtension;
        dialog.Filter = StringResolver.LookupString(75417);
        if (this.fileTextBox.Text.Length > 0)
        {
            if (System.IO.Directory.Exists(this.fileTextBox.Text))
            {
                dialog.InitialDirectory = this.fileTextBox.Text;
            }
            else
            {
                string directory = Path.GetDirectoryName(this.fileTextBox.Text);
                if (System.IO.Directory.Exists(directory))
                {
                    dialog.InitialDirectory = directory;
                }
            }
        }

        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            this.fileTextBox.Text = dialog.FileName;
        }
    }
    
    /// <summary>
    /// Only the radio is checked here; OnFormatCheckedChanged also gates this box on the format
    /// checkbox.
    /// </summary>
    private void OnCustomDelimiterCheckedChanged(object sender, EventArgs e)
    {
        this.customDelimiterTextBox.Enabled = this.customDelimiterRadioButton.Checked;
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Starts with the format checkbox and the first delimiter radio checked and the delimiter
    /// controls disabled, which matches what OnFormatCheckedChanged would set. The mode radios sit
    /// in optionsPanel, so they form their own exclusive group apart from the delimiter radios on
    /// the form.
    /// </summary>
    private void InitializeComponent()
    {
        this.fileNameGroupBox = new System.Windows.Forms.GroupBox();
        this.browseButton = new System.Windows.Forms.Button();
        this.fileTextBox = new System.Windows.Forms.TextBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.firstDelimiterRadioButton = new System.Windows.Forms.RadioButton();
        this.secondDelimiterRadioButton = new System.Windows.Forms.RadioButton();
        this.customDelimiterRadioButton = new System.Windows.Forms.RadioButton();
        this.delimiterLabel = new System.Windows.Forms.Label();
        this.customDelimiterTextBox = new System.Windows.Forms.TextBox();
        this.formatCheckBox = new System.Windows.Forms.CheckBox();
        this.keepOriginalCheckBox = new System.Windows.Forms.CheckBox();
        this.addNewLinesCheckBox = new System.Windows.Forms.CheckBox();
        this.contentModeRadioButton = new System.Windows.Forms.RadioButton();
        this.lineModeRadioButton = new System.Windows.Forms.RadioButton();
        this.optionsPanel = new System.Windows.Forms.Panel();
        this.fileNameGroupBox.SuspendLayout();
        this.optionsPanel.SuspendLayout();
        this.SuspendLayout();
        this.fileNameGroupBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right;
        this.fileNameGroupBox.Controls.Add(this.browseButton);
        this.fileNameGroupBox.Controls.Add(this.fileTextBox);
        this.fileNameGroupBox.Location = new System.Drawing.Point(13, 8);
        this.fileNameGroupBox.Name = StringResolver.LookupString(61465);
        this.fileNameGroupBox.Size = new System.Drawing.Size(515, 45);
        this.fileNameGroupBox.TabIndex = 12;
        this.fileNameGroupBox.TabStop = false;
        this.fileNameGroupBox.Text = StringResolver.LookupString(61935);
        this.browseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.browseButton.Font = new System.Drawing.Font(StringResolver.LookupString(44304), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.browseButton.Location = new System.Drawing.Point(475, 12);
        this.browseButton.Name = StringResolver.LookupString(42049);
        this.browseButton.Size = new System.Drawing.Size(29, 23);
        this.browseButton.TabIndex = 1;
        this.browseButton.Text = StringResolver.LookupString(34490);
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
        this.fileTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right;
        this.fileTextBox.Location = new System.Drawing.Point(9, 15);
        this.fileTextBox.Name = StringResolver.LookupString(42064);
        this.fileTextBox.Size = new System.Drawing.Size(458, 20);
        this.fileTextBox.TabIndex = 0;
        this.fileTextBox.WordWrap = false;
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.okButton.Location = new System.Drawing.Point(372, 105);
        this.okButton.Name = StringResolver.LookupString(47746);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 4;
        this.okButton.Text = StringResolver.LookupString(47753);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OnOkClick);
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.Location = new System.Drawing.Point(453, 105);
        this.cancelButton.Name = StringResolver.LookupString(43826);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 5;
        this.cancelButton.Text = StringResolver.LookupString(44235);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
        this.firstDelimiterRadioButton.AutoSize = true;
        this.firstDelimiterRadioButton.Checked = true;
        this.firstDelimiterRadioButton.Enabled = false;
        this.firstDelimiterRadioButton.Location = new System.Drawing.Point(70, 64);
        this.firstDelimiterRadioButton.Name = StringResolver.LookupString(75330);
        this.firstDelimiterRadioButton.Size = new System.Drawing.Size(60, 17);
        this.firstDelimiterRadioButton.TabIndex = 1;
        this.firstDelimiterRadioButton.TabStop = true;
        this.firstDelimiterRadioButton.Text = StringResolver.LookupString(75337);
        this.firstDelimiterRadioButton.UseVisualStyleBackColor = true;
        this.secondDelimiterRadioButton.AutoSize = true;
        this.secondDelimiterRadioButton.Enabled = false;
        this.secondDelimiterRadioButton.Location = new System.Drawing.Point(136, 64);
        this.secondDelimiterRadioButton.Name = StringResolver.LookupString(75347);
        this.secondDelimiterRadioButton.Size = new System.Drawing.Size(44, 17);
        this.secondDelimiterRadioButton.TabIndex = 1;
        this.secondDelimiterRadioButton.Text = StringResolver.LookupString(64662);
        this.secondDelimiterRadioButton.UseVisualStyleBackColor = true;
        this.customDelimiterRadioButton.AutoSize = true;
        this.customDelimiterRadioButton.Enabled = false;
        this.customDelimiterRadioButton.Location = new System.Drawing.Point(186, 64);
        this.customDelimiterRadioButton.Name = StringResolver.LookupString(75356);
        this.customDelimiterRadioButton.Size = new System.Drawing.Size(60, 17);
        this.customDelimiterRadioButton.TabIndex = 1;
        this.customDelimiterRadioButton.Text = StringResolver.LookupString(24074);
        this.customDelimiterRadioButton.UseVisualStyleBackColor = true;
        this.customDelimiterRadioButton.CheckedChanged += new System.EventHandler(this.OnCustomDelimiterCheckedChanged);
        this.delimiterLabel.AutoSize = true;
        this.delimiterLabel.Enabled = false;
        this.delimiterLabel.Location = new System.Drawing.Point(14, 66);
        this.delimiterLabel.Name = StringResolver.LookupString(75298);
        this.delimiterLabel.Size = new System.Drawing.Size(50, 13);
        this.delimiterLabel.TabIndex = 19;
        this.delimiterLabel.Text = StringResolver.LookupString(75318);
        this.customDelimiterTextBox.Enabled = false;
        this.customDelimiterTextBox.Location = new System.Drawing.Point(248, 62);
        this.customDelimiterTextBox.Name = StringResolver.LookupString(75323);
        this.customDelimiterTextBox.Size = new System.Drawing.Size(65, 20);
        this.customDelimiterTextBox.TabIndex = 1;
        this.customDelimiterTextBox.Text = StringResolver.LookupString(59538);
        this.formatCheckBox.AutoSize = true;
        this.formatCheckBox.Checked = true;
        this.formatCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.formatCheckBox.Location = new System.Drawing.Point(3, 3);
        this.formatCheckBox.Name = StringResolver.LookupString(75265);
        this.formatCheckBox.Size = new System.Drawing.Size(100, 17);
        this.formatCheckBox.TabIndex = 2;
        this.formatCheckBox.Text = StringResolver.LookupString(75280);
        this.formatCheckBox.UseVisualStyleBackColor = true;
        this.formatCheckBox.CheckedChanged += new System.EventHandler(this.OnFormatCheckedChanged);
        this.keepOriginalCheckBox.AutoSize = true;
        this.keepOriginalCheckBox.Checked = true;
        this.keepOriginalCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.keepOriginalCheckBox.Location = new System.Drawing.Point(19, 111);
        this.keepOriginalCheckBox.Name = StringResolver.LookupString(75038);
        this.keepOriginalCheckBox.Size = new System.Drawing.Size(110, 17);
        this.keepOriginalCheckBox.TabIndex = 3;
        this.keepOriginalCheckBox.Text = StringResolver.LookupString(75499);
        this.keepOriginalCheckBox.UseVisualStyleBackColor = true;
        this.addNewLinesCheckBox.AutoSize = true;
        this.addNewLinesCheckBox.Checked = true;
        this.addNewLinesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.addNewLinesCheckBox.Enabled = false;
        this.addNewLinesCheckBox.Location = new System.Drawing.Point(323, 64);
        this.addNewLinesCheckBox.Name = StringResolver.LookupString(75744);
        this.addNewLinesCheckBox.Size = new System.Drawing.Size(80, 17);
        this.addNewLinesCheckBox.TabIndex = 1;
        this.addNewLinesCheckBox.Text = StringResolver.LookupString(75762);
        this.addNewLinesCheckBox.UseVisualStyleBackColor = true;
        this.contentModeRadioButton.AutoSize = true;
        this.contentModeRadioButton.Checked = true;
        this.contentModeRadioButton.Location = new System.Drawing.Point(122, 3);
        this.contentModeRadioButton.Name = StringResolver.LookupString(75718);
        this.contentModeRadioButton.Size = new System.Drawing.Size(102, 17);
        this.contentModeRadioButton.TabIndex = 21;
        this.contentModeRadioButton.TabStop = true;
        this.contentModeRadioButton.Text = StringResolver.LookupString(75732);
        this.contentModeRadioButton.UseVisualStyleBackColor = true;
        this.lineModeRadioButton.AutoSize = true;
        this.lineModeRadioButton.Location = new System.Drawing.Point(234, 3);
        this.lineModeRadioButton.Name = StringResolver.LookupString(75684);
        this.lineModeRadioButton.Size = new System.Drawing.Size(81, 17);
        this.lineModeRadioButton.TabIndex = 22;
        this.lineModeRadioButton.Text = StringResolver.LookupString(75701);
        this.lineModeRadioButton.UseVisualStyleBackColor = true;
        this.optionsPanel.Controls.Add(this.formatCheckBox);
        this.optionsPanel.Controls.Add(this.lineModeRadioButton);
        this.optionsPanel.Controls.Add(this.contentModeRadioButton);
        this.optionsPanel.Location = new System.Drawing.Point(17, 86);
        this.optionsPanel.Name = StringResolver.LookupString(44557);
        this.optionsPanel.Size = new System.Drawing.Size(325, 23);
        this.optionsPanel.TabIndex = 23;
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(540, 132);
        this.Controls.Add(this.optionsPanel);
        this.Controls.Add(this.addNewLinesCheckBox);
        this.Controls.Add(this.keepOriginalCheckBox);
        this.Controls.Add(this.customDelimiterTextBox);
        this.Controls.Add(this.customDelimiterRadioButton);
        this.Controls.Add(this.delimiterLabel);
        this.Controls.Add(this.fileNameGroupBox);
        this.Controls.Add(this.firstDelimiterRadioButton);
        this.Controls.Add(this.secondDelimiterRadioButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResolver.LookupString(75704);
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResolver.LookupString(75656);
        this.fileNameGroupBox.ResumeLayout(false);
        this.fileNameGroupBox.PerformLayout();
        this.optionsPanel.ResumeLayout(false);
        this.optionsPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
