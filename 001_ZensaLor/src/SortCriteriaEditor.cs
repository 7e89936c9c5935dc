/*
 * Builds a list of message sort criteria from radio-button choices and a comma- or
 * semicolon-separated path list, exposed via SortCriteriaList with HasErrors flagging bad input.
 * Preset buttons fill the text box with a looked-up path string, ascending and descending clear
 * it, and custom paths only enables editing. Every change ends in UpdateCriteria, which empties
 * and refills the same list and shows parse errors on the box.
 */
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal sealed class SortCriteriaEditor : UserControl
{
    /// <summary>
    /// Set when any piece fails to parse or names a segment; reset at each rebuild.
    /// </summary>
    private bool hasErrors;
    /// <summary>
    /// Cleared and refilled in place, so SortCriteriaList always returns this same live instance.
    /// </summary>
    private readonly List<SortCriteria> criteria = new List<SortCriteria>();

    private IContainer components;
    private RichTextBox pathsTextBox;
    private RadioButton customPathsRadioButton;
    private RadioButton presetRadioButton1;
    private RadioButton presetRadioButton3;
    private RadioButton presetRadioButton2;
    private RadioButton ascendingRadioButton;
    private RadioButton presetRadioButton4;
    private Label hintLabel;
    private RadioButton presetRadioButton5;
    private ErrorProvider errorProvider;
    private GroupBox groupBox;
    private RadioButton descendingRadioButton;
    private Label instructionLabel;
    private RadioButton unsortedRadioButton;
    private TableLayoutPanel layoutPanel;

    public SortCriteriaEditor()
    {
        InitializeComponent();

        // presetRadioButton1.Checked is set before its handler is attached, so the handler runs
        // here by hand to fill the box.
        Preset1CheckedChanged(this, null);
        UpdateCriteria();
    }

    public string Title
    {
        set { groupBox.Text = value; }
    }

    public bool HasErrors
    {
        get { return hasErrors; }
    }

    public List<SortCriteria> SortCriteriaList
    {
        get { return criteria; }
    }

    private void Preset1CheckedChanged(object sender, EventArgs e)
    {
        pathsTextBox.Text = StringResolver.LookupString(4044);
        UpdateCriteria();
    }

    private void Preset2CheckedChanged(object sender, EventArgs e)
    {
        pathsTextBox.Text = StringResolver.LookupString(4010);
        UpdateCriteria();
    }

    private void Preset3CheckedChanged(object sender, EventArgs e)
    {
        pathsTextBox.Text = StringResolver.LookupString(4031);
        UpdateCriteria();
    }

    private void Preset4CheckedChanged(object sender, EventArgs e)
    {
        pathsTextBox.Text = StringResolver.LookupString(3972);
        UpdateCriteria();
    }

    private void Preset5CheckedChanged(object sender, EventArgs e)
    {
        pathsTextBox.Text = StringResolver.LookupString(3978);
        UpdateCriteria();
    }

    private void AscendingCheckedChanged(object sender, EventArgs e)
    {
        // Sorting by direction uses no path, so the text is emptied; while this button is checked,
        // UpdateCriteria adds one criterion holding only the sort type.
        pathsTextBox.Text = String.Empty;
        UpdateCriteria();
    }
    
    private void DescendingCheckedChanged(object sender, EventArgs e)
    {
        pathsTextBox.Text = String.Empty;
        UpdateCriteria();
    }
    
    private void CustomPathsCheckedChanged(object sender, EventArgs e)
    {
        // Only unlocks the box; the current text stays and edits reparse through PathsTextChanged.
        pathsTextBox.Enabled = customPathsRadioButton.Checked;
    }

    private void UpdateCriteria()
    {
        HL7Path p;
        hasErrors = false;
        SortCriteriaList.Clear();
        // Clearing the error provider drops errors shown for earlier text.
        errorProvider.Clear();

        if (ascendingRadioButton.Checked)
        {
            criteria.Add(new SortCriteria { SortType = SortCriteria.MessageSortType.Ascending });

            return;
        }

        if (descendingRadioButton.Checked)
        {
            criteria.Add(new SortCriteria { SortType = SortCriteria.MessageSortType.Descending });

            return;
        }

        if (unsortedRadioButton.Checked) return;

        // E.g. "A;B, C" splits into three pieces, each trimmed below.
        var paths = pathsTextBox.Text.Split(new[] { ',', ';' });
        var errors = new StringBuilder();

        foreach (var path in paths)
        {
            var pathTrimmedUpperCased = path.Trim().ToUpperInvariant().Replace(StringResolver.LookupString(3949), "");

            var c = new SortCriteria();
            // The marker flips this criterion to descending and is stripped before parsing.
            if (pathTrimmedUpperCased.Contains(StringResolver.LookupString(3945)))
            {
                c.Descending = true;
                pathTrimmedUpperCased = pathTrimmedUpperCased.Replace(StringResolver.LookupString(3945), "");
            }

            pathTrimmedUpperCased = pathTrimmedUpperCased.Replace(StringResolver.LookupString(33275), "");

            // Blank pieces, as between two adjacent separators, are skipped without error.
            if (pathTrimmedUpperCased.Length == 0) continue;

            if (HL7Path.TryParse(pathTrimmedUpperCased, out p))
            {
                // Segment-only paths are rejected; only finer paths become criteria.
                if (p.IsSegmentPath)
                {
                    errors.AppendFormat(StringResolver.LookupString(3956), p);
                    hasErrors = true;
                }
                else
                {
                    c.Path = p;
                    SortCriteriaList.Add(c);
                }
            }
            else
            {
                errors.AppendFormat(StringResolver.LookupString(3930), pathTrimmedUpperCased);
                hasErrors = true;
            }
        }

        // Valid paths stay in the list even when others failed, so callers must check HasErrors.
        if (!hasErrors) return;
        
        errorProvider.SetError(pathsTextBox, errors.ToString());
    }

    private void PathsTextChanged(object sender, EventArgs e)
    {
        UpdateCriteria();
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
    /// unsortedRadioButton is wired to PathsTextChanged, so selecting it rebuilds the criteria
    /// directly.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        pathsTextBox = new RichTextBox();
        customPathsRadioButton = new RadioButton();
        presetRadioButton1 = new RadioButton();
        presetRadioButton3 = new RadioButton();
        presetRadioButton2 = new RadioButton();
        ascendingRadioButton = new RadioButton();
        presetRadioButton4 = new RadioButton();
        hintLabel = new Label();
        presetRadioButton5 = new RadioButton();
        errorProvider = new ErrorProvider(components);
        groupBox = new GroupBox();
        layoutPanel = new TableLayoutPanel();
        instructionLabel = new Label();
        unsortedRadioButton = new RadioButton();
        descendingRadioButton = new RadioButton();
        ((ISupportInitialize) errorProvider).BeginInit();
        groupBox.SuspendLayout();
        layoutPanel.SuspendLayout();
        SuspendLayout();

        layoutPanel.SetColumnSpan(pathsTextBox, 3);
        pathsTextBox.Dock = DockStyle.Fill;
        pathsTextBox.Enabled = false;
        pathsTextBox.Location = new Point(3, 131);
        pathsTextBox.Name = StringResolver.LookupString(3901);
        pathsTextBox.Size = new Size(418, 98);
        pathsTextBox.TabIndex = 9;
        pathsTextBox.Text = "";
        pathsTextBox.TextChanged += PathsTextChanged;

        customPathsRadioButton.AutoSize = true;
        customPathsRadioButton.Location = new Point(3, 95);
        customPathsRadioButton.Name = StringResolver.LookupString(3843);
        customPathsRadioButton.Size = new Size(82, 17);
        customPathsRadioButton.TabIndex = 8;
        customPathsRadioButton.Text = StringResolver.LookupString(3859);
        customPathsRadioButton.UseVisualStyleBackColor = true;
        customPathsRadioButton.CheckedChanged += CustomPathsCheckedChanged;

        presetRadioButton1.AutoSize = true;
        presetRadioButton1.Checked = true;
        presetRadioButton1.Location = new Point(3, 3);
        presetRadioButton1.Name = StringResolver.LookupString(64305);
        presetRadioButton1.Size = new Size(191, 17);
        presetRadioButton1.TabIndex = 0;
        presetRadioButton1.TabStop = true;
        presetRadioButton1.Text = StringResolver.LookupString(64262);
        presetRadioButton1.UseVisualStyleBackColor = true;
        presetRadioButton1.CheckedChanged += Preset1CheckedChanged;

        presetRadioButton3.AutoSize = true;
        presetRadioButton3.Location = new Point(3, 49);
        presetRadioButton3.Name = StringResolver.LookupString(64709);
        presetRadioButton3.Size = new Size(162, 17);
        presetRadioButton3.TabIndex = 2;
        presetRadioButton3.Text = StringResolver.LookupString(64723);
        presetRadioButton3.UseVisualStyleBackColor = true;
        presetRadioButton3.CheckedChanged += Preset3CheckedChanged;

        presetRadioButton2.AutoSize = true;
        presetRadioButton2.Location = new Point(3, 26);
        presetRadioButton2.Name = StringResolver.LookupString(64742);
        presetRadioButton2.Size = new Size(120, 17);
        presetRadioButton2.TabIndex = 1;
        presetRadioButton2.Text = StringResolver.LookupString(64745);
        presetRadioButton2.UseVisualStyleBackColor = true;
        presetRadioButton2.CheckedChanged += Preset2CheckedChanged;

        ascendingRadioButton.AutoSize = true;
        ascendingRadioButton.Location = new Point(200, 49);
        ascendingRadioButton.Name = StringResolver.LookupString(231);
        ascendingRadioButton.Size = new Size(91, 17);
        ascendingRadioButton.TabIndex = 6;
        ascendingRadioButton.Text = StringResolver.LookupString(232);
        ascendingRadioButton.UseVisualStyleBackColor = true;
        ascendingRadioButton.CheckedChanged += AscendingCheckedChanged;

        presetRadioButton4.AutoSize = true;
        presetRadioButton4.Location = new Point(3, 72);
        presetRadioButton4.Name = StringResolver.LookupString(251);
        presetRadioButton4.Size = new Size(108, 17);
        presetRadioButton4.TabIndex = 3;
        presetRadioButton4.Text = StringResolver.LookupString(206);
        presetRadioButton4.UseVisualStyleBackColor = true;
        presetRadioButton4.CheckedChanged += Preset4CheckedChanged;

        hintLabel.Anchor = AnchorStyles.Right;
        hintLabel.AutoSize = true;
        layoutPanel.SetColumnSpan(hintLabel, 2);
        hintLabel.Location = new Point(341, 115);
        hintLabel.Name = StringResolver.LookupString(33145);
        hintLabel.Size = new Size(80, 13);
        hintLabel.TabIndex = 50;
        hintLabel.Text = StringResolver.LookupString(219);

        presetRadioButton5.AutoSize = true;
        presetRadioButton5.Location = new Point(200, 3);
        presetRadioButton5.Name = StringResolver.LookupString(171);
        presetRadioButton5.Size = new Size(194, 17);
        presetRadioButton5.TabIndex = 4;
        presetRadioButton5.Text = StringResolver.LookupString(188);
        presetRadioButton5.UseVisualStyleBackColor = true;
        presetRadioButton5.CheckedChanged += Preset5CheckedChanged;

        errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        errorProvider.ContainerControl = this;

        groupBox.AutoSize = true;
        groupBox.Controls.Add(layoutPanel);
        groupBox.Dock = DockStyle.Fill;
        groupBox.Location = new Point(0, 0);
        groupBox.Name = StringResolver.LookupString(152);
        groupBox.Size = new Size(430, 264);
        groupBox.TabIndex = 52;
        groupBox.TabStop = false;
        groupBox.Text = StringResolver.LookupString(110);

        layoutPanel.AutoSize = true;
        layoutPanel.ColumnCount = 3;
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        layoutPanel.Controls.Add(presetRadioButton1, 0, 0);
        layoutPanel.Controls.Add(instructionLabel, 0, 8);
        layoutPanel.Controls.Add(unsortedRadioButton, 1, 3);
        layoutPanel.Controls.Add(presetRadioButton2, 0, 1);
        layoutPanel.Controls.Add(presetRadioButton3, 0, 2);
        layoutPanel.Controls.Add(presetRadioButton4, 0, 3);
        layoutPanel.Controls.Add(customPathsRadioButton, 0, 4);
        layoutPanel.Controls.Add(presetRadioButton5, 1, 0);
        layoutPanel.Controls.Add(descendingRadioButton, 1, 1);
        layoutPanel.Controls.Add(ascendingRadioButton, 1, 2);
        layoutPanel.Controls.Add(pathsTextBox, 0, 7);
        layoutPanel.Controls.Add(hintLabel, 1, 6);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(3, 16);
        layoutPanel.Name = StringResolver.LookupString(43396);
        layoutPanel.RowCount = 9;
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.Size = new Size(424, 245);
        layoutPanel.TabIndex = 54;

        instructionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        instructionLabel.AutoSize = true;
        instructionLabel.Location = new Point(3, 232);
        instructionLabel.Name = StringResolver.LookupString(33036);
        instructionLabel.Size = new Size(154, 13);
        instructionLabel.TabIndex = 53;
        instructionLabel.Text = StringResolver.LookupString(123);

        unsortedRadioButton.AutoSize = true;
        unsortedRadioButton.Location = new Point(200, 72);
        unsortedRadioButton.Name = StringResolver.LookupString(64344);
        unsortedRadioButton.Size = new Size(72, 17);
        unsortedRadioButton.TabIndex = 7;
        unsortedRadioButton.Text = StringResolver.LookupString(64300);
        unsortedRadioButton.UseVisualStyleBackColor = true;
        unsortedRadioButton.CheckedChanged += PathsTextChanged;

        descendingRadioButton.AutoSize = true;
        descendingRadioButton.Location = new Point(200, 26);
        descendingRadioButton.Name = StringResolver.LookupString(90);
        descendingRadioButton.Size = new Size(99, 17);
        descendingRadioButton.TabIndex = 5;
        descendingRadioButton.Text = StringResolver.LookupString(41);
        descendingRadioButton.UseVisualStyleBackColor = true;
        descendingRadioButton.CheckedChanged += DescendingCheckedChanged;

        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(groupBox);
        Name = StringResolver.LookupString(58);
        Size = new Size(430, 264);
        ((ISupportInitialize) errorProvider).EndInit();
        groupBox.ResumeLayout(false);
        groupBox.PerformLayout();
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
