/*
 * Collects a login file path and a password in a modal dialog, then hands both back through
 * FilePath and Password once the dialog closes with OK. The path box starts at the Desktop folder
 * and can be filled by typing or through the browse dialog. Every text change re-checks the path
 * and enables Import only when it names an existing file. DialogResult starts as Cancel, so
 * closing the window any way other than Import reports Cancel.
 */
using System;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>
    /// A dialog that picks an encrypted login file and the password to open it.
    /// </summary>
    public class ImportLoginsForm : Form
    {
        private System.ComponentModel.IContainer components;
        private SecurePasswordTextBox.SecureTextBox filePasswordTxt;
        private Label filePasswordLbl;
        private TextBox filePathTxt;
        private Label filePathLbl;
        private Button browseButton;
        private ErrorProvider errorProvider;
        private Button cancelButton;
        private Button importButton;

        /// <summary>
        /// Main constructor of the ImportLoginsForm.
        /// </summary>
        public ImportLoginsForm()
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            // This runs after InitializeComponent has wired txtPath_TextChanged, so the assignment
            // triggers the check. A folder path with a trailing separator is not a file, so Import
            // starts disabled.
            filePathTxt.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The login file path.
        /// </summary>
        public string FilePath
        {
            get { return filePathTxt.Text; }
        }

        /// <summary>
        /// The secure password for decrypting the login file.
        /// </summary>
        public System.Security.SecureString Password
        {
            get { return filePasswordTxt.SecureText; }
        }

        /// <summary>
        /// On browse button click, open up the login file dialog.
        /// </summary>
        void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var ofileDialog = new OpenFileDialog())
            {
                ofileDialog.ValidateNames = true;
                // Names that do not exist are rejected, so a path set from the dialog passes the
                // File.Exists check in txtPath_TextChanged.
                ofileDialog.CheckFileExists = true;
                // Only files ending in .slg are listed in the dialog.
                ofileDialog.Filter = "ZensaLor|*.slg";
                ofileDialog.DefaultExt = "slg";
                ofileDialog.AutoUpgradeEnabled = true;
                ofileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // if ok, update the path text box with the file name.
                if (ofileDialog.ShowDialog() != DialogResult.OK)
                {
                    // On cancel, the path box keeps its previous text.
                    return;
                }

                filePathTxt.Text = ofileDialog.FileName;
            }
        }

        /// <summary>
        /// Checks for file path textbox text changes and enables the import button if the file exists. 
        /// </summary>
        void txtPath_TextChanged(object sender, EventArgs e)
        {
            // remove surrounding spaces
            var filepath = filePathTxt.Text.Trim();
            // enable the import button whenver the file exists.
            importButton.Enabled = filepath.Length > 0 && System.IO.File.Exists(filepath);
        }

        /// <summary>
        /// On import button click, set the dialog result to ok.
        /// </summary>
        void btnImport_Click(object sender, EventArgs e)
        {
            // Reachable only while Import is enabled, which means the trimmed path named an
            // existing file at the last text change.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On cancel button click, set the dialog result to cancel.
        /// </summary>
        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components owns the ErrorProvider created with it in InitializeComponent, while
                // the controls themselves are released by base.Dispose.
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Security.SecureString readOnlySecureString = new System.Security.SecureString();
            this.filePasswordLbl = new System.Windows.Forms.Label();
            this.filePathTxt = new System.Windows.Forms.TextBox();
            this.filePathLbl = new System.Windows.Forms.Label();
            this.browseButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.importButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.filePasswordTxt = new SecurePasswordTextBox.SecureTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // filePasswordLbl
            // 
            this.filePasswordLbl.AutoSize = true;
            this.filePasswordLbl.Location = new System.Drawing.Point(7, 40);
            this.filePasswordLbl.Name = "filePasswordLbl";
            this.filePasswordLbl.Size = new System.Drawing.Size(53, 13);
            this.filePasswordLbl.TabIndex = 1;
            this.filePasswordLbl.Text = "Password";
            // 
            // filePathTxt
            // 
            this.filePathTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.filePathTxt.Location = new System.Drawing.Point(66, 11);
            this.filePathTxt.Name = "filePathTxt";
            this.filePathTxt.Size = new System.Drawing.Size(336, 20);
            this.filePathTxt.TabIndex = 3;
            this.filePathTxt.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            // 
            // filePathLbl
            // 
            this.filePathLbl.AutoSize = true;
            this.filePathLbl.Location = new System.Drawing.Point(7, 14);
            this.filePathLbl.Name = "filePathLbl";
            this.filePathLbl.Size = new System.Drawing.Size(48, 13);
            this.filePathLbl.TabIndex = 4;
            this.filePathLbl.Text = "File Path";
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.browseButton.Font = new System.Drawing.Font("Marlett", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.browseButton.Location = new System.Drawing.Point(407, 11);
            this.browseButton.Margin = new System.Windows.Forms.Padding(2);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(38, 20);
            this.browseButton.TabIndex = 5;
            this.browseButton.Text = "4";
            this.browseButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(289, 64);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 8;
            this.importButton.Text = "Import";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(370, 64);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // filePasswordTxt
            // 
            this.filePasswordTxt.Location = new System.Drawing.Point(66, 37);
            this.filePasswordTxt.Name = "filePasswordTxt";
            this.filePasswordTxt.PasswordChar = '*';
            this.filePasswordTxt.SecureText = readOnlySecureString;
            this.filePasswordTxt.Size = new System.Drawing.Size(336, 20);
            this.filePasswordTxt.TabIndex = 0;
            // 
            // ImportLoginsForm
            // 
            this.AcceptButton = this.importButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(461, 96);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.filePathLbl);
            this.Controls.Add(this.filePathTxt);
            this.Controls.Add(this.filePasswordLbl);
            this.Controls.Add(this.filePasswordTxt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximumSize = new System.Drawing.Size(600, 130);
            this.MinimumSize = new System.Drawing.Size(477, 130);
            this.Name = "ImportLoginsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ZensaLor Login File Picker";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
