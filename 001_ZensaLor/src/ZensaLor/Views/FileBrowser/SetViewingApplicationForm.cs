/*
 * A fixed modal dialog where the user types or browses to a program path; the caller sets FilePath
 * before showing it and reads it back after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Chooses the program the file browser opens files with instead of a tab (none: a tab).</summary>
    public class SetViewingApplicationForm : Form
    {
        private readonly TextBox pathText = new TextBox { Location = new Point(12, 30), Size = new Size(300, 20) };

        public SetViewingApplicationForm()
        {
            var browse = new Button { Text = "...", Location = new Point(318, 29), Size = new Size(30, 22) };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 62) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 62) };
            browse.Click += OnBrowse;
            Controls.Add(new Label { Text = "Open files with (empty: in a tab):", AutoSize = true, Location = new Point(12, 10) });
            Controls.Add(pathText);
            Controls.Add(browse);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(360, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Viewing Application";
        }

        public string FilePath
        {
            // Empty or whitespace-only text means no program and is returned as null; otherwise
            // the text is trimmed, so "  viewer.exe " gives "viewer.exe".
            get { return pathText.Text.Trim().Length == 0 ? null : pathText.Text.Trim(); }
            // The value is stored untrimmed, and setting null leaves the box empty.
            set { pathText.Text = value; }
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            // The picker starts at the current path, or at none when FilePath is null, and refuses
            // names of files that do not exist.
            using (var dialog = new OpenFileDialog { FileName = FilePath, CheckFileExists = true })
            {
                // Cancelling the picker leaves the typed path as it was.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    pathText.Text = dialog.FileName;
            }
        }
    }
}
