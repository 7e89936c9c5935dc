// Stand-in for Actipro SyntaxEditor's view, selection, event arguments, view buttons and enums, on the editor's RichTextBox. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    public enum ScrollBarType
    {
        None,
        Normal
    }

    public enum SyntaxEditorSplitType
    {
        None,
        Single,
        DualHorizontal
    }

    public enum IndentType
    {
        None,
        Smart
    }

    public enum SyntaxEditorHitTestTarget
    {
        TextArea,
        IndicatorMargin,
        LineNumberMargin
    }

    public enum PasteDragDropSource
    {
        None,
        FromOwnEditorViewDragDrop,
        FromAnotherEditorViewDragDrop
    }

    /// <summary>The editor's view: its selection and caret.</summary>
    public class EditorView
    {
        private readonly SyntaxEditor editor;

        internal EditorView(SyntaxEditor editor)
        {
            this.editor = editor;
            Selection = new Selection(editor);
        }

        public Selection Selection { get; }

        /// <summary>The caret (the start of the selection); setting it clears the selection and scrolls to it.</summary>
        public int CaretOffset
        {
            get { return editor.Box.SelectionStart; }
            set { Selection.SelectRange(value, 0); }
        }

        /// <summary>The selected text; setting it replaces the selection (with undo).</summary>
        public string SelectedText
        {
            get { return editor.Box.SelectedText; }
            set { editor.ReplaceText(editor.Box.SelectionStart, editor.Box.SelectionLength, value ?? string.Empty); }
        }

        public void ScrollToCaret()
        {
            editor.Box.ScrollToCaret();
        }

        public void GotoNextLineIndicator(string name)
        {
            GotoLineIndicator(name, true);
        }

        public void GotoPreviousLineIndicator(string name)
        {
            GotoLineIndicator(name, false);
        }

        private void GotoLineIndicator(string name, bool next)
        {
            var document = editor.Document;
            int current = document.GetLine(editor.Box.SelectionStart).Index;
            var lines = document.LineIndicators.Cast<LineIndicator>().Where(i => i.Name == name && i.DocumentLineIndex < document.Lines.Count)
                .Select(i => i.DocumentLineIndex).OrderBy(i => i).ToList();
            if (lines.Count == 0)
                return;
            var after = next ? lines.Where(i => i > current).DefaultIfEmpty(lines[0]).First() : lines.Where(i => i < current).DefaultIfEmpty(lines[lines.Count - 1]).Last();
            CaretOffset = document.Lines[after].StartOffset;
        }
    }

    public class Selection
    {
        private readonly SyntaxEditor editor;

        internal Selection(SyntaxEditor editor)
        {
            this.editor = editor;
        }

        public int StartOffset => editor.Box.SelectionStart;
        public int Length => editor.Box.SelectionLength;
        public int EndOffset => StartOffset + Length;

        /// <summary>Selects length characters from offset and scrolls to them.</summary>
        public void SelectRange(int offset, int length)
        {
            editor.Box.Select(offset, length);
            editor.Box.ScrollToCaret();
        }

        public void MoveToLineEnd()
        {
            SelectRange(editor.Document.GetLine(EndOffset).EndOffset, 0);
        }
    }

    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(Selection selection)
        {
            Selection = selection;
        }

        public Selection Selection { get; }
    }

    public class DisplayLine
    {
        internal DisplayLine(bool isFirst)
        {
            IsFirstForDocumentLine = isFirst;
        }

        /// <summary>False on the second and later rows of a wrapped line.</summary>
        public bool IsFirstForDocumentLine { get; }
    }

    public class HitTestResult
    {
        internal HitTestResult(SyntaxEditorHitTestTarget target, DocumentLine line, DisplayLine displayLine, int offset)
        {
            Target = target;
            DocumentLine = line;
            DisplayLine = displayLine;
            Offset = offset;
        }

        public SyntaxEditorHitTestTarget Target { get; }
        public DocumentLine DocumentLine { get; }
        public DisplayLine DisplayLine { get; }

        /// <summary>The text offset under the mouse (in a margin: the start of the line's row).</summary>
        public int Offset { get; }
    }

    public class EditorViewMouseEventArgs : EventArgs
    {
        public EditorViewMouseEventArgs(HitTestResult hitTestResult)
        {
            HitTestResult = hitTestResult;
        }

        public HitTestResult HitTestResult { get; }

        /// <summary>Set by a handler: shown as a tooltip at the mouse.</summary>
        public string ToolTipText { get; set; }
    }

    public class PasteDragDropEventArgs : EventArgs
    {
        public PasteDragDropEventArgs(PasteDragDropSource source, DragEventArgs dragEventArgs)
        {
            Source = source;
            DragEventArgs = dragEventArgs;
            DataObject = dragEventArgs?.Data;
            if (DataObject != null && DataObject.GetDataPresent(DataFormats.Text))
                Text = (string)DataObject.GetData(DataFormats.Text);
        }

        public PasteDragDropSource Source { get; }
        public IDataObject DataObject { get; }
        public DragEventArgs DragEventArgs { get; }

        /// <summary>The text to insert on a drop.</summary>
        public string Text { get; set; }
    }

    /// <summary>Only remembers how the scroll bars should look; the RichTextBox draws its own.</summary>
    public class ScrollBarStateRenderer
    {
        public bool ScrollBarsEnabled { get; set; }
        public Color LineModificationMarkingSavedColor { get; set; }
        public bool ResetAllPropertiesOnSystemColorChange { get; set; }
    }

    /// <summary>A button shown in the strip at the editor's right side.</summary>
    public class EditorViewButtonCommand
    {
        public string Name { get; set; }
        public Image Image { get; set; }
        public string ToolTipText { get; set; }
        public bool Checked { get; set; }
    }

    public class EditorViewButtonCommandCollection : Collection<EditorViewButtonCommand>
    {
        private readonly Action changed;

        internal EditorViewButtonCommandCollection(Action changed)
        {
            this.changed = changed;
        }

        protected override void InsertItem(int index, EditorViewButtonCommand item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }

    public class EditorViewButtonLink
    {
        internal EditorViewButtonLink(EditorViewButtonCommand command)
        {
            Command = command;
        }

        public EditorViewButtonCommand Command { get; }
    }

    public class EditorViewButtonLinkEventArgs : EventArgs
    {
        public EditorViewButtonLinkEventArgs(EditorViewButtonLink link)
        {
            Link = link;
        }

        public EditorViewButtonLink Link { get; }
    }

    public class IntelliPrompt
    {
        internal IntelliPrompt(SyntaxEditor editor)
        {
            MemberList = new IntelliPromptMemberList(editor);
        }

        public IntelliPromptMemberList MemberList { get; }
    }

    /// <summary>Words offered at the caret; nothing parses the code here, so only what is added is offered.</summary>
    public class IntelliPromptMemberList : List<string>
    {
        private readonly SyntaxEditor editor;

        internal IntelliPromptMemberList(SyntaxEditor editor)
        {
            this.editor = editor;
        }

        public void Show()
        {
            var menu = new ContextMenuStrip();
            foreach (var member in this)
                menu.Items.Add(member, null, (s, e) => editor.SelectedView.SelectedText = ((ToolStripItem)s).Text);
            var caret = editor.Box.GetPositionFromCharIndex(editor.Box.SelectionStart);
            menu.Show(editor.Box, caret.X, caret.Y + editor.Box.Font.Height);
        }
    }
}
