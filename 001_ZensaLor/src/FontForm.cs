/*
 * A fixed dialog for picking a font. The family list, size box and two style boxes are read back
 * through SelectedFont, and every change to any of them redraws the preview in the font they
 * describe. The constructor fills the family list, loads the current editor font into the
 * controls, and only then hooks up the change handlers. Callers read SelectedFont once the dialog
 * closes with OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Common;

/// <summary>
/// Chooses the font of the message editors: family, size and style, with a preview.
/// </summary>
internal sealed class FontForm : Form
{
    private const string Sample = "MSH|^~\\&|ZensaLor|Lab|HIS|Ward|20240101120000||ADT^A01|1|P|2.5\r\nPID|1||12345^^^MRN||DOE^JOHN||19700101|M";

    private readonly ListBox familyList = new ListBox { Location = new Point(12, 28), Size = new Size(220, 160), IntegralHeight = false };
    /// <summary>
    /// Sizes run from 6 to 72 points in half-point steps; the setter clamps fonts outside that
    /// range.
    /// </summary>
    private readonly NumericUpDown sizeBox = new NumericUpDown { Location = new Point(244, 28), Size = new Size(80, 20), Minimum = 6, Maximum = 72, DecimalPlaces = 1, Increment = 0.5M };
    private readonly CheckBox boldBox = new CheckBox { Location = new Point(244, 60), Text = "Bold", AutoSize = true };
    private readonly CheckBox italicBox = new CheckBox { Location = new Point(244, 84), Text = "Italic", AutoSize = true };
    /// <summary>
    /// Read-only and unwrapped, so long sample lines scroll sideways.
    /// </summary>
    private readonly TextBox preview = new TextBox { Location = new Point(12, 196), Size = new Size(396, 60), Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Horizontal, Text = Sample };

    public FontForm(AppContext context, EditorSettings settings)
    {
        Text = "Editor Font";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = MinimizeBox = ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new Size(420, 300);
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 266) };
        var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(333, 266) };
        Controls.AddRange(new Control[]
        {
            new Label { Text = "Font:", Location = new Point(12, 10), AutoSize = true }, familyList,
            new Label { Text = "Size:", Location = new Point(244, 10), AutoSize = true }, sizeBox, boldBox, italicBox, preview, ok, cancel
        });
        // Enter and Escape press these buttons, and their DialogResult closes the form.
        AcceptButton = ok;
        CancelButton = cancel;
        // Only families that have a regular style are listed, one entry per name, in alphabetical
        // order.
        familyList.Items.AddRange(FontFamily.Families.Where(f => f.IsStyleAvailable(FontStyle.Regular)).Select(f => f.Name).Distinct().OrderBy(name => name).ToArray<object>());
        SelectedFont = settings.Font;
        // The handlers are hooked after the initial SelectedFont so that setting it doesn't redraw
        // once per control; the setter redraws once itself.
        familyList.SelectedIndexChanged += UpdatePreview;
        sizeBox.ValueChanged += UpdatePreview;
        boldBox.CheckedChanged += UpdatePreview;
        italicBox.CheckedChanged += UpdatePreview;
    }

    /// <summary>Gets or sets the chosen font; null stands for the editors' default (a fixed-width font).</summary>
    public Font SelectedFont
    {
        get
        {
            var style = (boldBox.Checked ? FontStyle.Bold : FontStyle.Regular) | (italicBox.Checked ? FontStyle.Italic : FontStyle.Regular);
            // Makes a new Font on each call, owned by the caller. With no family selected, the
            // generic monospace family is used.
            return new Font((string)familyList.SelectedItem ?? FontFamily.GenericMonospace.Name, (float)sizeBox.Value, style);
        }
        set
        {
            // Null becomes the generic monospace family at 9.75 points.
            var font = value ?? new Font(FontFamily.GenericMonospace, 9.75F);
            // A family missing from the list clears the selection, so the getter falls back to the
            // monospace family.
            familyList.SelectedItem = familyList.Items.Contains(font.FontFamily.Name) ? font.FontFamily.Name : null;
            // For example, a 100-point font shows as 72 and a 4-point font as 6.
            sizeBox.Value = Math.Max(sizeBox.Minimum, Math.Min(sizeBox.Maximum, (decimal)font.SizeInPoints));
            boldBox.Checked = font.Bold;
            italicBox.Checked = font.Italic;
            UpdatePreview(this, EventArgs.Empty);
        }
    }

    private void UpdatePreview(object sender, EventArgs e)
    {
        preview.Font = SelectedFont;
    }
}
