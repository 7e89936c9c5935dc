/*
 * Shows a floating window that lets the user choose which byte range of a stream of HL7 messages
 * to load, and optionally how many messages at most. Setting Source sizes two sliders to the
 * stream length and reads the message date at each end. Slider moves keep start at or below end,
 * refresh the size and status texts, and re-read the boundary dates. OK copies the chosen offsets
 * and message cap onto the shared StreamSource. Date reads load one message from a separate
 * StreamSource over the same stream.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

internal sealed class LoadRangeDialog : DockableView
{
    private const string FileSizeMessageFormat =
        @"{{\rtf1\ansi The file\b\ '{0}'\b0  that you are loading is\b\ {1:F1} MB\b0 .\par If you don't require the entire file, you can use the control below to limit the amount of data being loaded.\par}}";

    private readonly OwnerManager ownerManager;

    /// <summary>
    /// One parser is reused for every date read.
    /// </summary>
    private readonly HL7Parser parser = new HL7Parser();
    /// <summary>
    /// Last date text read at each slider position; the date text box shows these cached values.
    /// </summary>
    private string startDateText = string.Empty;
    private string endDateText = string.Empty;

    private StreamSource source;
    private IContainer components;
    private Button okButton;
    private CheckBox limitCheckBox;
    private RangeSlider startSlider;
    private RangeSlider endSlider;
    private Label endLabel;
    private Label startLabel;
    private TextBox rangeTextBox;
    private TextBox dateRangeTextBox;
    private Label maxMessagesHintLabel;
    private Label maxMessagesLabel;
    private NumericUpDown maxMessagesUpDown;
    private GroupBox topSeparator;
    private GroupBox bottomSeparator;
    private RichTextBox infoRichTextBox;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel statusTitleLabel;
    private ToolStripStatusLabel statusLabel;
    private CheckBox showDatesCheckBox;

    public LoadRangeDialog(AppContext e)
        : base(e, null)
    {
        InitializeComponent();
        Text = StringResolver.LookupString(9809);

        ownerManager = new OwnerManager(this);
        startSlider.PositionChanged += OnStartSliderPositionChanged;
        endSlider.PositionChanged += OnEndSliderPositionChanged;
    }

    private void OnStartSliderPositionChanged(object e, EventArgs f)
    {
        // Pushes the other slider along so that start never passes end.
        if (endSlider.Value < startSlider.Value)
        {
            endSlider.Value = startSlider.Value;
        }
        // With dates shown, the date is probed on every move; otherwise the mouse-up handlers
        // probe once when the thumb is released.
        if (showDatesCheckBox.Checked)
        {
            startDateText = ReadMessageDate((startSlider.Value));
        }

        UpdateRangeText(true);
    }

    private void OnEndSliderPositionChanged(object e, EventArgs f)
    {
        if (startSlider.Value > endSlider.Value)
        {
            startSlider.Value = endSlider.Value;
        }
        if (showDatesCheckBox.Checked)
        {
            // The probe offset is held at least 102400 bytes before the end of the stream. For a
            // 1,000,000 byte stream with the end at 950,000, the read starts at 897,600.
            endDateText = ReadMessageDate(Math.Min(endSlider.Maximum - 102400, (endSlider.Value)));
        }

        UpdateRangeText(true);
    }

    public override ConfigurableBase Host => ownerManager;

    public bool LimitChecked => limitCheckBox.Checked;

    public bool LimitAvailable
    {
        set { limitCheckBox.Enabled = value; }
    }

    public StreamSource Source
    {
        get => source;
        set
        {
            source = value;

            // The sliders take int values, so streams longer than int.MaxValue bytes are capped to
            // that many positions.
            int length = (int) Math.Min(source.Stream.Length, int.MaxValue);

            var maxOffset = length;

            startSlider.Maximum = endSlider.Maximum = maxOffset;

            // The end thumb starts at the far end, so by default the whole stream is selected.
            endSlider.Value = maxOffset;

            infoRichTextBox.Rtf = string.Format(StringResolver.LookupString(9783), source.Description,
                source.Stream.Length / 1000.0 / 1000.0);
            // Alignment only applies to selected text, so all text is selected, centred, then
            // deselected.
            infoRichTextBox.SelectionStart = 0;
            infoRichTextBox.SelectionLength = infoRichTextBox.TextLength;
            infoRichTextBox.SelectionAlignment = HorizontalAlignment.Center;
            infoRichTextBox.SelectionLength = 0;

            // Passes false because the dates are not read yet; they are filled in just below.
            UpdateRangeText(false);

            startDateText = ReadMessageDate((startSlider.Value));
            endDateText = ReadMessageDate(Math.Min(endSlider.Maximum - 102400, (endSlider.Value)));
            UpdateDateRangeText();
        }
    }

    private void OnOkButtonClick(object e, EventArgs f)
    {
        // Start and end only count once they are more than 0.5% away from their edge of the
        // stream. With a maximum of 1,000,000, a start of 4,000 is 0.4%, so loading still begins
        // at the start of the stream.
        double inWin = (startSlider.Value)*100.0/startSlider.Maximum;
        const double minLength = 0.5;
        if (inWin > minLength)
        {
            source.StartOffset = (startSlider.Value);
        }

        double inWin2 = (endSlider.Maximum - endSlider.Value)*100.0/endSlider.Maximum;
        const double minLength2 = 0.5;
        if (inWin2 > minLength2)
        {
            source.EndOffset = (endSlider.Value);
        }

        // Zero means no cap on the number of messages.
        if (maxMessagesUpDown.Value > 0)
        {
            source.MaximumMessagesToLoad = (int) maxMessagesUpDown.Value;
        }
        DialogResult = DialogResult.OK;
        Close();
    }

    private string ReadMessageDate(long e)
    {
        // Fallback text, returned when no message is found or any step throws.
        var message = StringResolver.LookupString(32885);
        HL7DateTime hl7DateTime = default(HL7DateTime);

        try
        {
            // a probe of its own on the file: the source to load keeps no message read here
            var probe = new StreamSource(source.Path, source.Stream) { Framing = source.Framing };
            probe.Load(null, true, e, 1);
            // Framing found by the probe is kept so that later probes and the real load reuse it.
            source.Framing = probe.Framing;
            if (probe.Messages.Count > 0)
            {
                parser.Message = probe.Messages[0].Data;
                parser.SeekValue(HL7Path.MessageDateTimePath, out message);
                // If the field does not parse as an HL7 date, the raw field text is returned.
                if (HL7DateTime.TryParse(message, out hl7DateTime))
                {
                    message = hl7DateTime.ToString();
                }
            }
        }
        catch (Exception)
        {
        }
        return message;
    }

    private void UpdateRangeText(bool e)
    {
        // Sizes are in decimal megabytes: a start of 2,500,000 and an end of 7,500,000 give 2.5,
        // 7.5 and a span of 5.0.
        double num = (endSlider.Value - startSlider.Value)/1000.0/1000.0;

        double num2 = startSlider.Value/1000.0/1000.0;

        double num3 = endSlider.Value/1000.0/1000.0;

        rangeTextBox.Text = string.Format(StringResolver.LookupString(10097), num2, num3, num);

        var stringBuilder = new StringBuilder();
        if (maxMessagesUpDown.Value > 0)
        {
            stringBuilder.AppendFormat(StringResolver.LookupString(10019), maxMessagesUpDown.Value);
        }
        else
        {
            stringBuilder.Append(StringResolver.LookupString(9988));
        }
        // The range clause is added only when the selection is narrower than the whole stream.
        if (startSlider.Value != 0 || endSlider.Value != endSlider.Maximum)
        {
            stringBuilder.AppendFormat(StringResolver.LookupString(10002), num2, num3);
        }
        statusLabel.Text = stringBuilder.ToString();

        // Callers pass false when the date text should stay as it is.
        if (e)
        {
            dateRangeTextBox.Text = showDatesCheckBox.Checked ? string.Format(StringResolver.LookupString(42583), startDateText, endDateText) : StringResolver.LookupString(14548);
        }
    }

    private void OnMaxMessagesValueChanged(object e, EventArgs f)
    {
        UpdateRangeText(false);
    }

    private void UpdateDateRangeText()
    {
        dateRangeTextBox.Text = string.Format(StringResolver.LookupString(42583), startDateText, endDateText);
    }

    private void OnStartSliderMouseUp(object e, MouseEventArgs f)
    {
        if (f.Button == MouseButtons.Left && !showDatesCheckBox.Checked)
        {
            startDateText = ReadMessageDate((startSlider.Value));
            UpdateDateRangeText();
        }
    }

    private void OnEndSliderMouseUp(object e, MouseEventArgs f)
    {
        if (f.Button == MouseButtons.Left && !showDatesCheckBox.Checked)
        {
            endDateText = ReadMessageDate(Math.Min(endSlider.Maximum - 102400, (endSlider.Value)));
            UpdateDateRangeText();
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
    /// Sets up the designer layout. The slider maxima of 10 and 100 are replaced once Source is
    /// set. limitCheckBox starts hidden, and dates are shown by default.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = new Button();
        limitCheckBox = new CheckBox();
        startSlider = new RangeSlider();
        endSlider = new RangeSlider();
        dateRangeTextBox = new TextBox();
        rangeTextBox = new TextBox();
        maxMessagesHintLabel = new Label();
        maxMessagesLabel = new Label();
        maxMessagesUpDown = new NumericUpDown();
        endLabel = new Label();
        startLabel = new Label();
        topSeparator = new GroupBox();
        bottomSeparator = new GroupBox();
        infoRichTextBox = new RichTextBox();
        statusStrip = new StatusStrip();
        statusTitleLabel = new ToolStripStatusLabel();
        statusLabel = new ToolStripStatusLabel();
        showDatesCheckBox = new CheckBox();
        maxMessagesUpDown.BeginInit();
        statusStrip.SuspendLayout();
        SuspendLayout();

        // okButton
        okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        okButton.Location = new System.Drawing.Point(477, 146);
        okButton.Margin = new Padding(2, 2, 2, 2);
        okButton.Name = StringResolver.LookupString(14498);
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 0;

        okButton.Text = StringResolver.LookupString(14519);

        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OnOkButtonClick;

        // limitCheckBox
        limitCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        limitCheckBox.AutoSize = true;
        limitCheckBox.Location = new System.Drawing.Point(433, 178);
        limitCheckBox.Margin = new Padding(2, 2, 2, 2);
        limitCheckBox.Name = StringResolver.LookupString(14526);
        limitCheckBox.Size = new System.Drawing.Size(108, 17);
        limitCheckBox.TabIndex = 4;

        limitCheckBox.Text = StringResolver.LookupString(14477);

        limitCheckBox.UseVisualStyleBackColor = true;
        limitCheckBox.Visible = false;

        // startSlider
        startSlider.BarAnchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        startSlider.ShowFocusRectangle = false;
        startSlider.BarHeightRatio = 0.2f;
        startSlider.SliderBorder = SliderBorderStyle.OverflowLength;
        startSlider.BarMargin = new System.Drawing.Size(0, 0);
        startSlider.BarMinSize = new System.Drawing.Size(0, 0);
        startSlider.BackColor = System.Drawing.SystemColors.Control;
        startSlider.BarBrush = null;
        startSlider.ThumbImage = null;
        startSlider.ShadowColor = System.Drawing.Color.FromArgb(128, 64, 64, 64);
        startSlider.BorderColor = System.Drawing.Color.Black;
        startSlider.ThumbShadowColor = System.Drawing.Color.FromArgb(160, 0, 0, 0);
        startSlider.ThumbOffset = 6u;
        startSlider.ThumbSize = new System.Drawing.Size(10, 20);
        startSlider.Flags = SliderFlags.Left;
        startSlider.SliderContextMenu = null;
        startSlider.ValueFont = new System.Drawing.Font(StringResolver.LookupString(14492), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 0);
        startSlider.TextColor = System.Drawing.Color.FromArgb(123, 125, 123);
        startSlider.LargeChange = 2;
        startSlider.Location = new System.Drawing.Point(81, 65);
        startSlider.Margin = new Padding(2, 2, 2, 2);
        startSlider.Maximum = 10;
        startSlider.Minimum = 0;
        startSlider.Name = StringResolver.LookupString(14436);
        startSlider.SliderOrientation = System.Windows.Forms.Orientation.Horizontal;
        startSlider.InvertDirection = false;
        startSlider.Size = new System.Drawing.Size(446, 19);
        startSlider.Alignment = SliderAlignment.RegularBar;
        startSlider.SmallChange = 1;
        startSlider.SnapToTicks = false;
        startSlider.TabIndex = 1;
        startSlider.TickColor = System.Drawing.Color.FromArgb(148, 146, 148);
        startSlider.SliderTickStyle = System.Windows.Forms.TickStyle.None;
        startSlider.TickShape = TickMode.None;
        startSlider.TrackBorderColor = System.Drawing.Color.Black;
        startSlider.TrackHeight = 5;
        startSlider.TrackColor = System.Drawing.Color.Transparent;
        startSlider.TrackLineColor = System.Drawing.Color.Black;
        startSlider.UseTrackGradient = false;
        startSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
        startSlider.ValueDisplay = ValueDisplayMode.Tooltip;
        startSlider.Value = 0;
        startSlider.MouseUp += OnStartSliderMouseUp;

        // endSlider
        endSlider.BarAnchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        endSlider.ShowFocusRectangle = false;
        endSlider.BarHeightRatio = 0.2f;
        endSlider.SliderBorder = SliderBorderStyle.OverflowLength;
        endSlider.BarMargin = new System.Drawing.Size(0, 0);
        endSlider.BarMinSize = new System.Drawing.Size(0, 0);
        endSlider.BackColor = System.Drawing.SystemColors.Control;
        endSlider.BarBrush = null;
        endSlider.ThumbImage = null;
        endSlider.ShadowColor = System.Drawing.Color.FromArgb(128, 64, 64, 64);
        endSlider.BorderColor = System.Drawing.Color.Black;
        endSlider.ThumbShadowColor = System.Drawing.Color.FromArgb(160, 0, 0, 0);
        endSlider.ThumbOffset = 4u;
        endSlider.ThumbSize = new System.Drawing.Size(10, 20);
        endSlider.Flags = SliderFlags.Right;
        endSlider.SliderContextMenu = null;
        endSlider.ValueFont = new System.Drawing.Font(StringResolver.LookupString(14492), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 0);
        endSlider.TextColor = System.Drawing.Color.FromArgb(123, 125, 123);
        endSlider.LargeChange = 2;
        endSlider.Location = new System.Drawing.Point(81, 83);
        endSlider.Margin = new Padding(2, 2, 2, 2);
        endSlider.Maximum = 100;
        endSlider.Minimum = 0;
        endSlider.Name = StringResolver.LookupString(14454);
        endSlider.SliderOrientation = System.Windows.Forms.Orientation.Horizontal;
        endSlider.InvertDirection = false;
        endSlider.Size = new System.Drawing.Size(446, 19);
        endSlider.Alignment = SliderAlignment.RegularBar;
        endSlider.SmallChange = 1;
        endSlider.SnapToTicks = false;
        endSlider.TabIndex = 2;
        endSlider.TickColor = System.Drawing.Color.FromArgb(148, 146, 148);
        endSlider.SliderTickStyle = System.Windows.Forms.TickStyle.None;
        endSlider.TickShape = TickMode.Round;
        endSlider.TrackBorderColor = System.Drawing.Color.Black;
        endSlider.TrackHeight = 5;
        endSlider.TrackColor = System.Drawing.Color.Transparent;
        endSlider.TrackLineColor = System.Drawing.Color.Black;
        endSlider.UseTrackGradient = false;
        endSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
        endSlider.ValueDisplay = ValueDisplayMode.Tooltip;
        endSlider.Value = 100;
        endSlider.MouseUp += OnEndSliderMouseUp;

        // dateRangeTextBox
        dateRangeTextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        dateRangeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dateRangeTextBox.Location = new System.Drawing.Point(50, 105);
        dateRangeTextBox.Margin = new Padding(2, 2, 2, 2);
        dateRangeTextBox.Name = StringResolver.LookupString(14458);
        dateRangeTextBox.ReadOnly = true;
        dateRangeTextBox.Size = new System.Drawing.Size(473, 13);
        dateRangeTextBox.TabIndex = 26;
        dateRangeTextBox.TabStop = false;
        dateRangeTextBox.Text = StringResolver.LookupString(14413);
        dateRangeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

        // rangeTextBox
        rangeTextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        rangeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        rangeTextBox.Location = new System.Drawing.Point(81, 53);
        rangeTextBox.Margin = new Padding(2, 2, 2, 2);
        rangeTextBox.Name = StringResolver.LookupString(14392);
        rangeTextBox.ReadOnly = true;
        rangeTextBox.Size = new System.Drawing.Size(446, 13);
        rangeTextBox.TabIndex = 25;
        rangeTextBox.TabStop = false;

        rangeTextBox.Text = StringResolver.LookupString(14345);

        rangeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

        // maxMessagesHintLabel
        maxMessagesHintLabel.AutoSize = true;
        maxMessagesHintLabel.Location = new System.Drawing.Point(200, 148);
        maxMessagesHintLabel.Margin = new Padding(2, 0, 2, 0);
        maxMessagesHintLabel.Name = StringResolver.LookupString(40489);
        maxMessagesHintLabel.Size = new System.Drawing.Size(161, 13);
        maxMessagesHintLabel.TabIndex = 17;

        maxMessagesHintLabel.Text = StringResolver.LookupString(14824);

        // maxMessagesLabel
        maxMessagesLabel.AutoSize = true;
        maxMessagesLabel.Location = new System.Drawing.Point(5, 148);
        maxMessagesLabel.Margin = new Padding(2, 0, 2, 0);
        maxMessagesLabel.Name = StringResolver.LookupString(40543);
        maxMessagesLabel.Size = new System.Drawing.Size(50, 13);
        maxMessagesLabel.TabIndex = 15;

        maxMessagesLabel.Text = StringResolver.LookupString(14806);

        // maxMessagesUpDown
        maxMessagesUpDown.Increment = new decimal(new[]
        {
            1000,
            0,
            0,
            0
        });
        maxMessagesUpDown.Location = new System.Drawing.Point(112, 146);
        maxMessagesUpDown.Margin = new Padding(2, 2, 2, 2);
        maxMessagesUpDown.Maximum = new decimal(new[]
        {
            100000000,
            0,
            0,
            0
        });
        maxMessagesUpDown.Name = StringResolver.LookupString(14811);
        maxMessagesUpDown.Size = new System.Drawing.Size(80, 20);
        maxMessagesUpDown.TabIndex = 3;
        maxMessagesUpDown.ThousandsSeparator = true;
        maxMessagesUpDown.ValueChanged += OnMaxMessagesValueChanged;

        // endLabel
        endLabel.AutoSize = true;
        endLabel.Location = new System.Drawing.Point(10, 85);
        endLabel.Margin = new Padding(2, 0, 2, 0);
        endLabel.Name = StringResolver.LookupString(40568);
        endLabel.Size = new System.Drawing.Size(57, 13);
        endLabel.TabIndex = 24;

        endLabel.Text = StringResolver.LookupString(14770);

        // startLabel
        startLabel.AutoSize = true;
        startLabel.Location = new System.Drawing.Point(8, 67);
        startLabel.Margin = new Padding(2, 0, 2, 0);
        startLabel.Name = StringResolver.LookupString(33145);
        startLabel.Size = new System.Drawing.Size(60, 13);
        startLabel.TabIndex = 23;

        startLabel.Text = StringResolver.LookupString(14727);


        topSeparator.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        topSeparator.Location = new System.Drawing.Point(8, 36);
        topSeparator.Margin = new Padding(2, 2, 2, 2);
        topSeparator.Name = StringResolver.LookupString(40930);
        topSeparator.Padding = new Padding(2, 2, 2, 2);
        topSeparator.Size = new System.Drawing.Size(551, 8);
        topSeparator.TabIndex = 28;
        topSeparator.TabStop = false;
        bottomSeparator.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        bottomSeparator.Location = new System.Drawing.Point(8, 133);
        bottomSeparator.Margin = new Padding(2, 2, 2, 2);
        bottomSeparator.Name = StringResolver.LookupString(61465);
        bottomSeparator.Padding = new Padding(2, 2, 2, 2);
        bottomSeparator.Size = new System.Drawing.Size(551, 8);
        bottomSeparator.TabIndex = 29;
        bottomSeparator.TabStop = false;
        infoRichTextBox.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
        infoRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        infoRichTextBox.Location = new System.Drawing.Point(8, 6);
        infoRichTextBox.Margin = new Padding(2, 2, 2, 2);
        infoRichTextBox.Name = StringResolver.LookupString(14730);
        infoRichTextBox.ReadOnly = true;
        infoRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
        infoRichTextBox.Size = new System.Drawing.Size(551, 25);
        infoRichTextBox.TabIndex = 32;
        infoRichTextBox.TabStop = false;

        infoRichTextBox.Text = StringResolver.LookupString(14751);

        infoRichTextBox.WordWrap = false;

        // statusStrip
        statusStrip.Items.AddRange(new ToolStripItem[]
        {
            statusTitleLabel,
            statusLabel
        });
        statusStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        statusStrip.Location = new System.Drawing.Point(0, 173);
        statusStrip.Name = StringResolver.LookupString(15088);
        statusStrip.Padding = new Padding(1, 0, 10, 0);
        statusStrip.Size = new System.Drawing.Size(560, 22);
        statusStrip.TabIndex = 33;
        statusStrip.Text = StringResolver.LookupString(15088);

        // statusTitleLabel
        statusTitleLabel.Font = new System.Drawing.Font(StringResolver.LookupString(34481), 8.25f, System.Drawing.FontStyle.Bold,
            System.Drawing.GraphicsUnit.Point, 0);
        statusTitleLabel.Name = StringResolver.LookupString(15043);
        statusTitleLabel.Size = new System.Drawing.Size(68, 17);

        statusTitleLabel.Text = StringResolver.LookupString(15069);

        // statusLabel
        statusLabel.Name = StringResolver.LookupString(15011);
        statusLabel.Size = new System.Drawing.Size(254, 17);

        statusLabel.Text = StringResolver.LookupString(15016);

        showDatesCheckBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        showDatesCheckBox.AutoSize = true;
        showDatesCheckBox.Checked = true;
        showDatesCheckBox.CheckState = CheckState.Checked;
        showDatesCheckBox.Location = new System.Drawing.Point(473, 114);
        showDatesCheckBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
        showDatesCheckBox.Name = StringResolver.LookupString(15002);
        showDatesCheckBox.Size = new System.Drawing.Size(79, 17);
        showDatesCheckBox.TabIndex = 34;

        showDatesCheckBox.Text = StringResolver.LookupString(14964);

        showDatesCheckBox.UseVisualStyleBackColor = true;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(560, 195);
        Controls.Add(limitCheckBox);
        Controls.Add(showDatesCheckBox);
        Controls.Add(statusStrip);
        Controls.Add(infoRichTextBox);
        Controls.Add(bottomSeparator);
        Controls.Add(topSeparator);
        Controls.Add(dateRangeTextBox);
        Controls.Add(rangeTextBox);
        Controls.Add(okButton);
        Controls.Add(endSlider);
        Controls.Add(startSlider);
        Controls.Add(maxMessagesHintLabel);
        Controls.Add(maxMessagesLabel);
        Controls.Add(startLabel);
        Controls.Add(maxMessagesUpDown);
        Controls.Add(endLabel);
        DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float;
        Font = new System.Drawing.Font(StringResolver.LookupString(44304), 8.25f, System.Drawing.FontStyle.Regular,
            System.Drawing.GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        IsLocked = true;
        Margin = new Padding(2, 2, 2, 2);
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new System.Drawing.Size(545, 228);
        Name = StringResolver.LookupString(14969);
        ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ((System.ComponentModel.ISupportInitialize) maxMessagesUpDown).EndInit();
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
