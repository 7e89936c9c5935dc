// Stand-in for Actipro SyntaxEditor's editor control: a RichTextBox showing a Document, with a margin (indicators, line numbers, changed lines), colouring by the document's language, view buttons, find and go-to-line. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    public class SyntaxEditor : UserControl
    {
        private readonly EditorBox box = new EditorBox();
        private readonly MarginPanel margin = new MarginPanel();
        private readonly ToolStrip buttons = new ToolStrip { Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, Visible = false };
        private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();
        private readonly Timer colorTimer = new Timer { Interval = 300 };
        private readonly ToolTip toolTip = new ToolTip();
        private Document document = new Document();
        private bool updating, undoing, tipShown, indicatorMarginVisible = true, lineNumberMarginVisible, whitespaceVisible;
        private int indicatorMarginWidth = 16, lineNumberMarginWidth = 30, selectionMarginWidth = 5;
        private readonly List<Edit> undo = new List<Edit>(), redo = new List<Edit>();
        private string lastText = string.Empty;
        private int dirtyFrom = -1, dirtyTo, changes;
        private Keys swallowKeyUp;
        private ScrollBarType scrollBarType = ScrollBarType.Normal;

        public SyntaxEditor()
        {
            box.Owner = this;
            SelectedView = new EditorView(this);
            IntelliPrompt = new IntelliPrompt(this);
            ScrollBarTopButtons = new EditorViewButtonCommandCollection(RebuildButtons);
            ScrollBarBottomButtons = new EditorViewButtonCommandCollection(RebuildButtons);
            BorderStyle = BorderStyle.FixedSingle;
            Font = new Font(FontFamily.GenericMonospace, 9.75F);
            box.BorderStyle = BorderStyle.None;
            box.Dock = DockStyle.Fill;
            box.WordWrap = false;
            box.HideSelection = false;
            box.DetectUrls = false;
            box.AcceptsTab = true;
            box.ScrollBars = RichTextBoxScrollBars.Both;
            margin.Dock = DockStyle.Left;
            margin.BackColor = SystemColors.Window;
            Controls.Add(box);
            Controls.Add(margin);
            Controls.Add(buttons);

            box.TextChanged += OnBoxTextChanged;
            box.SelectionChanged += OnBoxSelectionChanged;
            box.VScroll += (s, e) => margin.Invalidate();
            box.Resize += (s, e) => margin.Invalidate();
            // Mono's RichTextBox drops the colours when its window is made or its font changes: colour again afterwards.
            box.HandleCreated += (s, e) => box.BeginInvoke((Action)Recolor);
            box.FontChanged += (s, e) => { if (box.IsHandleCreated) box.BeginInvoke((Action)Recolor); };
            box.KeyDown += OnBoxKeyDown;
            box.KeyUp += OnBoxKeyUp;
            box.KeyPress += (s, e) => OnKeyPress(e);
            box.MouseDown += (s, e) => OnMouseDown(Shift(e));
            box.MouseUp += (s, e) => OnMouseUp(Shift(e));
            box.MouseMove += (s, e) => { HideTip(); OnMouseMove(Shift(e)); };
            box.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Shift(e));
            box.MouseHover += (s, e) => OnHover(box);
            box.DragEnter += OnBoxDragOver;
            box.DragOver += OnBoxDragOver;
            box.DragDrop += OnBoxDragDrop;
            margin.Paint += PaintMargin;
            margin.MouseMove += (s, e) => HideTip();
            margin.MouseHover += (s, e) => OnHover(margin);
            colorTimer.Tick += (s, e) => ColorDirtyLines();

            contextMenu.Items.Add("Undo", null, (s, e) => Undo(true));
            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add("Cut", null, (s, e) => box.Cut());
            contextMenu.Items.Add("Copy", null, (s, e) => box.Copy());
            contextMenu.Items.Add("Paste", null, (s, e) => Paste());
            contextMenu.Items.Add("Delete", null, (s, e) => box.SelectedText = string.Empty);
            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add("Select All", null, (s, e) => box.SelectAll());
            box.ContextMenuStrip = contextMenu;

            document.Editor = this;
            UpdateMargin();
        }

        public event EventHandler DocumentTextChanged;
        public event EventHandler<SelectionEventArgs> SelectionChanged;
        public event EventHandler<EditorViewMouseEventArgs> ViewMouseHover;
        public event EventHandler<EditorViewButtonLinkEventArgs> ViewButtonLinkClicked;

        /// <summary>The shown document; a document shows in one editor at a time.</summary>
        public Document Document
        {
            get { return document; }
            set
            {
                if (value != null && value == document)
                    return;
                if (document.Editor == this)
                    document.Detach();
                document = value ?? new Document();
                document.Editor?.DetachDocument();
                var text = document.Text;
                document.Editor = this;
                ApplyDocumentSettings();
                LoadText(text, false);
            }
        }

        /// <summary>The document's text.</summary>
        [Browsable(false)]
        public override string Text
        {
            get { return document.Text; }
            set { document.Text = value; }
        }

        public EditorView SelectedView { get; }
        public IntelliPrompt IntelliPrompt { get; }
        public EditorViewButtonCommandCollection ScrollBarTopButtons { get; }
        public EditorViewButtonCommandCollection ScrollBarBottomButtons { get; }
        /// <summary>
        /// Renderer, SplitType and the settings from AutoReplaceTriggersEnabled to
        /// WordWrapGlyphVisible are only stored in this stub and nothing reads them. The real
        /// editor changes its view and editing by them, for example with bracket highlighting,
        /// indentation guides, virtual space and split views.
        /// </summary>
        public ScrollBarStateRenderer Renderer { get; set; }
        public SyntaxEditorSplitType SplitType { get; set; }
        /// <summary>
        /// Only Smart acts in this stub, copying the current line's leading whitespace on Enter;
        /// Block adds no indent here, unlike the real editor, where it keeps the previous line's
        /// indent.
        /// </summary>
        public IndentType IndentType { get; set; } = IndentType.Smart;
        public bool AutoReplaceTriggersEnabled { get; set; }
        public bool BracketHighlightingInclusive { get; set; }
        public bool BracketHighlightingVisible { get; set; }
        public bool ContentDividersVisible { get; set; }
        public bool IndentationGuidesVisible { get; set; }
        public bool KeyPressTriggersEnabled { get; set; }
        public int MinimumDisplayLineHeight { get; set; }
        public bool MoveCaretToNextLineAtLineEnd { get; set; }
        public bool MoveCaretToPreviousLineAtLineStart { get; set; }
        public bool ScrollPastDocumentEnd { get; set; }
        public bool ScrollToCaretOnSelectAll { get; set; }
        public bool SelectionMovesOnRightClick { get; set; }
        public bool UserMarginVisible { get; set; }
        public bool VirtualSpaceAtDocumentEndEnabled { get; set; }
        public bool VirtualSpaceAtLineEndEnabled { get; set; }
        public bool WordWrapGlyphVisible { get; set; }

        public bool AcceptsTab
        {
            get { return box.AcceptsTab; }
            set { box.AcceptsTab = value; }
        }

        public bool WordWrap
        {
            get { return box.WordWrap; }
            set { box.WordWrap = value; ScrollBarType = scrollBarType; }
        }

        /// <summary>Marks the shown spaces (a dot) and tabs (an arrow) over the text; the document's text stays as it is.</summary>
        public bool WhitespaceVisible
        {
            get { return whitespaceVisible; }
            set
            {
                if (whitespaceVisible == value)
                    return;
                whitespaceVisible = value;
                box.Invalidate();
            }
        }

        public ScrollBarType ScrollBarType
        {
            get { return scrollBarType; }
            set
            {
                scrollBarType = value;
                box.ScrollBars = value == ScrollBarType.None ? RichTextBoxScrollBars.None
                    : box.WordWrap ? RichTextBoxScrollBars.Vertical : RichTextBoxScrollBars.Both;
            }
        }

        /// <summary>Shows Undo, Cut, Copy, Paste, Delete and Select All on a right click.</summary>
        public bool DefaultContextMenuEnabled
        {
            get { return box.ContextMenuStrip != null; }
            set { box.ContextMenuStrip = value ? contextMenu : null; }
        }

        public bool IndicatorMarginVisible
        {
            get { return indicatorMarginVisible; }
            set { indicatorMarginVisible = value; UpdateMargin(); }
        }

        public int IndicatorMarginWidth
        {
            get { return indicatorMarginWidth; }
            set { indicatorMarginWidth = value; UpdateMargin(); }
        }

        public bool LineNumberMarginVisible
        {
            get { return lineNumberMarginVisible; }
            set { lineNumberMarginVisible = value; UpdateMargin(); }
        }

        public int LineNumberMarginWidth
        {
            get { return lineNumberMarginWidth; }
            set { lineNumberMarginWidth = value; UpdateMargin(); }
        }

        public int SelectionMarginWidth
        {
            get { return selectionMarginWidth; }
            set { selectionMarginWidth = value; UpdateMargin(); }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; box.AllowDrop = value; }
        }

        /// <summary>
        /// Empty in this stub, so nothing is rebuilt, whereas the real editor refreshes its
        /// outlining nodes from the document.
        /// </summary>
        public void RefreshOutlining()
        {
        }

        public void ShowGoToLineForm(IWin32Window owner)
        {
            using (var form = new Form { Text = "Go To Line", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(240, 72), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var number = new NumericUpDown { Minimum = 1, Maximum = document.Lines.Count, Value = document.GetLine(box.SelectionStart).Index + 1, Location = new Point(10, 10), Width = 220 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(74, 40) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(155, 40) };
                form.Controls.AddRange(new Control[] { number, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return;
                SelectedView.CaretOffset = document.Lines[(int)number.Value - 1].StartOffset;
                box.Focus();
            }
        }

        /// <summary>Runs the project's handling of text dragged over (Source None) or dropped on the editor; a drop then inserts e.Text unless the handling changed the text itself.</summary>
        protected virtual void OnPasteDragDrop(PasteDragDropEventArgs e)
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                colorTimer.Dispose();
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            margin.Invalidate();
        }

        internal RichTextBox Box => box;

        internal string BoxText => box.Text;

        internal void DetachDocument()
        {
            Document = null;
        }

        internal void ApplyDocumentSettings()
        {
            box.ReadOnly = document.ReadOnly;
            box.Multiline = document.Multiline;
        }

        /// <summary>Shows text, coloured in one go (as RTF: setting Text would keep the colour of the first character).</summary>
        internal void LoadText(string text, bool changed = true, bool keepSelection = false)
        {
            int start = box.SelectionStart, length = box.SelectionLength;
            updating = true;
            box.Rtf = ToRtf(text);
            box.Select(keepSelection ? Math.Min(start, box.TextLength) : 0, keepSelection ? length : 0);
            updating = false;
            lastText = box.Text;
            if (changed || !keepSelection)
            {
                undo.Clear();
                redo.Clear();
            }
            dirtyFrom = -1;
            changes++;
            margin.Invalidate();
            if (changed)
                RaiseTextChanged();
        }

        internal void ReplaceText(int offset, int length, string text)
        {
            box.Select(offset, length);
            box.SelectedText = text;
        }

        /// <summary>Takes back the last edit (typing on one line counts as one edit), or puts back the last one taken back.</summary>
        internal void Undo(bool back)
        {
            var from = back ? undo : redo;
            if (from.Count == 0 || box.ReadOnly)
                return;
            var edit = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            box.Select(edit.Offset, (back ? edit.Inserted : edit.Removed).Length);
            undoing = true;
            box.SelectedText = back ? edit.Removed : edit.Inserted;
            undoing = false;
            (back ? redo : undo).Add(edit);
        }

        internal void OnIndicatorChanged()
        {
            margin.Invalidate();
        }

        private void RaiseTextChanged()
        {
            document.OnTextChanged();
            DocumentTextChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        private void OnBoxTextChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            changes++;
            var text = box.Text;
            int from = 0, end = 0, max = Math.Min(text.Length, lastText.Length);
            while (from < max && text[from] == lastText[from])
                from++;
            while (end < max - from && text[text.Length - 1 - end] == lastText[lastText.Length - 1 - end])
                end++;
            var edit = new Edit(from, lastText.Substring(from, lastText.Length - from - end), text.Substring(from, text.Length - from - end));
            lastText = text;
            if (!undoing)
                Record(edit);
            int to = from + edit.Inserted.Length;
            dirtyFrom = dirtyFrom < 0 ? from : Math.Min(dirtyFrom, from);
            dirtyTo = Math.Max(dirtyTo, to);
            RaiseTextChanged();
            if (document.LineModificationMarkingEnabled)
                for (int line = document.GetLine(from).Index, last = document.GetLine(to).Index; line <= last; line++)
                    document.ModifiedLines.Add(line);
            margin.Invalidate();
            colorTimer.Stop();
            colorTimer.Start();
        }

        private void Record(Edit edit)
        {
            redo.Clear();
            var previous = undo.LastOrDefault();
            if (previous != null && previous.Removed.Length == 0 && edit.Removed.Length == 0 && previous.Offset + previous.Inserted.Length == edit.Offset
                && (previous.Inserted + edit.Inserted).IndexOf('\n') < 0)
                previous.Inserted += edit.Inserted;
            else
                undo.Add(edit);
        }

        private void OnBoxSelectionChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            margin.Invalidate();
            SelectionChanged?.Invoke(this, new SelectionEventArgs(SelectedView.Selection));
        }

        private void OnBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == swallowKeyUp)
                swallowKeyUp = Keys.None;
            else
                OnKeyUp(e);
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled || box.ReadOnly || e.Modifiers != Keys.None)
                return;
            var line = document.GetLine(box.SelectionStart);
            int column = box.SelectionStart - line.StartOffset;
            if (e.KeyCode == Keys.Tab && box.AcceptsTab && document.AutoConvertTabsToSpaces && document.TabSize > 0)
                box.SelectedText = new string(' ', document.TabSize - column % document.TabSize);
            else if (e.KeyCode == Keys.Enter && box.Multiline && IndentType == IndentType.Smart)
                box.SelectedText = "\n" + new string(line.Text.Take(column).TakeWhile(char.IsWhiteSpace).ToArray());
            else
                return;
            e.SuppressKeyPress = true;
        }

        private void OnBoxDragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.Text) && !box.ReadOnly ? DragDropEffects.Copy : DragDropEffects.None;
            OnPasteDragDrop(new PasteDragDropEventArgs(PasteDragDropSource.None, e));
        }

        private void OnBoxDragDrop(object sender, DragEventArgs e)
        {
            int offset = box.GetCharIndexFromPosition(box.PointToClient(new Point(e.X, e.Y))), before = changes;
            var args = new PasteDragDropEventArgs(PasteDragDropSource.FromAnotherEditorViewDragDrop, e);
            OnPasteDragDrop(args);
            if (changes == before && !string.IsNullOrEmpty(args.Text) && !box.ReadOnly)
                ReplaceText(offset, 0, args.Text.Replace("\r\n", "\n").Replace('\r', '\n'));
        }

        private MouseEventArgs Shift(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + box.Left, e.Y + box.Top, e.Delta);
        }

        private void OnHover(Control source)
        {
            var point = source.PointToClient(Cursor.Position);
            var target = source == box ? SyntaxEditorHitTestTarget.TextArea
                : indicatorMarginVisible && point.X < indicatorMarginWidth ? SyntaxEditorHitTestTarget.IndicatorMargin : SyntaxEditorHitTestTarget.LineNumberMargin;
            int offset = box.GetCharIndexFromPosition(new Point(source == box ? point.X : 0, point.Y));
            var line = document.GetLine(offset);
            bool first = point.Y - box.GetPositionFromCharIndex(line.StartOffset).Y < box.Font.Height;
            var args = new EditorViewMouseEventArgs(new HitTestResult(target, line, new DisplayLine(first), offset));
            ViewMouseHover?.Invoke(this, args);
            if (string.IsNullOrEmpty(args.ToolTipText))
                return;
            toolTip.Show(args.ToolTipText, source, point.X + 12, point.Y + 12, 8000);
            tipShown = true;
        }

        private void HideTip()
        {
            if (!tipShown)
                return;
            tipShown = false;
            toolTip.Hide(box);
            toolTip.Hide(margin);
        }

        private void UpdateMargin()
        {
            margin.Width = (indicatorMarginVisible ? indicatorMarginWidth : 0) + (lineNumberMarginVisible ? lineNumberMarginWidth : 0) + selectionMarginWidth;
            margin.Visible = margin.Width > 0;
            margin.Invalidate();
        }

        private void PaintMargin(object sender, PaintEventArgs e)
        {
            var lines = document.Lines;
            int indicators = indicatorMarginVisible ? indicatorMarginWidth : 0, numbers = lineNumberMarginVisible ? lineNumberMarginWidth : 0;
            int height = box.Font.Height, caretLine = document.GetLine(box.SelectionStart).Index;
            if (indicators > 0)
                e.Graphics.FillRectangle(SystemBrushes.Control, 0, 0, indicators, margin.Height);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            for (int i = document.GetLine(box.GetCharIndexFromPosition(new Point(0, 0))).Index; i < lines.Count; i++)
            {
                int y = box.GetPositionFromCharIndex(lines[i].StartOffset).Y;
                if (y > margin.Height)
                    break;
                foreach (LineIndicator indicator in document.LineIndicators)
                    if (indicator.DocumentLineIndex == i)
                        using (var brush = new SolidBrush(indicator.BackColor.IsEmpty ? Color.SteelBlue : indicator.BackColor))
                        {
                            // The RichTextBox draws no back colours, so the line's colour fills its row of the margin.
                            e.Graphics.FillRectangle(brush, 0, y, margin.Width, height);
                            if (indicators > 0 && indicator.HasGlyph)
                                using (var glyph = new SolidBrush(ControlPaint.Dark(brush.Color)))
                                    e.Graphics.FillEllipse(glyph, 2, y + 1, Math.Min(indicators - 4, height - 2), Math.Min(indicators - 4, height - 2));
                        }
                if (numbers > 0)
                    TextRenderer.DrawText(e.Graphics, (i + 1).ToString(), box.Font, new Rectangle(indicators, y, numbers - 2, height),
                        i == caretLine ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.Right | TextFormatFlags.NoPadding);
                if (document.ModifiedLines.Contains(i))
                    e.Graphics.FillRectangle(Brushes.Gold, indicators + numbers, y, Math.Max(2, selectionMarginWidth - 2), height);
            }
        }

        private void ColorDirtyLines()
        {
            colorTimer.Stop();
            if (dirtyFrom < 0)
                return;
            int last = document.GetLine(Math.Min(dirtyTo, box.TextLength)).Index;
            var lines = document.Lines;
            for (int i = document.GetLine(dirtyFrom).Index; i <= last && i < lines.Count; i++)
                ColorLine(lines[i]);
            dirtyFrom = -1;
            dirtyTo = 0;
        }

        private void ColorLine(DocumentLine line)
        {
            if (!document.Colored || !box.Visible)
                return;
            Keep(() =>
            {
                box.Select(line.StartOffset, line.Length);
                box.SelectionColor = box.ForeColor;
                document.Language.ColorLine(line.Text, (start, length, color) =>
                {
                    box.Select(line.StartOffset + start, length);
                    box.SelectionColor = color;
                });
            });
        }

        private void Paste()
        {
            if (!box.ReadOnly && Clipboard.ContainsText())
                ReplaceText(box.SelectionStart, box.SelectionLength, Clipboard.GetText().Replace("\r\n", "\n").Replace('\r', '\n'));
        }

        private void Recolor()
        {
            if (document.Colored && !box.IsDisposed)
                LoadText(box.Text, false, true);
        }

        /// <summary>Runs a formatting change without moving the user's selection or raising change events.</summary>
        private void Keep(Action action)
        {
            int start = box.SelectionStart, length = box.SelectionLength;
            bool was = updating;
            updating = true;
            action();
            box.Select(start, length);
            updating = was;
        }

        private string ToRtf(string text)
        {
            var colors = new List<Color>();
            var body = new StringBuilder(text.Length + 256);
            var lines = text.Split('\n');
            for (int n = 0; n < lines.Length; n++)
            {
                var line = lines[n];
                if (n > 0)
                    body.Append("\\par\n");
                var fore = new int[line.Length];
                if (document.Colored)
                    document.Language.ColorLine(line, (start, length, color) =>
                    {
                        if (!colors.Contains(color))
                            colors.Add(color);
                        for (int i = Math.Max(0, start); i < start + length && i < fore.Length; i++)
                            fore[i] = colors.IndexOf(color) + 1;
                    });
                int current = 0;
                for (int i = 0; i < line.Length; i++)
                {
                    if (fore[i] != current)
                        body.Append("\\cf").Append(current = fore[i]).Append(' ');
                    char c = line[i];
                    if (c == '\\' || c == '{' || c == '}')
                        body.Append('\\').Append(c);
                    else if (c == '\t')
                        body.Append("\\tab ");
                    else if (c < 32 || c > 126)
                        body.Append("\\u").Append((short)c).Append('?');
                    else
                        body.Append(c);
                }
                if (current != 0)
                    body.Append("\\cf0 ");
            }
            var rtf = new StringBuilder("{\\rtf1\\ansi{\\colortbl ;");
            foreach (var color in colors)
                rtf.AppendFormat("\\red{0}\\green{1}\\blue{2};", color.R, color.G, color.B);
            return rtf.Append('}').Append(body).Append('}').ToString();
        }

        /// <summary>
        /// The buttons show in a toolbar at the right edge of this stub rather than beside the
        /// scroll bar as in the real editor; top buttons align at the start and bottom buttons at
        /// the end.
        /// </summary>
        private void RebuildButtons()
        {
            buttons.Items.Clear();
            foreach (var command in ScrollBarTopButtons.Concat(ScrollBarBottomButtons))
            {
                var item = new ToolStripButton(command.Name, command.Image) { ToolTipText = command.ToolTipText, Checked = command.Checked,
                    DisplayStyle = command.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text,
                    Alignment = ScrollBarBottomButtons.Contains(command) ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left };
                var link = new EditorViewButtonLink(command);
                item.Click += (s, e) => ViewButtonLinkClicked?.Invoke(this, new EditorViewButtonLinkEventArgs(link));
                buttons.Items.Add(item);
            }
            buttons.Visible = buttons.Items.Count > 0;
        }

        private sealed class Edit
        {
            public Edit(int offset, string removed, string inserted)
            {
                Offset = offset;
                Removed = removed;
                Inserted = inserted;
            }

            public int Offset { get; }
            public string Removed { get; }
            public string Inserted { get; set; }
        }

        private sealed class EditorBox : RichTextBox
        {
            public SyntaxEditor Owner;

            /// <summary>Paints the whitespace marks over the text the box has just painted.</summary>
            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == 0x000F /* WM_PAINT */ && Owner.whitespaceVisible)
                    PaintWhitespace();
            }

            private void PaintWhitespace()
            {
                string text = Text;
                int last = GetCharIndexFromPosition(new Point(ClientSize.Width, ClientSize.Height));
                using (var graphics = CreateGraphics())
                using (var pen = new Pen(SystemColors.GrayText))
                {
                    for (int i = GetCharIndexFromPosition(Point.Empty); i <= last && i < text.Length; i++)
                    {
                        if (text[i] != ' ' && text[i] != '\t')
                            continue;
                        Point at = GetPositionFromCharIndex(i), next = GetPositionFromCharIndex(i + 1);
                        int width = next.Y == at.Y && next.X > at.X ? next.X - at.X : Font.Height / 2, middle = at.Y + Font.Height / 2;
                        if (text[i] == ' ')
                        {
                            graphics.FillRectangle(pen.Brush, at.X + width / 2 - 1, middle - 1, 2, 2);
                            continue;
                        }
                        int end = at.X + width - 2;
                        graphics.DrawLines(pen, new[] { new Point(end - 3, middle - 3), new Point(end, middle), new Point(end - 3, middle + 3) });
                        graphics.DrawLine(pen, at.X + 2, middle, end, middle);
                    }
                }
            }

            /// <summary>Ctrl+Z and Ctrl+Y undo and redo here (their key-up is not passed on, the editor has handled them); pasted line breaks become "\n".</summary>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
                {
                    Owner.Paste();
                    return true;
                }
                if (keyData != (Keys.Control | Keys.Z) && keyData != (Keys.Control | Keys.Y))
                    return base.ProcessCmdKey(ref msg, keyData);
                Owner.swallowKeyUp = keyData & Keys.KeyCode;
                Owner.Undo(keyData == (Keys.Control | Keys.Z));
                return true;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                ResetMouseEventArgs();
            }
        }

        private sealed class MarginPanel : Panel
        {
            public MarginPanel()
            {
                DoubleBuffered = true;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                ResetMouseEventArgs();
            }
        }
    }
}
