// Stand-in for Actipro SyntaxEditor's find and replace window: finds, replaces and replaces all in an editor's document. Written from the project's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>What was last searched for; kept between find windows.</summary>
    public class FindReplaceOptions
    {
        /// <summary>
        /// This stub keeps only the find text, the replace text and the case option, while
        /// Actipro's FindReplaceOptions also holds settings such as whole-word matching and the
        /// search type (normal, wildcard or regular expression), which have nothing matching them
        /// here.
        /// </summary>
        public string FindText { get; set; } = string.Empty;
        public string ReplaceText { get; set; } = string.Empty;
        public bool MatchCase { get; set; }
    }

    public class FindReplaceForm : Form
    {
        private readonly SyntaxEditor editor;
        private readonly FindReplaceOptions options;
        private readonly TextBox findBox = new TextBox { Location = new Point(90, 10), Width = 200 };
        private readonly TextBox replaceBox = new TextBox { Location = new Point(90, 38), Width = 200 };
        private readonly CheckBox matchCase = new CheckBox { Text = "Match case", Location = new Point(90, 66), AutoSize = true };
        private readonly Label status = new Label { Location = new Point(10, 96), AutoSize = true, ForeColor = Color.DarkRed };

        public FindReplaceForm(SyntaxEditor editor, FindReplaceOptions options)
        {
            this.editor = editor;
            this.options = options;
            Text = "Find and Replace";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 120);
            Owner = editor.TopLevelControl as Form;
            findBox.Text = options.FindText;
            replaceBox.Text = options.ReplaceText;
            matchCase.Checked = options.MatchCase;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Find what:", Location = new Point(10, 13), AutoSize = true }, findBox,
                new Label { Text = "Replace with:", Location = new Point(10, 41), AutoSize = true }, replaceBox, matchCase, status,
                Button("Find Next", 8, (s, e) => FindNext()), Button("Replace", 36, (s, e) => Replace()),
                Button("Replace All", 64, (s, e) => ReplaceAll()), Button("Close", 92, (s, e) => Hide())
            });
            AcceptButton = (Button)Controls[6];
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing only hides, so the caller can show the same window again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private static Button Button(string text, int top, EventHandler click)
        {
            var button = new Button { Text = text, Location = new Point(300, top), Width = 90 };
            button.Click += click;
            return button;
        }

        private StringComparison Comparison => matchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        private void Remember()
        {
            options.FindText = findBox.Text;
            options.ReplaceText = replaceBox.Text;
            options.MatchCase = matchCase.Checked;
        }

        private bool FindNext()
        {
            Remember();
            status.Text = string.Empty;
            if (findBox.Text.Length == 0)
                return false;
            var text = editor.Document.Text;
            var selection = editor.SelectedView.Selection;
            int from = Math.Min(selection.StartOffset + (selection.Length > 0 ? 1 : 0), text.Length);
            int found = text.IndexOf(findBox.Text, from, Comparison);
            if (found < 0)
                found = text.IndexOf(findBox.Text, 0, Comparison);
            if (found < 0)
            {
                status.Text = "The text was not found.";
                return false;
            }
            selection.SelectRange(found, findBox.Text.Length);
            return true;
        }

        private void Replace()
        {
            var view = editor.SelectedView;
            if (findBox.Text.Length > 0 && string.Equals(view.SelectedText, findBox.Text, Comparison))
                view.SelectedText = replaceBox.Text;
            FindNext();
        }

        private void ReplaceAll()
        {
            Remember();
            int count = 0;
            var text = editor.Document.Text;
            if (findBox.Text.Length > 0)
                for (int found = text.LastIndexOf(findBox.Text, Comparison); found >= 0; found = found > 0 ? text.LastIndexOf(findBox.Text, found - 1, Comparison) : -1)
                {
                    editor.Document.ReplaceText(found, findBox.Text.Length, replaceBox.Text);
                    count++;
                }
            status.Text = count + " replaced.";
        }
    }
}
