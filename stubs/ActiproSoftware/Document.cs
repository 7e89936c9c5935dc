// Stand-in for Actipro SyntaxEditor's Document: the text an editor shows (lines, offsets, edits), its language, line indicators and undo, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>The text of an editor. Line breaks read back as "\n" (a lone "\r", as HL7 separates segments, is a line break too).</summary>
    public class Document : IDisposable
    {
        private string text = string.Empty;
        private List<DocumentLine> lines;
        private bool readOnly, multiline = true, lexicalParsingEnabled = true;
        private SyntaxLanguage language;
        internal SyntaxEditor Editor;
        internal readonly HashSet<int> ModifiedLines = new HashSet<int>();

        public Document()
        {
            LineIndicators = new LineIndicatorCollection(this);
            UndoRedo = new UndoRedo(this);
        }

        public event EventHandler TextChanged;
        public event EventHandler<IndicatorEventArgs> IndicatorAdded;
        public event EventHandler<IndicatorEventArgs> IndicatorRemoved;

        public string Text
        {
            get { return Editor != null ? Editor.BoxText : text; }
            set
            {
                text = (value ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
                ModifiedLines.Clear();
                if (Editor != null)
                    Editor.LoadText(text);
                else
                    OnTextChanged();
            }
        }

        /// <summary>Text kept before and after the shown text (not shown, not edited).</summary>
        public string HeaderText { get; set; } = string.Empty;
        public string FooterText { get; set; } = string.Empty;
        public string Filename { get; set; }
        public object LanguageData { get; set; }
        /// <summary>
        /// The auto-case-correct settings are only stored in this stub and nothing reads them,
        /// whereas the real document corrects keyword case by them.
        /// </summary>
        public bool AutoCaseCorrectEnabled { get; set; }
        public bool AutoCaseCorrectOnlyOnModification { get; set; }
        public bool AutoConvertTabsToSpaces { get; set; }
        public int TabSize { get; set; } = 4;
        /// <summary>
        /// Only stored in this stub; nothing here builds a semantic parse from the text, unlike the
        /// real document.
        /// </summary>
        public bool SemanticParsingEnabled { get; set; }
        public bool LineModificationMarkingEnabled { get; set; }
        public LineIndicatorCollection LineIndicators { get; }
        public UndoRedo UndoRedo { get; }
        public Outlining Outlining { get; } = new Outlining();

        public SyntaxLanguage Language
        {
            get { return language; }
            set { language = value; Reparse(); }
        }

        /// <summary>When false the text shows uncoloured.</summary>
        public bool LexicalParsingEnabled
        {
            get { return lexicalParsingEnabled; }
            set
            {
                if (lexicalParsingEnabled == value)
                    return;
                lexicalParsingEnabled = value;
                Reparse();
            }
        }

        public bool Multiline
        {
            get { return multiline; }
            set { multiline = value; Editor?.ApplyDocumentSettings(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; Editor?.ApplyDocumentSettings(); }
        }

        /// <summary>The lines of the text, each without its line break.</summary>
        public IList<DocumentLine> Lines
        {
            get
            {
                if (lines != null)
                    return lines;
                var all = new List<DocumentLine>();
                var current = Text;
                int start = 0;
                for (int i = 0; i <= current.Length; i++)
                {
                    if (i < current.Length && current[i] != '\n')
                        continue;
                    all.Add(new DocumentLine(this, all.Count, start, current.Substring(start, i - start)));
                    start = i + 1;
                }
                return lines = all;
            }
        }

        /// <summary>The line holding the given offset.</summary>
        public DocumentLine GetLine(int offset)
        {
            var all = Lines;
            int low = 0, high = all.Count - 1;
            while (low < high)
            {
                int mid = (low + high + 1) / 2;
                if (all[mid].StartOffset <= offset)
                    low = mid;
                else
                    high = mid - 1;
            }
            return all[low];
        }

        /// <summary>Replaces length characters at offset with text (length 0 inserts, empty text deletes), with undo when shown.</summary>
        public void ReplaceText(int offset, int length, string newText)
        {
            newText = (newText ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
            if (Editor != null)
            {
                Editor.ReplaceText(offset, length, newText);
                return;
            }
            text = text.Remove(offset, length).Insert(offset, newText);
            OnTextChanged();
        }

        /// <summary>Reads the keywords and their colours from a language definition file (its Styles and ExplicitPatternGroups).</summary>
        public void LoadLanguageFromXml(Stream stream, int encryptionKey)
        {
            // The encryption key is ignored in this stub, so only plain definitions load, while
            // the real method uses the key to read encrypted language definitions.
            Language = SyntaxLanguage.FromXml(stream);
        }

        /// <summary>Colours the text again with the language.</summary>
        public void Reparse()
        {
            if (Editor != null)
                Editor.LoadText(Editor.BoxText, false);
        }

        public void Dispose()
        {
            if (Editor != null)
                Editor.Document = null;
            TextChanged = null;
        }

        internal bool Colored
        {
            get { return language != null && lexicalParsingEnabled; }
        }

        internal void OnTextChanged()
        {
            lines = null;
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void Detach()
        {
            text = Editor.BoxText;
            Editor = null;
        }

        internal void OnIndicator(LineIndicator indicator, bool added)
        {
            Editor?.OnIndicatorChanged();
            (added ? IndicatorAdded : IndicatorRemoved)?.Invoke(this, new IndicatorEventArgs(indicator));
        }
    }

    public class DocumentLine
    {
        private readonly Document document;

        internal DocumentLine(Document document, int index, int startOffset, string text)
        {
            this.document = document;
            Index = index;
            StartOffset = startOffset;
            Text = text;
        }

        public int Index { get; }
        public int StartOffset { get; }
        public string Text { get; }
        public int Length => Text.Length;
        public int EndOffset => StartOffset + Text.Length;

        public LineIndicator[] GetAllVisibleIndicators()
        {
            var found = new List<LineIndicator>();
            foreach (LineIndicator indicator in document.LineIndicators)
                if (indicator.DocumentLineIndex == Index)
                    found.Add(indicator);
            return found.ToArray();
        }
    }

    public class UndoRedo
    {
        private readonly Document document;

        internal UndoRedo(Document document)
        {
            this.document = document;
        }

        /// <summary>
        /// Undo history lives in the editor in this stub, so a document not shown in an editor has
        /// nothing to undo or redo, unlike the real document, which keeps its own history.
        /// </summary>
        public void Undo()
        {
            document.Editor?.Undo(true);
        }

        public void Redo()
        {
            document.Editor?.Undo(false);
        }
    }

    /// <summary>A mark on a line: its row of the margin in BackColor, with a glyph in the indicator margin.</summary>
    public abstract class LineIndicator
    {
        public abstract string Name { get; }
        public int DocumentLineIndex { get; internal set; } = -1;
        public Color BackColor { get; set; }
        public object Tag { get; set; }
        public virtual bool HasGlyph => true;
    }

    public class BookmarkLineIndicator : LineIndicator
    {
        public static readonly string DefaultName = "Bookmark";

        public override string Name => DefaultName;
    }

    public class LineIndicatorCollection : IEnumerable
    {
        private readonly Document document;
        private readonly List<LineIndicator> items = new List<LineIndicator>();

        internal LineIndicatorCollection(Document document)
        {
            this.document = document;
        }

        public int Count => items.Count;

        public void Add(LineIndicator indicator, int lineIndex)
        {
            indicator.DocumentLineIndex = lineIndex;
            items.Add(indicator);
            document.OnIndicator(indicator, true);
        }

        public void Clear()
        {
            var removed = items.ToArray();
            items.Clear();
            foreach (var indicator in removed)
                document.OnIndicator(indicator, false);
        }

        public bool Contains(LineIndicator indicator) => items.Contains(indicator);

        public bool Contains(string name) => items.Exists(indicator => indicator.Name == name);

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class IndicatorEventArgs : EventArgs
    {
        public IndicatorEventArgs(LineIndicator indicator)
        {
            Indicator = indicator;
        }

        public LineIndicator Indicator { get; }
    }

    public enum OutliningMode
    {
        None,
        Automatic
    }

    /// <summary>Outlining: nothing parses the text here, so the root node has no children.</summary>
    public class Outlining
    {
        public OutliningMode Mode { get; set; }
        public OutliningNode RootNode { get; } = new OutliningNode();
    }

    public class OutliningNode : IEnumerable
    {
        private readonly List<OutliningNode> children = new List<OutliningNode>();

        public bool Expanded { get; set; } = true;
        public object ParseData { get; set; }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }
}
