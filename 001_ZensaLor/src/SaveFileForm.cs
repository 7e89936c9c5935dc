using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Profile;

/// <summary>
/// Defines the <see cref="SaveFileForm" />.
/// </summary>
internal sealed class SaveFileForm : Form {
    
    /// <summary>
    /// Indicates the <see cref="_defaultPath" />.
    /// </summary>
    private string _defaultPath;
    
    /// <summary>
    /// Indicates the <see cref="_defaultFilename" />.
    /// </summary>
    private string _defaultFilename;
    
    /// <summary>
    /// Indicates the <see cref="_filter" />.
    /// </summary>
    private string _filter;
    
    /// <summary>
    /// Indicates the <see cref="_defaultExt" />.
    /// </summary>
    private string _defaultExt;
    
    /// <summary>
    /// Indicates the <see cref="_exportStream" />.
    /// </summary>
    private FileStream _exportStream;
    
    /// <summary>
    /// Indicates the <see cref="_components" />.
    /// </summary>
    private System.ComponentModel.IContainer _components;
            
    /// <summary>
    /// Indicates the gbExport.
    /// </summary>
    private GroupBox gbExport;
    
    /// <summary>
    /// Indicates the btnBrowse.
    /// </summary>
    private Button btnBrowse;
    
    /// <summary>
    /// Indicates the txtPath.
    /// </summary>
    private TextBox txtPath;
    
    /// <summary>
    /// Indicates the btnOk.
    /// </summary>
    private Button btnOk;
    
    /// <summary>
    /// Indicates the btnCancel.
    /// </summary>
    private Button btnCancel;
    private CheckBox cbShowGrid;
    private CheckBox cbExportFormatted;

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveFileForm"/> class.
    /// </summary>
    public SaveFileForm() : this(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Grid") { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SaveFileForm"/> class.
    /// </summary>
    /// <param name="defaultPath">The defaultPath<see cref="string"/>.</param>
    /// <param name="defaultFilename">The defaultFilename<see cref="string"/>.</param>
    public SaveFileForm(string defaultPath, string defaultFilename) {
        InitializeComponent();
        _defaultPath = defaultPath;
        _defaultFilename = defaultFilename;
    }

    /// <summary>
    /// The OnLoad.
    /// </summary>
    /// <param name="e">The e<see cref="EventArgs"/>.</param>
    protected override void OnLoad(EventArgs e) {
        base.OnLoad(e);
        _defaultFilename = FileUtility.CleanFileName(_defaultFilename);
        if (string.IsNullOrEmpty(_defaultPath)) {
            _defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        var fullPath = Path.Combine(_defaultPath, String.Format("{0}.{1}", _defaultFilename, DefaultExtension));
        if (!File.Exists(fullPath)) {
            txtPath.Text = fullPath;
        }
        else {
            for (var i = 0; i < 100; i++) {
                fullPath = Path.Combine(_defaultPath, String.Format("{0} ({1}).{2}", _defaultFilename, i, DefaultExtension));
                if (!File.Exists(fullPath)) {
                    txtPath.Text = fullPath;
                    break;
                }
            }
        }
        txtPath.Select();
    }

    /// <summary>
    /// The ProcessCmdKey.
    /// </summary>
    /// <param name="msg">The msg<see cref="Message"/>.</param>
    /// <param name="keyData">The keyData<see cref="Keys"/>.</param>
    /// <returns>The <see cref="bool"/>.</returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        switch (keyData) {
            case Keys.Escape:
                Close();
                break;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Gets or sets a value indicating whether ShowTypedOption.
    /// </summary>
    public bool ShowTypedOption {
        get => cbExportFormatted.Visible;
        set => cbExportFormatted.Visible = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether UseTypedValues.
    /// </summary>
    public bool UseTypedValues {
        get => cbExportFormatted.Checked;
        set => cbExportFormatted.Checked = value;
    }

    /// <summary>
    /// Gets or sets the Filter.
    /// </summary>
    public string Filter {
        get => _filter;
        set => _filter = value;
    }

    /// <summary>
    /// Gets or sets the DefaultExtension.
    /// </summary>
    public string DefaultExtension {
        get => _defaultExt;
        set => _defaultExt = value;
    }

    /// <summary>
    /// Gets or sets the FileName.
    /// </summary>
    public string FileName {
        get => _defaultFilename;
        set => _defaultFilename = value;
    }

    /// <summary>
    /// Gets or sets the Title.
    /// </summary>
    public string Title {
        get => Text;
        set => Text = value;
    }

    /// <summary>
    /// Gets a value indicating whether OpenAfterExport.
    /// </summary>
    public bool OpenAfterExport => cbShowGrid.Checked;

    /// <summary>
    /// Gets the OutputStream.
    /// </summary>
    public FileStream OutputStream {
        get => _exportStream;
        private set => _exportStream = value;
    }

    /// <summary>
    /// Gets the OutputPath.
    /// </summary>
    public string OutputPath => txtPath.Text;

    /// <summary>
    /// Handles the OK button click.
    /// </summary>
    /// <param name="sender">.</param>
    /// <param name="e">.</param>
    private void BtnOk_Click(object sender, EventArgs e) {
        try {
            if (File.Exists(txtPath.Text)) {
                var exists = MessageDialog.Show(this, String.Format(StringResources.GridExport_File_Already_Exists, txtPath.Text), StringResources.GridExport_File_Already_Exists_Boxtext, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (exists != DialogResult.Yes) {
                    return;
                }
            }
            OutputStream = new FileStream(txtPath.Text, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            this.DialogResult = DialogResult.OK;
            Close();
        } catch (Exception exc) {
            MessageDialog.Show(this, String.Format(StringResources.GridExport_File_CannotCreateFile, exc.Message), StringResources.GridExport_File_CannotCreateFile_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Handles the Cancel button click.
    /// </summary>
    /// <param name="sender">.</param>
    /// <param name="e">.</param>
    private void BtnCancel_Click(object sender, EventArgs e) {
        this.DialogResult = DialogResult.Cancel;
        Close();
    }

    /// <summary>
    /// Handles the browse button click.
    /// </summary>
    /// <param name="sender">.</param>
    /// <param name="e">.</param>
    private void BtnBrowse_Click(object sender, EventArgs e) {
        
        var sd = new SaveFileDialog {
                                        OverwritePrompt = true,
                                        CheckPathExists = true,
                                        AutoUpgradeEnabled = true,
                                        AddExtension = true,
                                        DefaultExt = _defaultExt,
                                        Filter = _filter ?? StringResources.GridView_NoNameExportFilter
        };

        for (var i=txtPath.Text.Length; i>0;i--) {
            if (Directory.Exists(txtPath.Text) ) {
                sd.InitialDirectory = txtPath.Text;
                break;
            }
            var dir = Path.GetDirectoryName(txtPath.Text);
            if (dir != null && Directory.Exists(dir)) {
                sd.InitialDirectory = dir;
                sd.FileName = Path.GetFileName(txtPath.Text);
                break;

            }
        }

        if (sd.ShowDialog(this) == DialogResult.OK) {
            txtPath.Text = sd.FileName;
        }
    }

    /// <summary>
    /// Releases the resources used by the form.
    /// </summary>
    /// <param name="disposing">The disposing<see cref="bool"/>.</param>
    protected override void Dispose(bool disposing) {
        if (disposing) { //Clean up any components being used
            if (_components != null) { //If the components variable is not null
                _components.Dispose(); //Call the Dispose method on the Components object to dispose of the objects that it contains
            }
        }
        base.Dispose(disposing); //Call the Dispose Method of the BaseClass.
    }

    /// <summary>
    /// Creates and lays out the form's controls.
    /// </summary>
    private void InitializeComponent() {
        gbExport = new System.Windows.Forms.GroupBox();
        btnBrowse = new System.Windows.Forms.Button();
        txtPath = new System.Windows.Forms.TextBox();
        btnOk = new System.Windows.Forms.Button();
        btnCancel = new System.Windows.Forms.Button();
        this.cbShowGrid = new System.Windows.Forms.CheckBox();
        this.cbExportFormatted = new System.Windows.Forms.CheckBox();
        gbExport.SuspendLayout();
        this.SuspendLayout();
        // 
        // gbExport
        // 
        gbExport.Controls.Add(btnBrowse);
        gbExport.Controls.Add(txtPath);
        gbExport.Location = new System.Drawing.Point(13, 8);
        gbExport.Name = "gbExport";
        gbExport.Size = new System.Drawing.Size(515, 45);
        gbExport.TabIndex = 12;
        gbExport.TabStop = false;
        gbExport.Text = "Export To";
        // 
        // btnBrowse
        // 
        btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        btnBrowse.Location = new System.Drawing.Point(475, 12);
        btnBrowse.Name = "btnBrowse";
        btnBrowse.Size = new System.Drawing.Size(29, 23);
        btnBrowse.TabIndex = 1;
        btnBrowse.Text = "...";
        btnBrowse.UseVisualStyleBackColor = true;
        btnBrowse.Click += BtnBrowse_Click;
        // 
        // txtPath
        // 
        txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        txtPath.Location = new System.Drawing.Point(9, 15);
        txtPath.Name = "txtPath";
        txtPath.Size = new System.Drawing.Size(458, 20);
        txtPath.TabIndex = 0;
        txtPath.WordWrap = false;
        // 
        // btnOk
        // 
        btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btnOk.Location = new System.Drawing.Point(372, 57);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(75, 23);
        btnOk.TabIndex = 4;
        btnOk.Text = "OK";
        btnOk.UseVisualStyleBackColor = true;
        btnOk.Click += BtnOk_Click;
        // 
        // btnCancel
        // 
        btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btnCancel.Location = new System.Drawing.Point(453, 57);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(75, 23);
        btnCancel.TabIndex = 5;
        btnCancel.Text = "Cancel";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += BtnCancel_Click;
        // 
        // cbShowGrid
        // 
        this.cbShowGrid.AutoSize = true;
        this.cbShowGrid.Checked = true;
        this.cbShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbShowGrid.Location = new System.Drawing.Point(13, 63);
        this.cbShowGrid.Name = "cbShowGrid";
        this.cbShowGrid.Size = new System.Drawing.Size(110, 17);
        this.cbShowGrid.TabIndex = 13;
        this.cbShowGrid.Text = "Open On Export";
        this.cbShowGrid.UseVisualStyleBackColor = true;
        // 
        // cbExportFormatted
        // 
        this.cbExportFormatted.AutoSize = true;
        this.cbExportFormatted.Checked = true;
        this.cbExportFormatted.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbExportFormatted.Location = new System.Drawing.Point(129, 63);
        this.cbExportFormatted.Name = "cbExportFormatted";
        this.cbExportFormatted.Size = new System.Drawing.Size(123, 17);
        this.cbExportFormatted.TabIndex = 14;
        this.cbExportFormatted.Text = "Export Format Values";
        this.cbExportFormatted.UseVisualStyleBackColor = true;
        this.cbExportFormatted.Visible = false;
        // 
        // SaveFileForm
        // 
        this.AcceptButton = btnOk;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(540, 86);
        this.Controls.Add(this.cbExportFormatted);
        this.Controls.Add(this.cbShowGrid);
        this.Controls.Add(gbExport);
        this.Controls.Add(btnOk);
        this.Controls.Add(btnCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "GridExportDialog";
        this.ShowIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Export Results As";
        gbExport.ResumeLayout(false);
        gbExport.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
