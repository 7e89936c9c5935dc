#pragma warning disable 1591
namespace ZensaLor.Views.FileBrowser
{
  partial class ExportLoginsForm
  {
    /// <summary>
    ///  Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true to dispose managed resources; otherwise false.</param>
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

    #region Windows Form Designer generated code

    /// <summary>
    ///  This method is required for Windows Forms designer support.
    ///  Do not change the method contents inside the source code editor. The Forms designer might
    ///  not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Security.SecureString secureString1 = new System.Security.SecureString();
      this._lblPassword = new System.Windows.Forms.Label();
      this._chkExportPasswords = new System.Windows.Forms.CheckBox();
      this._txtFilePath = new System.Windows.Forms.TextBox();
      this._lblFilePath = new System.Windows.Forms.Label();
      this._btnBrowse = new System.Windows.Forms.Button();
      this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this._lblPasswordRequirements = new System.Windows.Forms.Label();
      this._btnCancel = new System.Windows.Forms.Button();
      this._btnExport = new System.Windows.Forms.Button();
      this._txtPassword = new SecurePasswordTextBox.SecureTextBox();
      ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // _lblPassword
      // 
      this._lblPassword.AutoSize = true;
      this._lblPassword.Location = new System.Drawing.Point(12, 12);
      this._lblPassword.Name = "_lblPassword";
      this._lblPassword.Size = new System.Drawing.Size(53, 13);
      this._lblPassword.TabIndex = 1;
      this._lblPassword.Text = "Password";
      // 
      // _chkExportPasswords
      // 
      this._chkExportPasswords.AutoSize = true;
      this._chkExportPasswords.Location = new System.Drawing.Point(71, 58);
      this._chkExportPasswords.Name = "_chkExportPasswords";
      this._chkExportPasswords.Size = new System.Drawing.Size(139, 17);
      this._chkExportPasswords.TabIndex = 2;
      this._chkExportPasswords.Text = "Export Keyring Passwords";
      this._chkExportPasswords.UseVisualStyleBackColor = true;
      // 
      // _txtFilePath
      // 
      this._txtFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._txtFilePath.Location = new System.Drawing.Point(71, 33);
      this._txtFilePath.Name = "_txtFilePath";
      this._txtFilePath.Size = new System.Drawing.Size(336, 20);
      this._txtFilePath.TabIndex = 3;
      this._txtFilePath.TextChanged += new System.EventHandler(this._txtFilePath_TextChanged);
      // 
      // _lblFilePath
      // 
      this._lblFilePath.AutoSize = true;
      this._lblFilePath.Location = new System.Drawing.Point(12, 36);
      this._lblFilePath.Name = "_lblFilePath";
      this._lblFilePath.Size = new System.Drawing.Size(48, 13);
      this._lblFilePath.TabIndex = 4;
      this._lblFilePath.Text = "Filename";
      // 
      // _btnBrowse
      // 
      this._btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this._btnBrowse.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._btnBrowse.Location = new System.Drawing.Point(412, 33);
      this._btnBrowse.Margin = new System.Windows.Forms.Padding(2);
      this._btnBrowse.Name = "_btnBrowse";
      this._btnBrowse.Size = new System.Drawing.Size(38, 20);
      this._btnBrowse.TabIndex = 5;
      this._btnBrowse.Text = "...";
      this._btnBrowse.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this._btnBrowse.UseVisualStyleBackColor = true;
      this._btnBrowse.Click += new System.EventHandler(this._btnBrowse_Click);
      // 
      // _errorProvider
      // 
      this._errorProvider.ContainerControl = this;
      // 
      // _lblPasswordRequirements
      // 
      this._lblPasswordRequirements.AutoSize = true;
      this._lblPasswordRequirements.Location = new System.Drawing.Point(267, 12);
      this._lblPasswordRequirements.Name = "_lblPasswordRequirements";
      this._lblPasswordRequirements.Size = new System.Drawing.Size(161, 13);
      this._lblPasswordRequirements.TabIndex = 7;
      this._lblPasswordRequirements.Text = "The passwords requirement\'s...";
      // 
      // _btnCancel
      // 
      this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this._btnCancel.Location = new System.Drawing.Point(374, 71);
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.Size = new System.Drawing.Size(75, 23);
      this._btnCancel.TabIndex = 11;
      this._btnCancel.Text = "Cancel";
      this._btnCancel.UseVisualStyleBackColor = true;
      this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
      // 
      // _btnExport
      // 
      this._btnExport.Enabled = false;
      this._btnExport.Location = new System.Drawing.Point(293, 71);
      this._btnExport.Name = "_btnExport";
      this._btnExport.Size = new System.Drawing.Size(75, 23);
      this._btnExport.TabIndex = 10;
      this._btnExport.Text = "Export";
      this._btnExport.UseVisualStyleBackColor = true;
      this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
      // 
      // _txtPassword
      // 
      this._txtPassword.Location = new System.Drawing.Point(71, 9);
      this._txtPassword.Name = "_txtPassword";
      this._txtPassword.PasswordChar = '*';
      this._txtPassword.SecureText = secureString1;
      this._txtPassword.Size = new System.Drawing.Size(172, 20);
      this._txtPassword.TabIndex = 0;
      this._txtPassword.TextChanged += new System.EventHandler(this._txtPassword_TextChanged);
      // 
      // ExportLoginsForm
      // 
      this.AcceptButton = this._btnExport;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this._btnCancel;
      this.ClientSize = new System.Drawing.Size(461, 102);
      this.Controls.Add(this._btnCancel);
      this.Controls.Add(this._btnExport);
      this.Controls.Add(this._lblPasswordRequirements);
      this.Controls.Add(this._btnBrowse);
      this.Controls.Add(this._lblFilePath);
      this.Controls.Add(this._txtFilePath);
      this.Controls.Add(this._chkExportPasswords);
      this.Controls.Add(this._lblPassword);
      this.Controls.Add(this._txtPassword);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MaximumSize = new System.Drawing.Size(600, 136);
      this.MinimumSize = new System.Drawing.Size(477, 136);
      this.Name = "ExportLoginsForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Export AFBrowser Logins";
      this.TransparencyKey = System.Drawing.Color.Magenta;
      ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label _lblPassword;
    private System.Windows.Forms.CheckBox _chkExportPasswords;
    private System.Windows.Forms.TextBox _txtFilePath;
    private System.Windows.Forms.Label _lblFilePath;
    private System.Windows.Forms.Button _btnBrowse;
    private System.Windows.Forms.ErrorProvider _errorProvider;
    private System.Windows.Forms.Label _lblPasswordRequirements;
    private System.Windows.Forms.Button _btnCancel;
    private System.Windows.Forms.Button _btnExport;
    private SecurePasswordTextBox.SecureTextBox _txtPassword; 
  }
}
#pragma warning restore 1591
