/*
 * An HL7 v2 text editor built on SyntaxEditor. Every document it is given gets the one shared
 * Hl7Language colourer, and lexical parsing follows SegmentHighlightingEnabled. When the mouse
 * rests on the text area, OnViewMouseHover takes the field separator from the text after MSH, lets
 * DescriptionRequestEventArgs.At split the hovered line into fields, raises DescriptionRequested,
 * and shows the Description the handler set as the tooltip. PathAt maps a document offset to
 * segment, segment repeat, field, repeat, component and subcomponent by counting separators up to
 * that offset. The region of other names only forwards to the properties and methods above.
 */
using System;
using System.Drawing;
using System.Linq;
using ActiproSoftware.SyntaxEditor;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

/// <summary>
/// The editor of HL7 text: segment IDs, separators, escape sequences and fields (alternately) coloured; pointing at a
/// field asks the owner, through DescriptionRequested, for the text of its tooltip.
/// </summary>
internal class Hl7SyntaxEditor : SyntaxEditor
{
    /// <summary>
    /// One instance serves every editor; Hl7Language has no fields and colours each line from its
    /// arguments alone.
    /// </summary>
    private static readonly Hl7Language Hl7Colors = new Hl7Language();

    public Hl7SyntaxEditor()
    {
        // Going through the new Document setter gives the first document the HL7 language and the
        // parsing flag. segmentHighlighting is already true here, because field initializers run
        // before the constructor body.
        Document = base.Document;
        // Passes the same event args on, with this editor as the sender.
        DocumentTextChanged += (sender, e) => DocumentPropertyChanged?.Invoke(this, e);
        ViewMouseHover += OnViewMouseHover;
    }

    public event EventHandler DocumentPropertyChanged;

    public event EventHandler<DescriptionRequestEventArgs> DescriptionRequested;

    /// <summary>The shown document; it always reads as HL7.</summary>
    public new Document Document
    {
        get { return base.Document; }
        set
        {
            // Each document assigned here gets the language again and takes the stored
            // highlighting flag, so the settings carry over to a replaced document.
            base.Document = value;
            base.Document.Language = Hl7Colors;
            base.Document.LexicalParsingEnabled = SegmentHighlightingEnabled;
        }
    }

    /// <summary>The message shown, as last loaded.</summary>
    public CachedHL7Message Message { get; private set; } = CachedHL7Message.Empty;

    public bool ShowToolTips { get; set; } = true;

    /// <summary>Colours the text as HL7 (else it shows plain).</summary>
    public bool SegmentHighlightingEnabled
    {
        get { return segmentHighlighting; }
        // The flag is kept in the field as well, because the Document setter applies it again to
        // the next document.
        set { segmentHighlighting = value; base.Document.LexicalParsingEnabled = value; }
    }

    private bool segmentHighlighting = true;

    public bool SingleLineMode
    {
        // Read from and written to the current document, so assigning a new Document can change
        // this value.
        get { return !base.Document.Multiline; }
        set { base.Document.Multiline = !value; }
    }

    public bool WordWrapLines
    {
        get { return WordWrap; }
        set { WordWrap = value; }
    }

    public bool ContextMenuEnabled
    {
        get { return DefaultContextMenuEnabled; }
        set { DefaultContextMenuEnabled = value; }
    }

    /// <summary>Messages (CachedHL7Message) may be dropped on the editor.</summary>
    public bool AllowDragMessages { get; set; } = true;

    public Hl7SyntaxEditor LinkedEditor { get; set; }

    public bool ShowSegmentMargin { get; set; }

    public bool ShowWhitespace { get => WhitespaceVisible; set => WhitespaceVisible = value; }

    public bool ShowHighlightCurrentLine { get; set; }

    public bool ShowUnderlineForTokenTypes { get; set; }

    public bool CutCopyIncludesLineWhenNoSelection { get; set; }

    public bool DragDropEditingEnabled { get; set; } = true;

    /// <summary>Shows a message's text (segments one a line).</summary>
    public void ShowMessage(CachedHL7Message message)
    {
        // A null message becomes CachedHL7Message.Empty, so Message is never null and the Text
        // assignment below has a message to read.
        Message = message ?? CachedHL7Message.Empty;
        Text = Message.Message.Data;
    }

    #region Other names callers use

    public bool ShowDescriptions { get => ShowToolTips; set => ShowToolTips = value; }
    public Hl7SyntaxEditor CompareEditor { get => LinkedEditor; set => LinkedEditor = value; }
    public Hl7SyntaxEditor PartnerEditor { get => LinkedEditor; set => LinkedEditor = value; }
    public void LoadMessage(CachedHL7Message message) => ShowMessage(message);
    public void ApplyTemplate(CachedHL7Message message) => ShowMessage(message);

    #endregion

    private void OnViewMouseHover(object sender, EditorViewMouseEventArgs e)
    {
        var hit = e.HitTestResult;
        // No tooltip is shown when tooltips are off, nobody handles DescriptionRequested, or the
        // mouse is not over text.
        if (!ShowToolTips || DescriptionRequested == null || hit.Target != SyntaxEditorHitTestTarget.TextArea)
            return;
        // The column is the hover offset counted from the start of its line. At returns null for
        // lines shorter than three characters.
        var args = DescriptionRequestEventArgs.At(hit.DocumentLine.Text, hit.Offset - hit.DocumentLine.StartOffset, FieldSeparator());
        if (args == null)
            return;
        DescriptionRequested(this, args);
        // The tooltip is whatever the handler left in Description, which is null if the handler
        // set nothing.
        e.ToolTipText = args.Description;
    }

    private char FieldSeparator()
    {
        return Separators()[0];
    }

    /// <summary>The message's separators as MSH-1 and MSH-2 give them: field, component, repeat, escape, subcomponent.</summary>
    private string Separators()
    {
        var text = Text;
        int msh = text.IndexOf("MSH", StringComparison.Ordinal);
        // Takes the first "MSH" anywhere in the text. It needs at least nine characters from
        // there, so "MSH|^~\&|" gives "|^~\&". Otherwise the standard five are used. Their order
        // matches the indexes PathAt switches on: 0 field, 1 component, 2 repeat, 4 subcomponent.
        // Index 3, the escape character, is not counted.
        return msh >= 0 && text.Length > msh + 8 ? text.Substring(msh + 3, 5) : "|^~\\&";
    }

    /// <summary>The path of the value at offset: segment (and which one of its name), field, repeat, component and subcomponent.</summary>
    public HL7Path PathAt(int offset)
    {
        var line = Document.GetLine(offset);
        if (line == null || line.Text.Length < 3)
            return HL7Path.Empty;
        string text = line.Text, segment = text.Substring(0, 3), separators = Separators();
        // The segment repeat counts earlier lines that start with the same three letters, so the
        // third OBX line gives 3.
        int segmentRepeat = Document.Lines.Take(line.Index).Count(l => l.Text.StartsWith(segment, StringComparison.Ordinal)) + 1;
        int column = Math.Min(offset - line.StartOffset, text.Length);
        bool msh = segment == "MSH";
        // An offset within the segment ID, or just before the first separator, gives a path with
        // the segment only.
        if (column <= 3)
            return new HL7Path(segment, segmentRepeat);
        // On MSH the characters up to and including the separator after the encoding characters
        // all count as MSH-2.
        if (msh && column <= 8)
            return new HL7Path(segment, segmentRepeat, 2, 1, 1, 1);
        int field = msh ? 2 : 0, repeat = 1, component = 1, subcomponent = 1;
        // MSH starts at field 2 from column 8, so the separator there makes field 3. Other
        // segments start at 0 from column 3. Example: "PID|1||123", column 8 passes separators at
        // 3, 5 and 6, giving PID-3. A new field resets repeat, component and subcomponent, and a
        // new repeat resets component and subcomponent.
        for (int i = msh ? 8 : 3; i < column; i++)
        {
            switch (separators.IndexOf(text[i]))
            {
                case 0: field++; repeat = component = subcomponent = 1; break;
                case 2: repeat++; component = subcomponent = 1; break;
                case 1: component++; subcomponent = 1; break;
                case 4: subcomponent++; break;
            }
        }
        return new HL7Path(segment, segmentRepeat, field, repeat, component, subcomponent);
    }

    /// <summary>The field under the mouse: its path, value and the fields of its segment.</summary>
    public sealed class DescriptionRequestEventArgs : EventArgs
    {
        public DescriptionRequestEventArgs(HL7Path path, string value, string[] fields, int fieldNumber)
        {
            Path = path;
            Value = value;
            Fields = fields;
            FieldNumber = fieldNumber;
        }

        public HL7Path Path { get; }

        public string Value { get; }

        public string[] Fields { get; }

        public int FieldNumber { get; }

        /// <summary>The tooltip, set by the handler.</summary>
        public string Description { get; set; }

        public string String => Value;

        /// <summary>
        /// Gives FieldNumber.
        /// </summary>
        public int ValueLength => FieldNumber;

        /// <summary>Reads the segment line at column; null when it holds no segment.</summary>
        internal static DescriptionRequestEventArgs At(string line, int column, char separator)
        {
            if (line.Length < 3 || column < 0 || column > line.Length)
                return null;
            string segment = line.Substring(0, 3);
            var fields = line.Split(separator);
            // The field number is the count of field separators before the column. On MSH one is
            // added because MSH-1 is the separator itself. Example: "MSH|^~\&|APP" at column 10
            // has two separators before it, so field 3, and the value is fields[2], "APP".
            int field = line.Substring(0, column).Count(c => c == separator);
            if (segment == "MSH" && field > 0)
                field++;
            if (field == 0)
                return new DescriptionRequestEventArgs(new HL7Path(segment, 1), segment, fields, 0);
            string value = segment == "MSH" && field == 1 ? separator.ToString() : fields[segment == "MSH" ? field - 1 : field];
            return new DescriptionRequestEventArgs(new HL7Path(segment, 1, field), value, fields, field);
        }
    }

    /// <summary>HL7 v2 colours: segment IDs, separators, escape sequences, and every other field in another colour.</summary>
    private sealed class Hl7Language : SyntaxLanguage
    {
        public override void ColorLine(string line, Action<int, int, Color> color)
        {
            if (line.Length < 3)
                return;
            // A line of exactly three characters takes '|'. Any other line takes its own fourth
            // character as the field separator. Only an MSH line longer than eight characters
            // supplies its own other separators; all other lines assume ^~\&.
            char field = line.Length > 3 ? line[3] : '|';
            string separators = line.StartsWith("MSH") && line.Length > 8 ? line.Substring(3, 5) : field + "^~\\&";
            char escape = separators.Length > 3 ? separators[3] : '\\';
            color(0, 3, Color.Maroon);
            int number = 0, start = 3;
            // Runs to line.Length so that the last field is closed too. The first separator raises
            // number to 1, so fields 1, 3, 5 and so on are drawn green, without their separators.
            // Empty fields are skipped.
            for (int i = 3; i <= line.Length; i++)
            {
                if (i < line.Length && line[i] != field)
                    continue;
                if (number % 2 == 1 && i > start + 1)
                    color(start + 1, i - start - 1, Color.DarkGreen);
                number++;
                start = i;
            }
            for (int i = 3; i < line.Length; i++)
            {
                // An escape character outside MSH's encoding characters starts a sequence that
                // ends at the next escape character. "\F\" is drawn magenta as three characters
                // and the loop jumps past it. Two adjacent escape characters do not make a
                // sequence and are drawn as separators.
                int end = line[i] == escape && !(line.StartsWith("MSH") && i < 8) ? line.IndexOf(escape, i + 1) : -1;
                if (end > i + 1)
                {
                    color(i, end - i + 1, Color.DarkMagenta);
                    i = end;
                }
                else if (separators.IndexOf(line[i]) >= 0)
                    color(i, 1, Color.Blue);
            }
        }
    }
}
