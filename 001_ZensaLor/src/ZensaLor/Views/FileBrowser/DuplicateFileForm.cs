/*
 * Modal dialog that shows a read-only list of files that are already open and records which
 * duplicate handling the user picked. Each choice button sets DialogResult.OK and
 * DuplicateFileHandlingMode together before closing, so a caller should read the mode only after
 * an OK result. The button labelled Cancel closes with DialogResult.Cancel and leaves the mode at
 * its default value.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    public class DuplicateFileForm : Form
    {
        #region Fields

        private IContainer components;
        private GroupBox groupBox1;
        private Button btnOverwrite;
        private Button btnReopenExisting;
        private Button btnSkipExisting;
        private Button btnResumeExisting;
        private Label lblMessage;
        private System.Windows.Forms.RichTextBox rtbFileList;

        #endregion

        #region Constructors

        public DuplicateFileForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Write-only; each assignment replaces the whole content of the list box.
        /// </summary>
        public string FileList
        {
            set { rtbFileList.Text = value; }
        }


        public DuplicateFileHandlingMode DuplicateFileHandlingMode { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Wired to btnResumeExisting, which InitializeComponent hides, so this handler runs only
        /// if that button is made visible.
        /// </summary>
        private void btnOpenAll_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            DuplicateFileHandlingMode = DuplicateFileHandlingMode.ResumeExisting;
            Close();
        }

        private void btnSkipExisting_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            DuplicateFileHandlingMode = DuplicateFileHandlingMode.SkipExisting;
            Close();
        }

        private void btnOverwrite_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
            DuplicateFileHandlingMode = DuplicateFileHandlingMode.OverwriteExisting;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Установка

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            lblMessage = new Label();
            rtbFileList = new System.Windows.Forms.RichTextBox();
            btnOverwrite = new Button();
            btnReopenExisting = new Button();
            btnResumeExisting = new Button();
            btnSkipExisting = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            //
            // lblMessage
            //
            lblMessage.AutoSize = true;
            lblMessage.Location = new Point(6, 13);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(316, 13);
            lblMessage.TabIndex = 0;
            lblMessage.Text =
                @"There are files in local storage that are already open. Please choose one of the following options:";
            //
            // gpbMessage
            //
            groupBox1.Controls.Add(rtbFileList);
            groupBox1.Controls.Add(lblMessage);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "gpbMessage";
            groupBox1.Size = new Size(550, 163);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // rtbFileList
            //
            rtbFileList.Dock = DockStyle.Bottom;
            rtbFileList.Location = new Point(3, 32);
            rtbFileList.Name = "rtbFileList";
            rtbFileList.ReadOnly = true;
            rtbFileList.Size = new Size(544, 128);
            rtbFileList.TabIndex = 1;
            rtbFileList.Text = "";
            //
            // btnOverwrite
            //
            btnOverwrite.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnOverwrite.Location = new Point(385, 169);
            btnOverwrite.Name = "btnOverwrite";
            btnOverwrite.Size = new Size(75, 23);
            btnOverwrite.TabIndex = 2;
            btnOverwrite.Text = @"Overwrite...";
            btnOverwrite.Click += btnOverwrite_Click;
            //
            // btnReopenExisting
            //
            btnReopenExisting.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnReopenExisting.DialogResult = DialogResult.Cancel;
            btnReopenExisting.Location = new Point(466, 169);
            btnReopenExisting.Name = "btnCancel";
            btnReopenExisting.Size = new Size(75, 23);
            btnReopenExisting.TabIndex = 3;
            btnReopenExisting.Text = @"Cancel";
            //
            // btnSkipExisting
            //
            btnSkipExisting.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnSkipExisting.Location = new Point(304, 169);
            btnSkipExisting.Name = "btnSkipExisting";
            btnSkipExisting.Size = new Size(75, 23);
            btnSkipExisting.TabIndex = 1;
            btnSkipExisting.Text = @"Skip";
            btnSkipExisting.Click += btnSkipExisting_Click;
            //
            // btnOpenExisting
            //
            btnResumeExisting.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnResumeExisting.Location = new Point(197, 169);
            btnResumeExisting.Name = "btnOpenExisting";
            btnResumeExisting.Size = new Size(101, 23);
            btnResumeExisting.TabIndex = 0;
            btnResumeExisting.Text = @"Open Existing";
            btnResumeExisting.Visible = false;
            btnResumeExisting.Click += btnOpenAll_Click;
            //
            // DuplicateFileForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnReopenExisting;
            ClientSize = new Size(550, 203);
            Controls.Add(btnResumeExisting);
            Controls.Add(btnSkipExisting);
            Controls.Add(groupBox1);
            Controls.Add(btnOverwrite);
            Controls.Add(btnReopenExisting);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DuplicateFileForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = @"Duplicate Files";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
