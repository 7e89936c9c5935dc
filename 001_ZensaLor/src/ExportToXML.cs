/*
 * A dialog for exporting HL7 messages to XML: the user picks a converter, a range of messages and
 * an output target, and can preview the converted XML of the presenter's cached message.
 * SetMessages binds an ActiveContext and sizes the range spinners; the preview, range and OK
 * handlers all read that context. OnLoad builds the converter list once and binds it to the combo
 * box. OK turns the radio choices into a 1-based message range and runs a ConversionTask through
 * the workspace commands. DialogManager wraps the dialog and serves as its configurable Host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Xml;
using ZensaLor.Core.Interface;
using ZensaLor.Profile;
using ZensaLor.Views.OpenFolder;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class ConversionDialog : DockableView
{
    private readonly DialogManager manager;
    /// <summary>
    /// Filled only on the first load and then bound as the combo's data source, so the order added
    /// is the order shown.
    /// </summary>
    private readonly List<IHL7ToXmlConverter> converterList = new List<IHL7ToXmlConverter>();
    private ActiveContext currentMessage;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Button btnCancel;
    private Button btnOk;
    private TableLayoutPanel tableLayoutPanel2;
    private ComboBox lstConverter;
    private Label label1;
    private Label label2;
    private TableLayoutPanel tableLayoutPanel3;
    private RadioButton radCurSingle;
    private RadioButton radCurSelRange;
    private Label label4;
    private TableLayoutPanel tableLayoutPanel4;
    private RadioButton radOutput;
    private RadioButton radFile;
    private Label label5;
    private TextBox txtFilePath;
    private Button btnBrowse;
    private NumericUpDown nudMessageTo;
    private NumericUpDown nudMessageFrom;
    private SyntaxEditor txtXmlPreview;
    private CheckBox chkOptions1;
    private Label label3;
    private RadioButton radAllMessages;

    public ConversionDialog(AppContext context) : base(context, (DockPanel)null)
    {
        manager = new DialogManager(this);
        InitializeComponent();

        btnBrowse.Click += btnBrowse_Click;

        XmlSyntaxLanguage xmlLang = new XmlSyntaxLanguage();
        xmlLang.AutomaticOutliningBehavior = AutomaticOutliningBehavior.PostSemanticParse;
        xmlLang.ElementAutoCompleteEnabled = true;
        txtXmlPreview.Document.Language = xmlLang;
        txtXmlPreview.DefaultContextMenuEnabled = true;
        txtXmlPreview.Document.LexicalParsingEnabled = true;
        txtXmlPreview.Document.SemanticParsingEnabled = true;
        txtXmlPreview.LineNumberMarginVisible = true;
        txtXmlPreview.Document.Outlining.Mode = OutliningMode.Automatic;
        txtXmlPreview.RefreshOutlining();

        // Starts as Cancel, so closing the window any way other than OK reports a cancel.
        DialogResult = DialogResult.Cancel;
    }

    public override ConfigurableBase Host => manager;

    public void SetMessages(ActiveContext messages)
    {
        ActiveContext previous = currentMessage;
        currentMessage = messages;
        int i = currentMessage.HL7_Messages.Count;
        // Bounds and values are reset only for a new context or a changed message count, so a
        // range the user set survives re-showing the same messages.
        if (messages != previous || nudMessageTo.Maximum != i)
        {
            // With 5 messages both spinners span 1..5 and show From 1, To 5. With none both span
            // 0..0, so a maximum of 0 stays within range.
            nudMessageTo.Minimum = nudMessageFrom.Minimum = i > 0 ? 1 : 0;
            nudMessageFrom.Maximum = nudMessageTo.Maximum = i;
            nudMessageFrom.Value = nudMessageFrom.Minimum;
            nudMessageTo.Value = i;
        }

        // The message count may have changed, so the spinners' enabled state is re-evaluated.
        RadCurSelRange_CheckedChanged();

        RefreshPreview();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // HideOnClose keeps this form alive between showings, so the guard stops the converters
        // being added again on each load.
        if (converterList.Count == 0)
        {
            foreach (string standard in ProfileFactory.HL7Stardards)
                converterList.Add(new HL7ToXmlProfileConverter(standard));

            converterList.Add(new HL7ToMirthXmlConverter());
            converterList.Add(new HL7ToSimplifiedXmlConverter());

            // Runs before the data source is set, so it only sets the preview's visibility. The
            // preview itself comes from SelectedIndexChanged when the binding selects a converter.
            chkOptions1_CheckedChanged(this, EventArgs.Empty);
            lstConverter.DataSource = converterList;
        }

        if (string.IsNullOrWhiteSpace(txtFilePath.Text))
            txtFilePath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        using (FolderBrowserDialog dlg =
            new FolderBrowserDialog
            {
                RootFolder = Environment.SpecialFolder.Desktop,
                ShowNewFolderButton = false,
                Description = @"Please select a destination path for the exported files."
            })
        {
            // Preselects the current path only if it names a folder that exists.
            if (Directory.Exists(txtFilePath.Text)) dlg.SelectedPath = txtFilePath.Text;
            if (FolderBrowserLauncher.ShowFolderBrowser(dlg, this) == DialogResult.OK)
            {
                txtFilePath.Text = dlg.SelectedPath;
            }
        }
    }

    private void RefreshPreview()
    {
        if (!chkOptions1.Checked)
            return;

        IHL7ToXmlConverter currentConverter;
        if ((currentConverter = (IHL7ToXmlConverter) lstConverter.SelectedItem) == null)
            return;

        // Only the presenter's cached message is previewed, whatever range is chosen.
        MessageCollectionPresenter presenter = (MessageCollectionPresenter) currentMessage.Host;
        MemoryStream ms = new MemoryStream();
        XmlTextWriter tw = new XmlTextWriter(ms, Encoding.Unicode);
        tw.Formatting = Formatting.Indented;
        XmlDocument xmldoc = currentConverter.Convert(presenter.CachedMessage.HL7Message, true);
        xmldoc.WriteContentTo(tw);
        tw.Flush();
        ms.Flush();
        // The writer leaves the stream at its end, so it is rewound for the reader to see the
        // whole document.
        ms.Position = 0;
        StreamReader sr = new StreamReader(ms);
        txtXmlPreview.Document.Text = sr.ReadToEnd();
    }

    private void radCurSingle_CheckedChanged(object sender, EventArgs e)
    {
        RadCurSelRange_CheckedChanged();
    }

    private void radAllMessages_CheckedChanged(object sender, EventArgs e)
    {
        RadCurSelRange_CheckedChanged();
    }

    private void RadCurSelRange_CheckedChanged()
    {
        // Range spinners are usable only when there is more than one message and the From/To
        // option is chosen.
        nudMessageTo.Enabled = nudMessageFrom.Enabled = currentMessage.HL7_Messages.Count > 1 && radCurSelRange.Checked;
    }

    private void nudMessageFrom_ValueChanged(object sender, EventArgs e)
    {
        // Keeps From <= To: raising From to 7 while To is 4 sets To to 7. To's handler then sees
        // no violation, so the two handlers do not loop.
        if (nudMessageFrom.Value > nudMessageTo.Value)
            nudMessageTo.Value = nudMessageFrom.Value;
    }

    private void nudMessageTo_ValueChanged(object sender, EventArgs e)
    {
        if (nudMessageTo.Value < nudMessageFrom.Value)
            nudMessageFrom.Value = nudMessageTo.Value;
    }

    private void chkOptions1_CheckedChanged(object sender, EventArgs e)
    {
        // tableLayoutPanel2 defines seven row styles, so this early return does not occur with the
        // designer layout.
        RowStyle lastRow = tableLayoutPanel2.RowStyles.Cast<RowStyle>().LastOrDefault();
        if (lastRow == null)
            return;
        txtXmlPreview.Visible = chkOptions1.Checked;
        if (chkOptions1.Checked)
            RefreshPreview();
    }

    private void lstConverter_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshPreview();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
        // With no messages, OK does nothing and the dialog stays open.
        if (currentMessage.HL7_Messages.Count == 0)
            return;

        int rangeStart, rangeEnd;
        if (radAllMessages.Checked)
        {
            // All messages uses the spinners' bounds, 1 to the message count.
            rangeStart = (int)nudMessageFrom.Minimum;
            rangeEnd = (int)nudMessageTo.Maximum;
        }
        else if (radCurSingle.Checked)
        {
            // CurrentMessageIndex is 0-based while ranges are 1-based, so index 2 exports 3..3.
            rangeStart = rangeEnd = currentMessage.CurrentMessageIndex + 1;
        }
        else
        {
            rangeStart = (int)nudMessageFrom.Value;
            rangeEnd = (int)nudMessageTo.Value;
        }

        ConversionTask task = new ConversionTask(Workspace, (IHL7ToXmlConverter) lstConverter.SelectedItem,
            currentMessage, txtFilePath.Text, rangeStart, rangeEnd, radFile.Checked);
        Workspace.Commands.Execute(task);

        DialogResult = DialogResult.OK;

        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region InitializeComponent()

    /// <summary>
    /// Designer layout. chkOptions1 starts checked but hidden, so the preview is shown and the user
    /// cannot turn it off.
    /// </summary>
    private void InitializeComponent()
    {
        Document document = new Document();
        tableLayoutPanel1 = new TableLayoutPanel();
        btnCancel = new Button();
        btnOk = new Button();
        label5 = new Label();
        tableLayoutPanel2 = new TableLayoutPanel();
        label1 = new Label();
        lstConverter = new ComboBox();
        label2 = new Label();
        label3 = new Label();
        tableLayoutPanel3 = new TableLayoutPanel();
        radAllMessages = new RadioButton();
        radCurSingle = new RadioButton();
        nudMessageFrom = new NumericUpDown();
        nudMessageTo = new NumericUpDown();
        radCurSelRange = new RadioButton();
        tableLayoutPanel4 = new TableLayoutPanel();
        radOutput = new RadioButton();
        radFile = new RadioButton();
        label4 = new Label();
        txtFilePath = new TextBox();
        btnBrowse = new Button();
        chkOptions1 = new CheckBox();
        txtXmlPreview = new SyntaxEditor();
        tableLayoutPanel1.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tableLayoutPanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) nudMessageFrom).BeginInit();
        ((System.ComponentModel.ISupportInitialize) nudMessageTo).BeginInit();
        tableLayoutPanel4.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 5;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(btnCancel, 4, 0);
        tableLayoutPanel1.Controls.Add(btnOk, 3, 0);
        tableLayoutPanel1.Dock = DockStyle.Bottom;
        tableLayoutPanel1.Location = new Point(0, 537);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 1;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Size = new Size(1351, 54);
        tableLayoutPanel1.TabIndex = 1;
        // 
        // btnCancel
        // 
        btnCancel.AutoSize = true;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Dock = DockStyle.Fill;
        btnCancel.Location = new Point(1258, 3);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(90, 48);
        btnCancel.TabIndex = 5;
        btnCancel.Text = "Cancel";
        btnCancel.UseVisualStyleBackColor = true;
        btnCancel.Click += btnCancel_Click;
        // 
        // btnOk
        // 
        btnOk.AutoSize = true;
        btnOk.Dock = DockStyle.Fill;
        btnOk.Location = new Point(1167, 3);
        btnOk.Name = "btnOk";
        btnOk.Size = new Size(85, 48);
        btnOk.TabIndex = 4;
        btnOk.Text = "OK";
        btnOk.UseVisualStyleBackColor = true;
        btnOk.Click += btnOk_Click;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new Point(13, 511);
        label5.Name = "label5";
        label5.Size = new Size(181, 26);
        label5.TabIndex = 6;
        label5.Text = "Output Document";
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.ColumnCount = 5;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
        tableLayoutPanel2.Controls.Add(label1, 1, 3);
        tableLayoutPanel2.Controls.Add(lstConverter, 2, 1);
        tableLayoutPanel2.Controls.Add(label5, 1, 6);
        tableLayoutPanel2.Controls.Add(label2, 1, 1);
        tableLayoutPanel2.Controls.Add(label3, 1, 2);
        tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 2, 2);
        tableLayoutPanel2.Controls.Add(tableLayoutPanel4, 2, 3);
        tableLayoutPanel2.Controls.Add(label4, 1, 4);
        tableLayoutPanel2.Controls.Add(txtFilePath, 2, 4);
        tableLayoutPanel2.Controls.Add(btnBrowse, 4, 4);
        tableLayoutPanel2.Controls.Add(chkOptions1, 3, 1);
        tableLayoutPanel2.Controls.Add(txtXmlPreview, 1, 5);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(0, 0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 7;
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.Size = new Size(1351, 537);
        tableLayoutPanel2.TabIndex = 2;
        // 
        // label1
        // 
        label1.Anchor = AnchorStyles.Left;
        label1.AutoSize = true;
        label1.Location = new Point(13, 112);
        label1.Name = "label1";
        label1.Size = new Size(220, 26);
        label1.TabIndex = 6;
        label1.Text = "Range of Messages";
        // 
        // lstConverter
        // 
        lstConverter.Anchor = AnchorStyles.None;
        lstConverter.DropDownStyle = ComboBoxStyle.DropDownList;
        lstConverter.FormattingEnabled = true;
        lstConverter.Location = new Point(239, 23);
        lstConverter.Name = "lstConverter";
        lstConverter.Size = new Size(152, 34);
        lstConverter.TabIndex = 0;
        lstConverter.SelectedIndexChanged += lstConverter_SelectedIndexChanged;
        // 
        // label2
        // 
        label2.Anchor = AnchorStyles.Left;
        label2.AutoSize = true;
        label2.Location = new Point(13, 27);
        label2.Name = "label2";
        label2.Size = new Size(86, 26);
        label2.TabIndex = 1;
        label2.Text = "Style/Type";
        // 
        // label3
        // 
        label3.Anchor = AnchorStyles.Left;
        label3.AutoSize = true;
        label3.Location = new Point(13, 69);
        label3.Name = "label3";
        label3.Size = new Size(170, 26);
        label3.TabIndex = 2;
        label3.Text = "Message Options";
        // 
        // tableLayoutPanel3
        // 
        tableLayoutPanel3.AutoSize = true;
        tableLayoutPanel3.ColumnCount = 5;
        tableLayoutPanel2.SetColumnSpan(tableLayoutPanel3, 3);
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel3.Controls.Add(radAllMessages, 0, 0);
        tableLayoutPanel3.Controls.Add(radCurSingle, 0, 0);
        tableLayoutPanel3.Controls.Add(nudMessageFrom, 3, 0);
        tableLayoutPanel3.Controls.Add(nudMessageTo, 3, 0);
        tableLayoutPanel3.Controls.Add(radCurSelRange, 2, 0);
        tableLayoutPanel3.Dock = DockStyle.Fill;
        tableLayoutPanel3.Location = new Point(239, 63);
        tableLayoutPanel3.Name = "tableLayoutPanel3";
        tableLayoutPanel3.RowCount = 1;
        tableLayoutPanel3.RowStyles.Add(new RowStyle());
        tableLayoutPanel3.Size = new Size(1109, 38);
        tableLayoutPanel3.TabIndex = 5;
        // 
        // radAllMessages
        // 
        radAllMessages.AutoSize = true;
        radAllMessages.Location = new Point(218, 3);
        radAllMessages.Name = "radAllMessages";
        radAllMessages.Padding = new Padding(5, 0, 0, 0);
        radAllMessages.Size = new Size(73, 30);
        radAllMessages.TabIndex = 7;
        radAllMessages.Text = "All Messages";
        radAllMessages.UseVisualStyleBackColor = true;
        radAllMessages.CheckedChanged += radAllMessages_CheckedChanged;
        // 
        // radCurSingle
        // 
        radCurSingle.AutoSize = true;
        radCurSingle.Checked = true;
        radCurSingle.Location = new Point(3, 3);
        radCurSingle.Name = "radCurSingle";
        radCurSingle.Size = new Size(209, 30);
        radCurSingle.TabIndex = 3;
        radCurSingle.TabStop = true;
        radCurSingle.Text = "Selected Message Only";
        radCurSingle.UseVisualStyleBackColor = true;
        radCurSingle.CheckedChanged += radCurSingle_CheckedChanged;
        // 
        // nudMessageFrom
        // 
        nudMessageFrom.AutoSize = false; // Mono sizes an auto-sized NumericUpDown to no height
        nudMessageFrom.Location = new Point(420, 3);
        nudMessageFrom.Maximum = new decimal(new int[] {100000, 0, 0, 0});
        nudMessageFrom.Minimum = new decimal(new int[] {1, 0, 0, 0});
        nudMessageFrom.MinimumSize = new Size(100, 0);
        nudMessageFrom.Name = "nudMessageFrom";
        nudMessageFrom.Size = new Size(116, 32);
        nudMessageFrom.TabIndex = 5;
        nudMessageFrom.Value = new decimal(new int[] {1, 0, 0, 0});
        nudMessageFrom.ValueChanged += nudMessageFrom_ValueChanged;
        // 
        // nudMessageTo
        // 
        nudMessageTo.AutoSize = false;
        nudMessageTo.Location = new Point(542, 3);
        nudMessageTo.Maximum = new decimal(new int[] {100000, 0, 0, 0});
        nudMessageTo.Minimum = new decimal(new int[] {1, 0, 0, 0});
        nudMessageTo.MinimumSize = new Size(100, 0);
        nudMessageTo.Name = "nudMessageTo";
        nudMessageTo.Size = new Size(116, 32);
        nudMessageTo.TabIndex = 6;
        nudMessageTo.Value = new decimal(new int[] {1, 0, 0, 0});
        nudMessageTo.ValueChanged += nudMessageTo_ValueChanged;
        // 
        // radCurSelRange
        // 
        radCurSelRange.AutoSize = true;
        radCurSelRange.Location = new Point(297, 3);
        radCurSelRange.Name = "radCurSelRange";
        radCurSelRange.Padding = new Padding(5, 0, 5, 0);
        radCurSelRange.Size = new Size(117, 30);
        radCurSelRange.TabIndex = 4;
        radCurSelRange.Text = "From:";
        radCurSelRange.UseVisualStyleBackColor = true;
        // 
        // tableLayoutPanel4
        // 
        tableLayoutPanel4.AutoSize = true;
        tableLayoutPanel4.ColumnCount = 2;
        tableLayoutPanel2.SetColumnSpan(tableLayoutPanel4, 3);
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel4.Controls.Add(radOutput, 0, 0);
        tableLayoutPanel4.Controls.Add(radFile, 1, 0);
        tableLayoutPanel4.Dock = DockStyle.Fill;
        tableLayoutPanel4.Location = new Point(239, 107);
        tableLayoutPanel4.Name = "tableLayoutPanel4";
        tableLayoutPanel4.RowCount = 1;
        tableLayoutPanel4.RowStyles.Add(new RowStyle());
        tableLayoutPanel4.Size = new Size(1109, 36);
        tableLayoutPanel4.TabIndex = 9;
        // 
        // radOutput
        // 
        radOutput.AutoSize = true;
        radOutput.Checked = true;
        radOutput.Location = new Point(3, 3);
        radOutput.Name = "radOutput";
        radOutput.Size = new Size(123, 30);
        radOutput.TabIndex = 7;
        radOutput.TabStop = true;
        radOutput.Text = "View Output";
        radOutput.UseVisualStyleBackColor = true;
        // 
        // radFile
        // 
        radFile.AutoSize = true;
        radFile.Location = new Point(132, 3);
        radFile.Name = "radFile";
        radFile.Size = new Size(190, 30);
        radFile.TabIndex = 8;
        radFile.Text = "Export to File(s)";
        radFile.UseVisualStyleBackColor = true;
        // 
        // label4
        // 
        label4.Anchor = AnchorStyles.Left;
        label4.AutoSize = true;
        label4.Location = new Point(13, 154);
        label4.Name = "label4";
        label4.Size = new Size(99, 26);
        label4.TabIndex = 10;
        label4.Text = "Output To";
        // 
        // txtFilePath
        // 
        tableLayoutPanel2.SetColumnSpan(txtFilePath, 2);
        txtFilePath.Dock = DockStyle.Fill;
        txtFilePath.Location = new Point(239, 149);
        txtFilePath.Name = "txtFilePath";
        txtFilePath.Size = new Size(790, 32);
        txtFilePath.TabIndex = 11;
        // 
        // btnBrowse
        // 
        btnBrowse.Anchor = AnchorStyles.Left;
        btnBrowse.FlatStyle = FlatStyle.System;
        btnBrowse.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        btnBrowse.Location = new Point(1034, 148);
        btnBrowse.Margin = new Padding(2);
        btnBrowse.Name = "btnBrowse";
        btnBrowse.Size = new Size(55, 38);
        btnBrowse.TabIndex = 12;
        btnBrowse.Text = "...";
        btnBrowse.TextAlign = ContentAlignment.TopCenter;
        btnBrowse.UseVisualStyleBackColor = true;
        // 
        // chkOptions1
        // 
        chkOptions1.Anchor = AnchorStyles.Left;
        chkOptions1.AutoSize = true;
        chkOptions1.Checked = true;
        chkOptions1.CheckState = CheckState.Checked;
        chkOptions1.Location = new Point(397, 25);
        chkOptions1.Name = "chkOptions1";
        chkOptions1.Size = new Size(183, 30);
        chkOptions1.TabIndex = 13;
        chkOptions1.Text = "Show XML Preview";
        chkOptions1.UseVisualStyleBackColor = true;
        chkOptions1.Visible = false;
        chkOptions1.CheckedChanged += chkOptions1_CheckedChanged;
        // 
        // txtXmlPreview
        // 
        tableLayoutPanel2.SetColumnSpan(txtXmlPreview, 4);
        txtXmlPreview.Dock = DockStyle.Fill;
        txtXmlPreview.Document = document;
        txtXmlPreview.Location = new Point(13, 191);
        txtXmlPreview.Name = "txtXmlPreview";
        txtXmlPreview.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.None;
        txtXmlPreview.Size = new Size(1335, 317);
        txtXmlPreview.TabIndex = 14;
        // 
        // ConversionDialog
        // 
        AutoScaleDimensions = new SizeF(13F, 26F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        CancelButton = btnCancel;
        ClientSize = new Size(1351, 591);
        Controls.Add(tableLayoutPanel2);
        Controls.Add(tableLayoutPanel1);
        DockAreas = DockAreas.Float;
        Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        HideOnClose = true;
        IsLocked = true;
        MinimumSize = new Size(652, 370);
        Name = "ExportToXML";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Export to XML";
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        tableLayoutPanel3.ResumeLayout(false);
        tableLayoutPanel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) nudMessageFrom).EndInit();
        ((System.ComponentModel.ISupportInitialize) nudMessageTo).EndInit();
        tableLayoutPanel4.ResumeLayout(false);
        tableLayoutPanel4.PerformLayout();
        ResumeLayout(false);
    }

    #endregion
}

/// <summary>
/// Host object for ConversionDialog, built in its constructor and returned by its Host property.
/// </summary>
internal sealed class DialogManager : ConfigurableBase
{
    private readonly ConversionDialog dialog;

    public DialogManager(ConversionDialog dialog) : base(dialog)
    {
        this.dialog = dialog;
    }
}
