/*
 * Modal form that asks for one whole number within bounds given by the caller. Call Set before
 * showing it, then read Value after it closes with OK.
 */
using System;
using System.Windows.Forms;

namespace ZensaLor.Views.SqlLoader
{
    public partial class DatabaseTimeoutDialog : Form
    {
        public DatabaseTimeoutDialog()
        {
            InitializeComponent();
            // Closing the window any way other than OK leaves the result as Cancel.
            DialogResult = DialogResult.Cancel;
        }

        public int Value => (int)numValue.Value;

        public void Set(string title, string description, string tooltipText, int minValue, int maxValue, int currentValue)
        {
            Text = title;
            lblDescription.Text = description;
            numValue.Minimum = minValue;
            numValue.Maximum = maxValue;
            // The bounds are set first because NumericUpDown rejects a Value outside its current
            // Minimum–Maximum range.
            numValue.Value = currentValue;

            toolTip.SetToolTip(btnInfo, tooltipText);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) => Close();
    }
}
