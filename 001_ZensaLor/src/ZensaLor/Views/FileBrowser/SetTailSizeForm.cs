/*
 * Small modal dialog that asks how many trailing lines to display and exposes the value as
 * TailSize. Clicking OK or pressing Enter in the number box closes it with DialogResult.OK, and
 * Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    public class SetTailSizeForm : Form
    {
        #region Fields

        private IContainer components;
        private GroupBox groupBox1;
        private Button btnOk;
        private Button btnCancel;
        private NumericUpDown txtCount;
        private Label label1;
        private Label label2;

        #endregion

        #region Constructors

        public SetTailSizeForm()
        {
            InitializeComponent();

            txtCount.KeyDown += txtCount_KeyDown;
        }

        /// <summary>
        /// Closes the dialog with OK on Enter while focus is in the number box.
        /// </summary>
        private void txtCount_KeyDown(object sender, KeyEventArgs e)
        {
            var key = e.KeyCode;

            if (key == Keys.Enter)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        #region Properties

        public int TailSize
        {
            get { return (int) txtCount.Value; }
            // Values above the 100000 maximum are clamped, so 250000 becomes 100000; values below
            // the minimum of 0 are not raised, and NumericUpDown rejects them with an exception.
            set { txtCount.Value = Math.Min(value, (int)txtCount.Maximum); }
        }

        #endregion

        #region Methods

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no Close call is needed.
            DialogResult = DialogResult.OK;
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
            txtCount = new NumericUpDown();
            label1 = new Label();
            btnOk = new Button();
            btnCancel = new Button();
            label2 = new Label();
            groupBox1.SuspendLayout();
            ((ISupportInitialize) (txtCount)).BeginInit();
            SuspendLayout();
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(txtCount);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(6, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(263, 50);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            //
            // txtCount
            //
            txtCount.Location = new Point(84, 21);
            txtCount.Maximum = new decimal(new[]
            {
                100000,
                0,
                0,
                0
            });
            txtCount.Name = "txtCount";
            txtCount.Size = new Size(120, 20);
            txtCount.TabIndex = 1;
            txtCount.ThousandsSeparator = true;
            //
            // label1
            //
            label1.Location = new Point(7, 21);
            label1.Name = "label1";
            label1.Size = new Size(71, 16);
            label1.TabIndex = 0;
            label1.Text = @"Display the last";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            //
            // btnOk
            //
            btnOk.Location = new Point(113, 64);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = @"OK";
            btnOk.Click += btnOk_Click;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(194, 64);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = @"Cancel";
            //
            // label2
            //
            label2.Location = new Point(210, 21);
            label2.Name = "label2";
            label2.Size = new Size(40, 16);
            label2.TabIndex = 2;
            label2.Text = @"lines";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            //
            // SetTailSizeForm
            //
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(280, 96);
            Controls.Add(groupBox1);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetTailSizeForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = @"Tail Size";
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize) (txtCount)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
