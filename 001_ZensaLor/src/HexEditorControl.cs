/*
 * Wraps a HexBox with a tool bar, a find box and a status bar so that bytes can be viewed and
 * edited. OpenFile reads a whole file into a DynamicByteProvider and passes it to the ByteProvider
 * setter, which hooks the provider's Changed event so that edits set the changed flag. CloseFile
 * uses that flag to offer saving before another file replaces the bytes. Save writes the bytes
 * back and raises OnSaveChanges. FindNext searches from just past the selection and wraps to the
 * start, and ShowOffset keeps the caret offset shown in the status bar.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Be.Windows.Forms
{
    /// <summary>
    /// The project's hex editor on the HexBox: a tool bar (open, save, find) and a status bar around the bytes. It edits a
    /// file (OpenFile) or the bytes a view hands it (ByteProvider); Save writes the file and raises OnSaveChanges.
    /// </summary>
    internal sealed class HexEditorControl : UserControl
    {
        private readonly HexBox hexBox = new HexBox { Dock = DockStyle.Fill, LineInfoVisible = true, StringViewVisible = true, VScrollBarVisible = true };
        private readonly Button saveButton = new Button { Text = "Save", AutoSize = true, Enabled = false };
        private readonly TextBox findBox = new TextBox { Width = 160 };
        private readonly ToolStripStatusLabel status1 = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ToolStripStatusLabel status2 = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel offset = new ToolStripStatusLabel();
        /// <summary>
        /// Null until OpenFile runs; while null, Save writes no file and CloseFile never asks to
        /// save.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Set by OnBytesChanged on any edit, and cleared when a provider is set or the bytes are
        /// saved.
        /// </summary>
        private bool changed;

        public HexEditorControl()
        {
            var openButton = new Button { Text = "Open...", AutoSize = true };
            var findButton = new Button { Text = "Find Next", AutoSize = true };
            var findLabel = new Label { Text = "Find (text, or hex bytes such as 0D 0A):", AutoSize = true, Margin = new Padding(12, 8, 0, 0) };
            var toolBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
            toolBar.Controls.AddRange(new Control[] { openButton, saveButton, findLabel, findBox, findButton });
            openButton.Click += (s, e) => Open();
            saveButton.Click += (s, e) => Save();
            findButton.Click += (s, e) => FindNext();
            // Enter in the find box searches just as the button does; SuppressKeyPress keeps the
            // text box from handling the key as well.
            findBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { FindNext(); e.SuppressKeyPress = true; } };
            var statusStrip = new StatusStrip();
            statusStrip.Items.AddRange(new ToolStripItem[] { status1, status2, offset });
            // Both caret events refresh the offset, since moving within a line changes it as much
            // as moving between lines.
            hexBox.CurrentLineChanged += (s, e) => ShowOffset();
            hexBox.CurrentPositionInLineChanged += (s, e) => ShowOffset();
            // Added in this order so that the docked tool bar and status strip claim their edges
            // first and the hex box fills the space left over.
            Controls.Add(hexBox);
            Controls.Add(toolBar);
            Controls.Add(statusStrip);
        }

        /// <summary>Raised when the user saves.</summary>
        public event EventHandler OnSaveChanges;

        public float FontSize
        {
            get { return hexBox.FontSize; }
            set { hexBox.FontSize = value; }
        }

        public DynamicByteProvider ByteProvider
        {
            get { return hexBox.ByteProvider; }
            set
            {
                // The old provider is unhooked first, so its later changes no longer mark this
                // editor as changed.
                if (hexBox.ByteProvider != null)
                {
                    hexBox.ByteProvider.Changed -= OnBytesChanged;
                }

                hexBox.ByteProvider = value;
                if (value != null)
                {
                    value.Changed += OnBytesChanged;
                }

                // A new provider starts unchanged, and Save is enabled only for a non-null
                // provider when editing is allowed; OpenFile sets ReadOnly before calling this
                // setter so the button state matches.
                changed = false;
                saveButton.Enabled = value != null && !hexBox.ReadOnly;
                ShowOffset();
            }
        }

        public string StatusLabel1
        {
            get { return status1.Text; }
            set { status1.Text = value; }
        }

        public string StatusLabel2
        {
            get { return status2.Text; }
            set { status2.Text = value; }
        }

        /// <summary>Makes the bytes ready for the keyboard.</summary>
        public void Init()
        {
            hexBox.Focus();
            ShowOffset();
        }

        /// <summary>Shows a file's bytes; a read-only file can't be changed or saved.</summary>
        public void OpenFile(string path, bool readOnly)
        {
            // Cancel in the save prompt keeps the current bytes; Yes saves first, and No drops the
            // edits before the new file loads.
            if (CloseFile() == DialogResult.Cancel)
            {
                return;
            }

            var bytes = new ByteCollection();
            bytes.AddRange(File.ReadAllBytes(path));
            fileName = path;
            hexBox.ReadOnly = readOnly;
            ByteProvider = new DynamicByteProvider(bytes);
            StatusLabel1 = path;
            // For example, 1234 read-only bytes show as "1,234 bytes, read only" in a culture that
            // groups digits with commas.
            StatusLabel2 = string.Format("{0:N0} bytes{1}", bytes.Count, readOnly ? ", read only" : "");
        }

        /// <summary>Asks whether to save a changed file; Cancel means the user wants to go on editing.</summary>
        public DialogResult CloseFile()
        {
            // With no edits, or no file to save to, there is nothing to lose, so no prompt is
            // shown.
            if (!changed || fileName == null)
            {
                return DialogResult.OK;
            }

            var answer = MessageBox.Show(this, string.Format("Save the changes to {0}?", fileName), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                Save();
            }

            // The answer is returned as given, so Yes and No both let the caller go on, and only
            // Cancel stops it.
            return answer;
        }

        public void Selection(long start, int length)
        {
            hexBox.SelectionStart = start;
            hexBox.SelectionLength = length;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Handled here before the focused control sees these keys; returning true keeps
                // them from going any further.
                case Keys.Control | Keys.S:
                    Save();
                    return true;
                case Keys.Control | Keys.F:
                    findBox.Focus();
                    return true;
                case Keys.F3:
                    FindNext();
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void Open()
        {
            using (var dialog = new OpenFileDialog { Filter = "All Files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dialog.FileName, false);
                }
            }
        }

        private void Save()
        {
            // A read-only or empty editor ignores Save, Ctrl+S included.
            if (ByteProvider == null || hexBox.ReadOnly)
            {
                return;
            }

            if (fileName != null)
            {
                // The whole byte collection overwrites the file.
                File.WriteAllBytes(fileName, ByteProvider.Bytes.GetBytes());
                StatusLabel2 = string.Format("{0:N0} bytes, saved", ByteProvider.Length);
            }

            // The flag is cleared and subscribers are told even when there is no file, which
            // covers bytes handed in through ByteProvider.
            changed = false;
            OnSaveChanges?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Selects the next match of the find box: bytes in hex when it holds only hex pairs, else its text.</summary>
        private void FindNext()
        {
            var text = findBox.Text;
            if (ByteProvider == null || text.Length == 0)
            {
                return;
            }

            // Only two or more hex pairs separated by whitespace count as bytes: "0D 0A" gives 13
            // and 10, while a lone "0D" or "0D0A" is searched for as UTF-8 text.
            var bytes = Regex.IsMatch(text, @"^\s*([0-9A-Fa-f]{2}\s+)+[0-9A-Fa-f]{2}\s*$")
                ? text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray()
                : Encoding.UTF8.GetBytes(text);
            // Starting one past a non-empty selection skips the match just found, so repeated
            // presses step forward; the second search from 0 wraps around to the top.
            var start = hexBox.SelectionStart + (hexBox.SelectionLength > 0 ? 1 : 0);
            if (hexBox.Find(bytes, start) < 0 && hexBox.Find(bytes, 0) < 0)
            {
                StatusLabel2 = string.Format("'{0}' not found", text);
                return;
            }

            // On a match, focus moves back to the hex box.
            hexBox.Focus();
        }

        private void OnBytesChanged(object sender, EventArgs e)
        {
            changed = true;
        }

        private void ShowOffset()
        {
            // For example, offset 255 shows as "Offset 255 (0xFF)".
            offset.Text = string.Format("Offset {0:N0} (0x{0:X})", hexBox.SelectionStart);
        }
    }
}
