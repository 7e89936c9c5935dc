/*
 * A WinForms user control for choosing a message framing and its encoding. It lists the common
 * framings sorted by name and shows the chosen one's start and end bytes as hex text along with
 * its encoding. BuildFraming then builds a new MessageFraming from whatever the text boxes and
 * encoding picker hold, so any edits made after picking an item are kept.
 */
using System;
using System.Windows.Forms;

using System.Linq;
using ZensaLor.Core;

/// <summary>
/// Control for picking a <see cref="MessageFraming"/> and its encoding.
/// </summary>
internal sealed class FramingSettings : UserControl
{
    private System.ComponentModel.IContainer components;
    private ComboBox protocolSelector;
    private Label protocolLabel;
    private EncodingPicker encodingSelector;
    private Label encodingLabel;
    private Label endFrameLabel;
    private Label startFrameLabel;
    private TextBox endFrameBytesTextBox;
    private TextBox startFrameBytesTextBox;
    private TableLayoutPanel layoutPanel;

    public FramingSettings()
    {
        InitializeComponent();

        // ToList gives the combo box a fixed snapshot of the sorted framings.
        protocolSelector.DataSource = MessageFraming.CommonFramings.OrderBy(x => x.Name).ToList();
        protocolSelector.DisplayMember = StringResolver.LookupString(33864);
        // The initial item is set before the handler is attached, so the handler does not fire
        // here; ShowFraming is called directly instead.
        protocolSelector.SelectedItem = MessageFraming.StrictHL7Standard;
        protocolSelector.SelectedValueChanged += protocolSelector_SelectedValueChanged;
        ShowFraming(MessageFraming.StrictHL7Standard);
    }

    /// <summary>
    /// Gets <see cref="MessageFraming"/> selected by user.
    /// </summary>
    public MessageFraming BuildFraming()
    {
        var encoding = encodingSelector.GetEncodingInfo();
        // The frame bytes are parsed from the hex text boxes rather than taken from the selected
        // item, so the user's hand edits win.
        return new MessageFraming(encoding.GetEncoding(), HexString.DecodeToArray(startFrameBytesTextBox.Text), null, HexString.DecodeToArray(endFrameBytesTextBox.Text));
    }

    private void protocolSelector_SelectedValueChanged(object sender, EventArgs e)
    {
        // If SelectedItem is not a MessageFraming, this yields null, and ShowFraming then leaves
        // the fields unchanged.
        var framing = protocolSelector.SelectedItem as MessageFraming;
        ShowFraming(framing);
    }

    /// <summary>
    /// Updates UI to reflect given <see cref="MessageFraming"/>.
    /// </summary>
    public void ShowFraming(MessageFraming framing)
    {
        if (framing != null)
        {
            startFrameBytesTextBox.Text = HexString.ToDisplayString(framing.StartFrameBytes);
            endFrameBytesTextBox.Text = HexString.ToDisplayString(framing.EndFrameBytes);
            encodingSelector.SetEncodingInfo(framing.Encoding);
        }
    }

    /// <summary>
    /// Updates UI to reflect given <see cref="System.Text.Encoding"/>.
    /// </summary>
    public void SetEncoding(System.Text.Encoding encoding)
    {
        encodingSelector.SetEncodingInfo(encoding);
    }

    public bool FramingEnabled
    {
        // The getter reports only the selector's state. The setter leaves the encoding picker
        // enabled either way.
        get { return protocolSelector.Enabled; }
        set {
            protocolSelector.Enabled = value;
            startFrameBytesTextBox.Enabled = value;
            endFrameBytesTextBox.Enabled = value;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a five-column, three-row table: selector in row 0, start and end bytes in row 1 with
    /// a 20-pixel gap column between them, and encoding in row 2.
    /// </summary>
    private void InitializeComponent()
    {
        protocolSelector = new ComboBox();
        protocolLabel = new Label();
        encodingLabel = new Label();
        endFrameLabel = new Label();
        startFrameLabel = new Label();
        endFrameBytesTextBox = new TextBox();
        startFrameBytesTextBox = new TextBox();
        encodingSelector = new EncodingPicker();
        layoutPanel = new TableLayoutPanel();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // protocolSelector
        // 
        layoutPanel.SetColumnSpan(protocolSelector, 4);
        protocolSelector.Dock = DockStyle.Fill;
        protocolSelector.FormattingEnabled = true;
        protocolSelector.Location = new System.Drawing.Point(70, 3);
        protocolSelector.Name = StringResolver.LookupString(80265);
        protocolSelector.Size = new System.Drawing.Size(287, 21);
        protocolSelector.TabIndex = 4;
        // 
        // protocolLabel
        // 
        protocolLabel.AutoSize = true;
        protocolLabel.Dock = DockStyle.Fill;
        protocolLabel.Location = new System.Drawing.Point(3, 0);
        protocolLabel.Name = StringResolver.LookupString(40543);
        protocolLabel.Size = new System.Drawing.Size(61, 27);
        protocolLabel.TabIndex = 6;
        protocolLabel.Text = StringResolver.LookupString(80231);
        protocolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // encodingLabel
        // 
        encodingLabel.AutoSize = true;
        encodingLabel.Dock = DockStyle.Top;
        encodingLabel.Location = new System.Drawing.Point(3, 56);
        encodingLabel.Margin = new Padding(3, 6, 3, 0);
        encodingLabel.Name = StringResolver.LookupString(40550);
        encodingLabel.Size = new System.Drawing.Size(61, 13);
        encodingLabel.TabIndex = 4;
        encodingLabel.Text = StringResolver.LookupString(1976);
        encodingLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // endFrameLabel
        // 
        endFrameLabel.AutoSize = true;
        endFrameLabel.Dock = DockStyle.Fill;
        endFrameLabel.Location = new System.Drawing.Point(194, 27);
        endFrameLabel.Name = StringResolver.LookupString(33036);
        endFrameLabel.Size = new System.Drawing.Size(58, 23);
        endFrameLabel.TabIndex = 3;
        endFrameLabel.Text = StringResolver.LookupString(6379);
        endFrameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // startFrameLabel
        // 
        startFrameLabel.AutoSize = true;
        startFrameLabel.Dock = DockStyle.Fill;
        startFrameLabel.Location = new System.Drawing.Point(3, 27);
        startFrameLabel.Name = StringResolver.LookupString(33145);
        startFrameLabel.Size = new System.Drawing.Size(61, 23);
        startFrameLabel.TabIndex = 2;
        startFrameLabel.Text = StringResolver.LookupString(6375);
        startFrameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // endFrameBytesTextBox
        // 
        endFrameBytesTextBox.Dock = DockStyle.Fill;
        endFrameBytesTextBox.Location = new System.Drawing.Point(258, 30);
        endFrameBytesTextBox.Margin = new Padding(3, 3, 3, 0);
        endFrameBytesTextBox.Name = StringResolver.LookupString(80239);
        endFrameBytesTextBox.Size = new System.Drawing.Size(99, 20);
        endFrameBytesTextBox.TabIndex = 6;
        endFrameBytesTextBox.Text = StringResolver.LookupString(80243);
        // 
        // startFrameBytesTextBox
        // 
        startFrameBytesTextBox.Dock = DockStyle.Fill;
        startFrameBytesTextBox.Location = new System.Drawing.Point(70, 30);
        startFrameBytesTextBox.Margin = new Padding(3, 3, 3, 0);
        startFrameBytesTextBox.Name = StringResolver.LookupString(80248);
        startFrameBytesTextBox.Size = new System.Drawing.Size(98, 20);
        startFrameBytesTextBox.TabIndex = 5;
        startFrameBytesTextBox.Text = StringResolver.LookupString(80202);
        // 
        // encodingSelector
        // 
        layoutPanel.SetColumnSpan(encodingSelector, 4);
        encodingSelector.Dock = DockStyle.Fill;
        encodingSelector.Location = new System.Drawing.Point(71, 54);
        encodingSelector.Margin = new Padding(4);
        encodingSelector.Name = StringResolver.LookupString(1935);
        encodingSelector.Size = new System.Drawing.Size(285, 23);
        encodingSelector.TabIndex = 7;
        // 
        // layoutPanel
        // 
        layoutPanel.ColumnCount = 5;
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        layoutPanel.Controls.Add(protocolLabel, 0, 0);
        layoutPanel.Controls.Add(protocolSelector, 1, 0);
        layoutPanel.Controls.Add(encodingLabel, 0, 2);
        layoutPanel.Controls.Add(startFrameBytesTextBox, 1, 1);
        layoutPanel.Controls.Add(endFrameBytesTextBox, 4, 1);
        layoutPanel.Controls.Add(startFrameLabel, 0, 1);
        layoutPanel.Controls.Add(endFrameLabel, 3, 1);
        layoutPanel.Controls.Add(encodingSelector, 1, 2);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new System.Drawing.Point(0, 0);
        layoutPanel.Name = StringResolver.LookupString(43396);
        layoutPanel.RowCount = 3;
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.Size = new System.Drawing.Size(360, 81);
        layoutPanel.TabIndex = 8;
        // 
        // FramingSettings
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(layoutPanel);
        this.Name = StringResolver.LookupString(80212);
        this.Size = new System.Drawing.Size(360, 81);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }
}
