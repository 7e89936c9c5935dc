/*
 * A dialog that lists every encoding the runtime knows, sorted by display name, so the user can
 * pick one, with the entry for the code page passed in already selected. Typing in the list or the
 * text box filters it by a case-insensitive regular expression matched against each encoding's
 * short name and display name. OK or a double-click stores the selected encoding in
 * SelectedEncoding and closes with DialogResult.OK. Cancel or Escape closes with the default
 * Cancel result.
 */
using ZensaLor.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

internal sealed class EncodingPickerDialog : DockableView
{
    /// <summary>
    /// Built once for all dialogs and sorted by display name; the constructor and the filter both
    /// read from it.
    /// </summary>
    private static readonly List<EncodingInfo> AllEncodings =
        Encoding.GetEncodings().OrderBy(e => e.GetEncoding().EncodingName).ToList();

    private readonly MessageSaveGate host;
    private Encoding selectedEncoding;
    private IContainer components;
    private Button okButton;
    private Button cancelButton;
    private Panel bottomPanel;
    private TextBox regexTextBox;
    private Label filterLabel;
    private ListView textEncodingListView;
    private ColumnHeader nameColumnHeader;
    private ColumnHeader displayNameColumnHeader;

    public EncodingPickerDialog(AppContext context, int codePage) : base(context, null)
    {
        InitializeComponent();
        this.Text = StringResolver.LookupString(3629);
        TabIcon = Resources.ChangeFontStyle_16x16;

        // Set first, so that any close other than OK or a double-click reports Cancel.
        DialogResult = DialogResult.Cancel;

        host = new MessageSaveGate(this);

        RegisterShortcut(Keys.Escape, Close);

        foreach (EncodingInfo encoding in AllEncodings)
        {
            var info = new ListViewItem(new[] {encoding.Name, encoding.GetEncoding().EncodingName}) {Tag = encoding};

            textEncodingListView.Items.Add(info);
            // Only an exact code page match is preselected; with no match, nothing is selected and
            // OK leaves SelectedEncoding unchanged.
            if (encoding.CodePage == codePage)
            {
                info.Selected = true;
                info.EnsureVisible();
            }
        }
    }

    public override ConfigurableBase Host
    {
        get { return host; }
    }

    public Encoding SelectedEncoding
    {
        get { return selectedEncoding; }
        internal set { selectedEncoding = value; }
    }
    
    protected override void OnLoad(EventArgs e)
    {
        // Repeats the scroll from the constructor after load, so the preselected item is in view
        // when the dialog appears.
        foreach (ListViewItem selectedItem in textEncodingListView.SelectedItems)
        {
            selectedItem.EnsureVisible();
        }

        base.OnLoad(e);
    }

    private void OkButtonClick(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        // With no selection, the result is still OK but SelectedEncoding keeps its earlier value,
        // which is null unless set before.
        if (textEncodingListView.SelectedItems.Count > 0)
        {
            SelectedEncoding = ((EncodingInfo) textEncodingListView.SelectedItems[0].Tag).GetEncoding();
        }

        Close();
    }

    private void RegexTextBoxTextChanged(object sender, EventArgs e)
    {
        // Clearing drops the current selection; the refilled list has nothing selected.
        textEncodingListView.Items.Clear();

        try
        {
            // IgnorePatternWhitespace strips unescaped spaces from the pattern, so "western
            // europe" is searched as "westerneurope".
            var regex = new System.Text.RegularExpressions.Regex(regexTextBox.Text,
                                                                 System.Text.RegularExpressions.RegexOptions.
                                                                     IgnoreCase |
                                                                 System.Text.RegularExpressions.RegexOptions.
                                                                     IgnorePatternWhitespace);
            // Passing either test is enough, so "utf" matches by short name even when the display
            // name differs.
            foreach (EncodingInfo encoding in
                AllEncodings.Where(enc => regex.IsMatch(enc.GetEncoding().EncodingName) || regex.IsMatch(enc.Name)).OrderBy(
                    enc => enc.GetEncoding().EncodingName))
            {
                textEncodingListView.Items.Add(new ListViewItem(new[] {encoding.Name, encoding.GetEncoding().EncodingName})
                    {
                        Tag = encoding
                    });
            }
        }
        catch (Exception) {}
    }

    /// <summary>
    ///     Если нажимаем символ, сразу переходим к фильтру.
    /// </summary>
    private void EncodingListKeyPress(object sender, KeyPressEventArgs e)
    {
        var p = e.KeyChar;
        // Character 8 is backspace; it removes one character from the filter instead of being
        // appended.
        if (p == 8)
        {
            if (regexTextBox.Text.Length > 0)
            {
                regexTextBox.Text = regexTextBox.Text.Substring(0, regexTextBox.Text.Length - 1);
            }

            return;
        }

        // Changing the text fires TextChanged, which refilters the list.
        regexTextBox.AppendText(e.KeyChar.ToString());
    }

    private void CancelButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    private void EncodingListDoubleClick(object sender, EventArgs e)
    {
        DialogResult = DialogResult.OK;
        if (textEncodingListView.SelectedItems.Count > 0)
        {
            var encoding = (EncodingInfo) textEncodingListView.SelectedItems[0].Tag;

            // Rebuilds the encoding from its code page rather than calling GetEncoding on the
            // stored EncodingInfo as OkButtonClick does.
            SelectedEncoding = Encoding.GetEncoding(encoding.CodePage);
        }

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

    private void InitializeComponent()
    {
        okButton = new Button();
        cancelButton = new Button();
        bottomPanel = new Panel();
        filterLabel = new Label();
        regexTextBox = new TextBox();
        textEncodingListView = new ListView();
        nameColumnHeader = new ColumnHeader();
        displayNameColumnHeader = new ColumnHeader();
        bottomPanel.SuspendLayout();
        SuspendLayout();

        okButton.Location = new Point(224, 39);
        okButton.Name = StringResolver.LookupString(3586);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 1;
        okButton.Text = StringResolver.LookupString(3593);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += OkButtonClick;

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(305, 39);
        cancelButton.Name = StringResolver.LookupString(3606);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Text = StringResolver.LookupString(44235);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelButtonClick;

        bottomPanel.Controls.Add(filterLabel);
        bottomPanel.Controls.Add(regexTextBox);
        bottomPanel.Controls.Add(okButton);
        bottomPanel.Controls.Add(cancelButton);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 272);
        bottomPanel.Name = StringResolver.LookupString(44557);
        bottomPanel.Size = new Size(392, 70);
        bottomPanel.TabIndex = 3;

        filterLabel.AutoSize = true;
        filterLabel.Location = new Point(12, 16);
        filterLabel.Name = StringResolver.LookupString(33145);
        filterLabel.Size = new Size(29, 13);
        filterLabel.TabIndex = 4;
        filterLabel.Text = StringResolver.LookupString(3741);

        regexTextBox.Location = new Point(54, 13);
        regexTextBox.Name = StringResolver.LookupString(3609);
        regexTextBox.Size = new Size(326, 20);
        regexTextBox.TabIndex = 5;
        regexTextBox.TabStop = false;
        regexTextBox.TextChanged += RegexTextBoxTextChanged;

        textEncodingListView.Columns.AddRange(new[] {nameColumnHeader, displayNameColumnHeader});
        textEncodingListView.Dock = DockStyle.Fill;
        textEncodingListView.FullRowSelect = true;
        textEncodingListView.GridLines = true;
        textEncodingListView.Location = new Point(0, 0);
        textEncodingListView.MultiSelect = false;
        textEncodingListView.Name = StringResolver.LookupString(4075);
        textEncodingListView.Size = new Size(392, 272);
        textEncodingListView.TabIndex = 1;
        textEncodingListView.UseCompatibleStateImageBehavior = false;
        textEncodingListView.View = View.Details;
        textEncodingListView.DoubleClick += EncodingListDoubleClick;
        textEncodingListView.KeyPress += EncodingListKeyPress;

        nameColumnHeader.Text = StringResolver.LookupString(33864);
        nameColumnHeader.Width = 91;

        displayNameColumnHeader.Text = StringResolver.LookupString(42584);
        displayNameColumnHeader.Width = 243;

        AutoScaleMode = AutoScaleMode.Inherit;
        AutoScroll = true;
        AutoSize = true;
        ClientSize = new Size(392, 342);
        Controls.Add(textEncodingListView);
        Controls.Add(bottomPanel);
        Font = new Font(StringResolver.LookupString(44304), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.SizableToolWindow;
        IsLocked = true;
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new Size(370, 305);
        Name = StringResolver.LookupString(4082);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        bottomPanel.ResumeLayout(false);
        bottomPanel.PerformLayout();
        ResumeLayout(false);
    }
}
