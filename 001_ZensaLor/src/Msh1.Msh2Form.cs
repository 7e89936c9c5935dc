/*
 * Provides a floating dockable window for editing two single-line HL7 batch header templates,
 * choosing a range of messages from the owning document, and previewing the resulting header. The
 * editors start from templates stored in an HL7BatchSettings object. Each edit that passes a
 * prefix check is trial-built into a header, its errors are shown, and the text is written back
 * into that settings object. Every input change goes through RefreshPreview, which rebuilds the
 * shared MessageContext via BuildBatchModel and updates the ErrorProvider marks. OK may store the
 * settings through AppHost.Settings, and it closes the window only when the first message number
 * does not exceed the count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class BatchSettingsForm : DockableView
{
    private readonly MessageDetailsWindow doc;
    private readonly ViewHandleWrapper hostWrapper;
    private readonly HL7BatchSettings hl7BatchSettings;
    /// <summary>
    /// A single instance reused for every build; BuildBatchModel mutates and returns this same
    /// object, so any caller holding it sees later rebuilds and offset changes.
    /// </summary>
    private readonly MessageContext result = new MessageContext();
    /// <summary>
    /// Counter passed to CreateBatchHeader; it advances on every build, including each preview
    /// refresh, not only on confirmation.
    /// </summary>
    private int iteration;

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private Label lblMsh1;
    private Label lblMsh2;
    private CheckBox chkIncludeMsh1;
    private Button btnOK;
    private Button btnCancel;
    private NumericUpDown numFirstMsg;
    private Label lblTo;
    private NumericUpDown numNumMsg;
    private ErrorProvider errorProvider;
    private Label lblPreview;
    private ToolTip toolTip;
    private Hl7SyntaxEditor textMsh1;
    private Hl7SyntaxEditor textMsh2;
    private Label lblMessages;
    private RichTextBox previewRichTextBox;
    private TextBox textProcessingId;
    private Label lblProcessingId;
    private Label lblProcessingIdNote;

    public BatchSettingsForm(AppContext container, MessageDetailsWindow doc)
        : base(container, null)
    {
        InitializeComponent();

        hostWrapper = new ViewHandleWrapper(this);
        this.doc = doc;
        textMsh1.ScrollBarBottomButtons.Clear();
        textMsh2.ScrollBarBottomButtons.Clear();

        hl7BatchSettings = AppHost.Settings.Get<HL7BatchSettings>(SettingsRegistry.HL7Batch, false);
        IsLoaded = true;
    }

    public bool IsLoaded { get; private set; }

    public MessageContext BuildBatchModel()
    {
        // Incremented before building, so the first header ever built gets iteration 1.
        iteration++;
        var now = DateTime.Now;
        // With the checkbox cleared, null replaces the first template, so the header is built from
        // the second template alone.
        result.Hl7Message = HL7Helper.CreateBatchHeader(chkIncludeMsh1.Checked ? textMsh1.Text : null, textMsh2.Text, now, iteration);
        // The label is set only when the segment array has exactly three entries; a null array
        // makes the null-conditional yield null, which never equals 3, so Label becomes null.
        result.Label = hl7BatchSettings.SegmentsToCountForBts3?.Length == 3 ?
            string.Format(StringResolver.LookupString(475), hl7BatchSettings.SegmentsToCountForBts3) : null;

        return result;
    }

    public override ConfigurableBase Host
    {
        get { return hostWrapper; }
    }

    protected override void OnBeforeShown()
    {
        textMsh1.ApplyTemplate(new CachedHL7Message(null, hl7BatchSettings.FhsTemplate, -1));
        textMsh2.ApplyTemplate(new CachedHL7Message(null, hl7BatchSettings.BhsTemplate, -1));
        textMsh1.Document.LineModificationMarkingEnabled = false;
        textMsh2.Document.LineModificationMarkingEnabled = false;

        // Handlers are attached only after both templates are applied, so loading the templates
        // does not run the validation handlers below.
        numFirstMsg.ValueChanged += numFirstMsg_ValueChanged;
        numNumMsg.ValueChanged += numNumMsg_ValueChanged;

        textMsh1.DocumentPropertyChanged += textMsh1_DocumentPropertyChanged;
        textMsh2.DocumentPropertyChanged += textMsh2_DocumentPropertyChanged;

        textMsh1.DescriptionRequested += HandleMsh;
        textMsh2.DescriptionRequested += HandleMsh;
        chkIncludeMsh1.CheckStateChanged += chkIncludeMsh1_CheckStateChanged;

        // Binds the processing id box to a settings property, pushing each keystroke into
        // hl7BatchSettings because of OnPropertyChanged.
        textProcessingId.DataBindings.Add(StringResolver.LookupString(40274), hl7BatchSettings, StringResolver.LookupString(422), false, DataSourceUpdateMode.OnPropertyChanged);

        textProcessingId.TextChanged += textProcessingId_TextChanged;

        RefreshPreview();
    }

    protected override void OnShowing()
    {
        base.OnShowing();
        IsLoaded = true;
        DialogResult = DialogResult.Cancel;
        var messages = doc.Content;
        // Both spinners are capped at the document's message count, and the count spinner starts
        // at that maximum.
        numNumMsg.Maximum = numFirstMsg.Maximum = messages.Count;
        numNumMsg.Value = messages.Count;
    }

    private void numFirstMsg_ValueChanged(object sender, EventArgs e)
    {
        // StartOffset is zero-based and EndOffset is the count minus that offset; for example,
        // first 3 and count 10 give StartOffset 2 and EndOffset 8. Both spinner handlers compute
        // the same values, so changing either spinner keeps them in step.
        result.StartOffset = (int)numFirstMsg.Value - 1;
        result.EndOffset = (int)numNumMsg.Value - result.StartOffset;
        RefreshPreview();
    }

    private void numNumMsg_ValueChanged(object sender, EventArgs e)
    {
        result.StartOffset = (int)numFirstMsg.Value - 1;
        result.EndOffset = (int)numNumMsg.Value - result.StartOffset;
        RefreshPreview();
    }

    private void textMsh1_DocumentPropertyChanged(object sender, EventArgs e)
    {
        // On a wrong prefix the method returns early, so the stored template keeps its last
        // accepted text and the preview is not refreshed.
        if (!textMsh1.Text.StartsWith(StringResolver.LookupString(58366)))
        {
            errorProvider.SetError(textMsh1, StringResolver.LookupString(58362));
            return;
        }

        // Builds a throwaway header from this template alone with iteration 1, only to collect
        // parse errors; messages flagged IsError are joined for the error mark.
        var header = HL7Helper.CreateBatchHeader(textMsh1.Text, null, DateTime.Now, 1);
        var errors = header.Errors.Where(error => error.IsError).Select(error => error.Message).Stringify(StringResolver.LookupString(34444));
        errorProvider.SetError(textMsh1, errors);
        // The template is stored even when errors were found; only the prefix check blocks
        // storing.
        hl7BatchSettings.FhsTemplate = textMsh1.Text;
        RefreshPreview();
    }

    private void textMsh2_DocumentPropertyChanged(object sender, EventArgs e)
    {
        if (!textMsh2.Text.StartsWith(StringResolver.LookupString(58212)))
        {
            errorProvider.SetError(textMsh2, StringResolver.LookupString(58208));
            return;
        }

        var header = HL7Helper.CreateBatchHeader(null, textMsh2.Text, DateTime.Now, 1);
        var errors = header.Errors.Where(error => error.IsError).Select(error => error.Message).Stringify(StringResolver.LookupString(34444));
        errorProvider.SetError(textMsh2, errors);
        hl7BatchSettings.BhsTemplate = textMsh2.Text;
        RefreshPreview();
    }

    private void RefreshPreview()
    {
        BuildBatchModel();
        var sb = new System.Text.StringBuilder(1000);
        // Trailing carriage returns are trimmed and the remaining segment separators become
        // platform newlines, so the read-only preview shows one segment per line.
        sb.AppendLine(result.Hl7Message.ToString().TrimEnd('\r').Replace("\r", Environment.NewLine));
        sb.AppendLine(StringResolver.LookupString(447));
        sb.AppendLine(StringResolver.LookupString(447));
        sb.AppendLine(string.Format(StringResolver.LookupString(390), result.EndOffset));
        if (result.FileHeader != null)
        {
            sb.AppendLine(string.Format(StringResolver.LookupString(396), result.EndOffset));
        }

        previewRichTextBox.Text = sb.ToString();
        // A null message clears the mark, so the error disappears as soon as the range becomes
        // valid.
        errorProvider.SetError(numNumMsg, numFirstMsg.Value > numNumMsg.Value ? StringResolver.LookupString(402) : null);
        // An empty processing id is accepted; any other length must be exactly 3 characters.
        errorProvider.SetError(textProcessingId, textProcessingId.Text.Length > 0 && textProcessingId.Text.Length != 3 ? StringResolver.LookupString(327) : null);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // Settings are handled before the range check, so an invalid range can still store the
        // settings but leaves the window open.
        var save = AppHost.Settings.Get<HL7BatchSettings>(SettingsRegistry.HL7Batch, hl7BatchSettings);
        if (save)
        {
            AppHost.Settings.Set(SettingsRegistry.HL7Batch, hl7BatchSettings, false);
        }

        if (numFirstMsg.Value > numNumMsg.Value) return;
        IsLoaded = false;
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        IsLoaded = true;
        Close();
    }

    private void HandleMsh(object sender, Hl7SyntaxEditor.DescriptionRequestEventArgs e)
    {
        var input = e.String;
        // The documentation provider is obtained from the document's current content on each
        // request.
        IDocumentationProvider dp = HL7DocumentationProviderFactory.DocumentProvider(doc.Content);
        var path = e.Path;
        string value;
        if (path.Field == 0)
        {
            dp.TryDescribeValue(e.Path, input, out value);
            e.Description = value ?? "";
        }

        var sb = new StringBuilder();
        // The final description combines the path string and path description, then the value
        // lengths, and finally the decoded value when the input is non-empty and the provider
        // recognizes it; an empty decoding falls back to a resource string.
        sb.AppendFormat(StringResolver.LookupString(42583), dp.GetPathString(e.Path, false, false), dp.GetPathDescription(e.Path));
        var length = e.Value.Length;
        sb.AppendFormat(StringResolver.LookupString(58236), e.ValueLength, length);
        var described = dp.TryDescribeValue(e.Path, input, out value);

        if (!string.IsNullOrEmpty(input) && described)
        {
            sb.AppendFormat(StringResolver.LookupString(58177), input, string.IsNullOrEmpty(value) ? StringResolver.LookupString(32885) : value);
        }

        e.Description = sb.ToString();
    }

    private void chkIncludeMsh1_CheckStateChanged(object sender, EventArgs e)
    {
        RefreshPreview();
    }

    private void textProcessingId_TextChanged(object sender, EventArgs e)
    {
        RefreshPreview();
    }

    /// <summary>
    /// Disposes designer-owned components such as the error provider and tooltip before base
    /// cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a 13-column, 9-row table layout; the editors and preview span 9 columns, and the
    /// range, processing id and buttons share row 7.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        Document document1 = new Document();
        ScrollBarStateRenderer renderer1 = new ScrollBarStateRenderer();
        Document document2 = new Document();
        ScrollBarStateRenderer renderer2 = new ScrollBarStateRenderer();
        tableLayoutPanel = new TableLayoutPanel();
        lblMsh1 = new Label();
        lblMsh2 = new Label();
        chkIncludeMsh1 = new CheckBox();
        btnOK = new Button();
        btnCancel = new Button();
        lblPreview = new Label();
        lblTo = new Label();
        textMsh1 = new Hl7SyntaxEditor();
        textMsh2 = new Hl7SyntaxEditor();
        lblMessages = new Label();
        previewRichTextBox = new RichTextBox();
        textProcessingId = new TextBox();
        lblProcessingId = new Label();
        numFirstMsg = new NumericUpDown();
        numNumMsg = new NumericUpDown();
        errorProvider = new ErrorProvider(components);
        toolTip = new ToolTip(components);
        lblProcessingIdNote = new Label();
        tableLayoutPanel.SuspendLayout();
        ((ISupportInitialize)numFirstMsg).BeginInit();
        ((ISupportInitialize)numNumMsg).BeginInit();
        ((ISupportInitialize)errorProvider).BeginInit();
        SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        tableLayoutPanel.AutoSize = true;
        tableLayoutPanel.ColumnCount = 13;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33444f));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33444f));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 9f));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33111f));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 14f));
        tableLayoutPanel.Controls.Add(lblMsh1, 1, 2);
        tableLayoutPanel.Controls.Add(lblMsh2, 1, 3);
        tableLayoutPanel.Controls.Add(chkIncludeMsh1, 11, 2);
        tableLayoutPanel.Controls.Add(btnOK, 10, 7);
        tableLayoutPanel.Controls.Add(btnCancel, 11, 7);
        tableLayoutPanel.Controls.Add(lblPreview, 1, 5);
        tableLayoutPanel.Controls.Add(lblTo, 4, 7);
        tableLayoutPanel.Controls.Add(textMsh1, 2, 2);
        tableLayoutPanel.Controls.Add(textMsh2, 2, 3);
        tableLayoutPanel.Controls.Add(lblMessages, 2, 7);
        tableLayoutPanel.Controls.Add(previewRichTextBox, 2, 5);
        tableLayoutPanel.Controls.Add(textProcessingId, 8, 7);
        tableLayoutPanel.Controls.Add(lblProcessingId, 7, 7);
        tableLayoutPanel.Controls.Add(numFirstMsg, 3, 7);
        tableLayoutPanel.Controls.Add(numNumMsg, 5, 7);
        tableLayoutPanel.Controls.Add(lblProcessingIdNote, 9, 7);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.Location = new Point(0, 0);
        tableLayoutPanel.Margin = new Padding(6);
        tableLayoutPanel.Name = StringResolver.LookupString(43396);
        tableLayoutPanel.RowCount = 9;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
        tableLayoutPanel.Size = new Size(839, 221);
        tableLayoutPanel.TabIndex = 0;
        // 
        // lblMsh1
        // 
        lblMsh1.Anchor = AnchorStyles.Left;
        lblMsh1.AutoSize = true;
        lblMsh1.Location = new Point(22, 20);
        lblMsh1.Margin = new Padding(12, 0, 6, 0);
        lblMsh1.Name = StringResolver.LookupString(33145);
        lblMsh1.Size = new Size(28, 13);
        lblMsh1.TabIndex = 0;
        lblMsh1.Text = StringResolver.LookupString(58366);
        // 
        // lblMsh2
        // 
        lblMsh2.Anchor = AnchorStyles.Left;
        lblMsh2.AutoSize = true;
        lblMsh2.Location = new Point(22, 54);
        lblMsh2.Margin = new Padding(12, 0, 6, 0);
        lblMsh2.Name = StringResolver.LookupString(33036);
        lblMsh2.Size = new Size(29, 13);
        lblMsh2.TabIndex = 1;
        lblMsh2.Text = StringResolver.LookupString(58212);
        // 
        // chkIncludeMsh1
        // 
        chkIncludeMsh1.Anchor = AnchorStyles.Left;
        chkIncludeMsh1.AutoSize = true;
        chkIncludeMsh1.Location = new Point(757, 18);
        chkIncludeMsh1.Margin = new Padding(20, 6, 6, 6);
        chkIncludeMsh1.Name = StringResolver.LookupString(291);
        chkIncludeMsh1.Size = new Size(61, 17);
        chkIncludeMsh1.TabIndex = 4;
        chkIncludeMsh1.Text = StringResolver.LookupString(309);
        chkIncludeMsh1.UseVisualStyleBackColor = true;
        // 
        // btnOK
        // 
        btnOK.Anchor = AnchorStyles.Left;
        btnOK.Location = new Point(656, 180);
        btnOK.Margin = new Padding(6);
        btnOK.Name = StringResolver.LookupString(42712);
        btnOK.Size = new Size(75, 25);
        btnOK.TabIndex = 5;
        btnOK.Text = StringResolver.LookupString(44307);
        btnOK.UseVisualStyleBackColor = true;
        btnOK.Click += btnOK_Click;
        // 
        // btnCancel
        // 
        btnCancel.Anchor = AnchorStyles.Left;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(743, 180);
        btnCancel.Margin = new Padding(6);
        btnCancel.Name = StringResolver.LookupString(43826);
        btnCancel.Size = new Size(75, 25);
        btnCancel.TabIndex = 6;
        btnCancel.Text = StringResolver.LookupString(44235);
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += btnCancel_Click;
        // 
        // lblPreview
        // 
        lblPreview.AutoSize = true;
        lblPreview.Location = new Point(16, 98);
        lblPreview.Margin = new Padding(6, 10, 6, 0);
        lblPreview.Name = StringResolver.LookupString(40489);
        lblPreview.Size = new Size(39, 13);
        lblPreview.TabIndex = 22;
        lblPreview.Text = StringResolver.LookupString(317);
        // 
        // lblTo
        // 
        lblTo.Anchor = AnchorStyles.Left;
        lblTo.AutoSize = true;
        lblTo.Location = new Point(265, 186);
        lblTo.Margin = new Padding(6, 0, 6, 0);
        lblTo.Name = StringResolver.LookupString(40568);
        lblTo.Size = new Size(16, 13);
        lblTo.TabIndex = 10;
        lblTo.Text = StringResolver.LookupString(58471);
        // 
        // textMsh1
        // 
        textMsh1.AllowDrop = true;
        textMsh1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        textMsh1.AutoScroll = true;
        textMsh1.PartnerEditor = null;
        tableLayoutPanel.SetColumnSpan(textMsh1, 9);
        textMsh1.ContentDividersVisible = true;
        textMsh1.ShowDescriptions = false;
        document1.LexicalParsingEnabled = false;
        document1.Multiline = false;
        document1.SemanticParsingEnabled = false;
        document1.Text = StringResolver.LookupString(262);
        textMsh1.Document = document1;
        textMsh1.IndicatorMarginVisible = false;
        textMsh1.SingleLineMode = true;
        textMsh1.LineNumberMarginWidth = 22;
        textMsh1.Location = new Point(67, 16);
        textMsh1.Margin = new Padding(6);
        textMsh1.Name = StringResolver.LookupString(59022);
        renderer1.ScrollBarsEnabled = true;
        renderer1.LineModificationMarkingSavedColor = Color.Yellow;
        renderer1.ResetAllPropertiesOnSystemColorChange = false;
        textMsh1.Renderer = renderer1;
        textMsh1.ScrollBarType = (ActiproSoftware.SyntaxEditor.ScrollBarType)6;
        textMsh1.SelectionMarginWidth = 5;
        textMsh1.ShowSegmentMargin = false;
        textMsh1.AllowDragMessages = false;
        textMsh1.Size = new Size(664, 22);
        textMsh1.SplitType = SyntaxEditorSplitType.None;
        textMsh1.TabIndex = 2;
        textMsh1.WordWrapGlyphVisible = true;
        textMsh1.ShowToolTips = false;
        // 
        // textMsh2
        // 
        textMsh2.AllowDrop = true;
        textMsh2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        textMsh2.AutoScroll = true;
        textMsh2.PartnerEditor = null;
        tableLayoutPanel.SetColumnSpan(textMsh2, 9);
        textMsh2.ContentDividersVisible = true;
        textMsh2.ShowDescriptions = false;
        document2.LexicalParsingEnabled = false;
        document2.Multiline = false;
        document2.SemanticParsingEnabled = false;
        document2.Text = StringResolver.LookupString(713);
        textMsh2.Document = document2;
        textMsh2.IndicatorMarginVisible = false;
        textMsh2.SingleLineMode = true;
        textMsh2.LineNumberMarginWidth = 22;
        textMsh2.Location = new Point(67, 50);
        textMsh2.Margin = new Padding(6);
        textMsh2.Name = StringResolver.LookupString(58969);
        renderer2.ScrollBarsEnabled = true;
        renderer2.LineModificationMarkingSavedColor = Color.Yellow;
        renderer2.ResetAllPropertiesOnSystemColorChange = false;
        textMsh2.Renderer = renderer2;
        textMsh2.ScrollBarType = (ActiproSoftware.SyntaxEditor.ScrollBarType)6;
        textMsh2.SelectionMarginWidth = 5;
        textMsh2.ShowSegmentMargin = false;
        textMsh2.AllowDragMessages = false;
        textMsh2.Size = new Size(664, 22);
        textMsh2.SplitType = SyntaxEditorSplitType.None;
        textMsh2.TabIndex = 3;
        textMsh2.WordWrapGlyphVisible = true;
        textMsh2.ShowToolTips = false;
        // 
        // lblMessages
        // 
        lblMessages.Anchor = AnchorStyles.Left;
        lblMessages.AutoSize = true;
        lblMessages.Location = new Point(67, 186);
        lblMessages.Margin = new Padding(6, 0, 6, 0);
        lblMessages.Name = StringResolver.LookupString(40550);
        lblMessages.Size = new Size(85, 13);
        lblMessages.TabIndex = 20;
        lblMessages.Text = StringResolver.LookupString(668);
        // 
        // previewRichTextBox
        // 
        tableLayoutPanel.SetColumnSpan(previewRichTextBox, 9);
        previewRichTextBox.Dock = DockStyle.Fill;
        previewRichTextBox.Location = new Point(67, 94);
        previewRichTextBox.Margin = new Padding(6);
        previewRichTextBox.Name = StringResolver.LookupString(622);
        previewRichTextBox.ReadOnly = true;
        previewRichTextBox.Size = new Size(664, 74);
        previewRichTextBox.TabIndex = 35;
        previewRichTextBox.Text = "";
        previewRichTextBox.WordWrap = false;
        // 
        // textProcessingId
        // 
        textProcessingId.Anchor = AnchorStyles.Left;
        textProcessingId.Location = new Point(496, 183);
        textProcessingId.MinimumSize = new Size(50, 19);
        textProcessingId.Name = StringResolver.LookupString(625);
        textProcessingId.Size = new Size(50, 19);
        textProcessingId.TabIndex = 36;
        toolTip.SetToolTip(textProcessingId, StringResolver.LookupString(579));
        // 
        // lblProcessingId
        // 
        lblProcessingId.Anchor = AnchorStyles.Left;
        lblProcessingId.AutoSize = true;
        lblProcessingId.Location = new Point(400, 186);
        lblProcessingId.Name = StringResolver.LookupString(40543);
        lblProcessingId.Size = new Size(90, 13);
        lblProcessingId.TabIndex = 37;
        lblProcessingId.Text = StringResolver.LookupString(569);
        // 
        // numFirstMsg
        // 
        numFirstMsg.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        numFirstMsg.Location = new Point(164, 183);
        numFirstMsg.Margin = new Padding(6);
        numFirstMsg.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numFirstMsg.Name = StringResolver.LookupString(58547);
        numFirstMsg.Size = new Size(89, 19);
        numFirstMsg.TabIndex = 9;
        numFirstMsg.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // numNumMsg
        // 
        numNumMsg.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        numNumMsg.Location = new Point(293, 183);
        numNumMsg.Margin = new Padding(6);
        numNumMsg.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        numNumMsg.Name = StringResolver.LookupString(58468);
        numNumMsg.Size = new Size(89, 19);
        numNumMsg.TabIndex = 11;
        numNumMsg.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // errorProvider
        // 
        errorProvider.ContainerControl = this;
        // 
        // lblProcessingIdNote
        // 
        lblProcessingIdNote.Anchor = AnchorStyles.Left;
        lblProcessingIdNote.AutoSize = true;
        lblProcessingIdNote.Location = new Point(552, 186);
        lblProcessingIdNote.Name = StringResolver.LookupString(53740);
        lblProcessingIdNote.Size = new Size(52, 13);
        lblProcessingIdNote.TabIndex = 38;
        lblProcessingIdNote.Text = StringResolver.LookupString(535);
        // 
        // BatchSettingsForm
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoValidate = AutoValidate.EnablePreventFocusChange;
        CancelButton = btnCancel;
        CausesValidation = false;
        ClientSize = new Size(839, 221);
        Controls.Add(tableLayoutPanel);
        DockAreas = DockAreas.Float;
        Font = new Font(StringResolver.LookupString(44304), 7.875f, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        HideOnClose = false;
        IsLocked = true;
        Margin = new Padding(24, 23, 24, 23);
        MinimumSize = new Size(800, 240);
        Name = StringResolver.LookupString(542);
        ShowHint = DockState.Float;
        StartPosition = FormStartPosition.Manual;
        Text = StringResolver.LookupString(992);
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        ((ISupportInitialize)numFirstMsg).EndInit();
        ((ISupportInitialize)numNumMsg).EndInit();
        ((ISupportInitialize)errorProvider).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
