using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Core;

internal sealed class FramingEditor : UserControl
{
    private MessageFraming _Framing;

    private const string CustomFramingTitle = "<Custom Framing>";

    private bool _Loading;

    private readonly DataTable _StringsToReplace = new DataTable();

    private IContainer components;
    private ComboBox _DropDownList;
    private Label _StartFramingLabel;
    private Label _StartHl7Label;
    private Label _EndFramingLabel;
    private ZensaLorDataGridView _ReplaceWithDataGridView;
    private Label _SeparatorLabel;
    private Label _EncodingLabel;
    private EncodingPicker _EditorPanel;
    private Label _FramingLabel;
    private TableLayoutPanel _TableLayoutPanel;
    private Label _ReplaceHeaderLabel;
    private ToolTip _ToolTip;
    private TextBox _StartFramingTextBox;
    private TextBox _StartHl7TextBox;
    private TextBox _EndFramingTextBox;
    private Label _HeaderLabel;

    public FramingEditor()
    {
        InitializeComponent();
        // Column order is relied on: OnDlgUpdate reads by index 0, 1 and 2, and NewReplacement
        // builds its rows in the same order.
        _StringsToReplace.Columns.Add("Replace");
        _StringsToReplace.Columns.Add("Replace With");
        _StringsToReplace.Columns.Add("Isregex", typeof(bool));
    }

    #region Overrides.

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        _DropDownList.DisplayMember = "Name";
        foreach (var framing in MessageFraming.CommonFramings.OrderBy(f => f.Name))
            _DropDownList.Items.Add(framing);
        _DropDownList.Items.Add(CustomFramingTitle);
        // The drop-down items exist only from this point on, so the match is redone here. The text
        // boxes were already filled when Framing was set.
        if (_Framing != null)
            UpdateDlg(false);
        else
            _DropDownList.SelectedItem = MessageFraming.Default;

        // Bound without its new row: Mono's column autosize would read cells that row lacks. Bound once the framing's
        // replacements are in: Mono's grid does not follow rows that are cleared and added again.
        _ReplaceWithDataGridView.AllowUserToAddRows = false;
        _ReplaceWithDataGridView.DataSource = _StringsToReplace;
        _ReplaceWithDataGridView.AllowUserToAddRows = true;

        // Two OnDlgUpdate overloads exist. TextChanged binds to the EventArgs one, which reads the
        // start framing, and RowChanged/RowDeleted bind to the DataRowChangeEventArgs one, which
        // rebuilds the replacements.
        _StartFramingTextBox.TextChanged += OnDlgUpdate;
        _StartHl7TextBox.TextChanged += OnStartHl7Update;
        _EndFramingTextBox.TextChanged += OnEndFramingUpdate;
        _DropDownList.SelectedIndexChanged += OnFramingChanged;

        _StringsToReplace.RowChanged += OnDlgUpdate;
        _StringsToReplace.RowDeleted += OnDlgUpdate;

        _EditorPanel.ChangeContentLanguage += OnEncodingChanged;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    #endregion Overrides.

    #region Propertys.

    /// <summary>
    /// Gets or sets the message framing edited by this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public MessageFraming Framing
    {
        get { return _Framing; }
        set
        {
            if (value != null)
            {
                // A copy is kept so that edits in the dialog never alter the caller's object. A
                // null value is ignored and the current framing stays.
                _Framing = value.Clone();
                UpdateDlg(true);
            }
        }
    }
    #endregion Propertys.

    #region Private members.

    /// <summary>
    /// This method tests if the given item has the same beging
    /// and ending framing information, starting message and string replacements.
    /// </summary>
    /// <param name="framing">The MessageFraming to compare against.</param>
    /// <param name="item">The item that we want to test.</param>
    /// <returns>True if the item is a message framing EqualTo the
    /// given message framing.</returns>
    private bool TestFraming(MessageFraming framing, object item)
    {
        var NewItem = item as MessageFraming;
        if (NewItem == null) return false;
        // A listed framing matches only if its string replacements are also equal, in the same
        // order.
        return NewItem.Equals(framing, true) &&
            NewItem.StringReplacement.SequenceEqual(framing.StringReplacement);
    }

    /// <summary>
    /// This private method will update the dlg to ensure that the user is shown
    /// the current Framing and selects the matching framing type from the dropdown.
    /// </summary>
    /// <param name="ResetFraming">
    /// A boolean value used to determine if the framing text boxes in the dialog
    /// should be updated.
    /// </param>
    private void UpdateDlg(bool ResetFraming)
    {
        // UpdateDlg writes to the text boxes, the drop-down and the table, and each of these
        // raises events whose handlers call back here or write into _Framing. The flag makes those
        // handlers return until the dialog shows _Framing again.
        if (_Loading) return;
        _Loading = true;

        // If the selected item already equals _Framing, the drop-down is left alone. Otherwise the
        // first matching item is chosen, or the custom entry if none matches.
        var _CurrentFraming = _Framing.Equals(_DropDownList.SelectedItem);

        if (!_CurrentFraming)
        {
            // See if a message framing matches the settings.
            var NewFraming = _DropDownList.Items.Cast<Object>().Where(IsCurrentFraming).FirstOrDefault();
            // Changing the selection in code must not run OnFramingChanged, which would replace
            // _Framing with a clone of the matched item.
            _DropDownList.SelectedIndexChanged -= OnFramingChanged;
            _DropDownList.SelectedItem = NewFraming ?? CustomFramingTitle;
            _DropDownList.SelectedIndexChanged += OnFramingChanged;
        }

        if (ResetFraming)
        {
            _StartFramingTextBox.Text = HexString.ToDisplayString(_Framing.StartFrameBytes);
            _StartHl7TextBox.Text = HexString.ToDisplayString(_Framing.StartMessageBytes);
            _EndFramingTextBox.Text = HexString.ToDisplayString(_Framing.EndFrameBytes);
        }
        UpdateTestFraming();
        _EditorPanel.SetEditorLanguage(_Framing.Encoding);
        // Clearing and re-adding rows raises RowDeleted/RowChanged. OnDlgUpdate ignores them while
        // _Loading is set, so _Framing.StringReplacement is not overwritten with a half-built
        // list.
        _StringsToReplace.Clear();
        _Framing.StringReplacement.ForEach(NewReplacement);
        _Loading = false;
    }

    /// <summary>
    /// Builds a text summary of the current Framing.
    /// </summary>
    private void UpdateTestFraming()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendFormat("Preamble: {0}, EOF: {1}", HexString.ToDisplayStringAlt(_Framing.Preamble), HexString.ToDisplayStringAlt(_Framing.EndFrameBytes));
        sb.AppendFormat(", EOM: {0}", HexString.ToDisplayStringAlt(_Framing.StartMessageBytes));
    }
    #endregion Private members.

    #region Event handler.
    /// <summary>
    /// Updates the string replacements of <see cref="_Framing"/> by observing
    /// changes in the dlg settings.
    /// </summary>
    private void OnDlgUpdate(object sender, DataRowChangeEventArgs e)
    {
        if (_Loading) return;
        var repl = new List<StringReplacement>(_StringsToReplace.Rows.Count);
        foreach (DataRow Row in _StringsToReplace.Rows)
        {
            // A row added in the grid can leave Isregex as DBNull, which counts as false.
            var replaceRegex = !Row.IsNull(2) && (Boolean)Row[2];
            var toReplace = replaceRegex
                ? Row[0].ToString()
                : Regex.Unescape(Row[0].ToString());
            var toReplaceWith = replaceRegex
                ? Row[1].ToString()
                : Regex.Unescape(Row[1].ToString());
            repl.Add(new StringReplacement(toReplace, toReplaceWith, replaceRegex));
        }
        // The list is rebuilt from every row in grid order on each change. Order matters because
        // TestFraming compares replacements with SequenceEqual.
        _Framing.StringReplacement = repl;
    }

    /// <summary>
    /// Escape a string and replace its control characters by their unicode value.
    /// </summary>
    /// <param name="txt">String to controlify.</param>
    /// <returns>Controlified string</returns>
    private string Controlify(string txt)
    {
        txt = Regex.Escape(txt);
        var sb = new StringBuilder(txt.Length * 2);
        foreach (var c in txt)
        {
            if (!Char.IsControl(c)) sb.Append(c);
            else
            {
                int i = c;
                sb.AppendFormat("\\u{0:x4}", i);
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Updates the <see cref="_Framing"/> Start Framing by observing changes in the 
    /// dlg settings.
    /// </summary>
    private void OnDlgUpdate(object sender, System.EventArgs e)
    {
        if (_Loading) return;
        // This runs on every keystroke. false keeps the text box being typed in from being
        // rewritten while the drop-down selection is re-matched.
        _Framing.StartFrameBytes = HexString.DecodeToArray(_StartFramingTextBox.Text);
        UpdateDlg(false);
    }

    /// <summary>
    /// Updates the <see cref="_Framing"/> Start of Message by observing changes
    /// in the dlg settings.
    /// </summary>
    private void OnStartHl7Update(object sender, System.EventArgs e)
    {
        if (_Loading) return;
        _Framing.StartMessageBytes = HexString.DecodeToArray(_StartHl7TextBox.Text);
        UpdateDlg(false);
    }

    /// <summary>
    /// Updates the <see cref="_Framing"/> EOF by observing changes
    /// in the dlg settings.
    /// </summary>
    private void OnEndFramingUpdate(object sender, System.EventArgs e)
    {
        if (_Loading) return;
        _Framing.EndFrameBytes = HexString.DecodeToArray(_EndFramingTextBox.Text);
        UpdateDlg(false);
    }

    /// <summary>
    /// Tests whether the given item matches the current <see cref="_Framing"/>.
    /// </summary>
    private bool IsCurrentFraming(object item)
    {
        return TestFraming(_Framing, item);
    }

    /// <summary>
    /// Adds a row for the given replacement to <see cref="_StringsToReplace"/>.
    /// </summary>
    private void NewReplacement(StringReplacement replacement)
    {
        var repl = new object[]
        {
            replacement.IsRegex
                ? replacement.ToReplace
                : Controlify(replacement.ToReplace),
            replacement.IsRegex
                ? replacement.ReplaceWith
                : Controlify(replacement.ReplaceWith),
            replacement.IsRegex
        };
        _StringsToReplace.Rows.Add(repl);
    }

    /// <summary>
    /// Called when ever the message framing is changed by the user
    /// using the drop drown box by the user.  This call back will
    /// stop if we are loading the dlg otherwise we update the framing settings.
    /// </summary>
    private void OnFramingChanged(object sender, EventArgs e)
    {
        if (_Loading) return;
        if (_DropDownList.SelectedItem is MessageFraming framing)
        {
            // The items are the shared entries of MessageFraming.CommonFramings. Editing a clone
            // keeps those entries unchanged.
            _Framing = framing.Clone();
            UpdateDlg(true);
        }
    }

    /// <summary>
    /// Updates the <see cref="_Framing"/> encoding by observing changes
    /// in the dlg settings.
    /// </summary>
    private void OnEncodingChanged(object sender, EventArgs e)
    {
        if (_Loading) return;
        // The encoding picker's change is copied into _Framing, and the drop-down is then
        // re-matched to it.
        _Framing.Encoding = _EditorPanel.GetEncodingEditor().GetEncoding();
        UpdateDlg(false);
    }
    #endregion Event handler.

    #region Component Designer generated code.

    private void InitializeComponent()
    {
        components = new Container();
        _DropDownList = new ComboBox();
        _StartFramingLabel = new Label();
        _StartHl7Label = new Label();
        _EndFramingLabel = new Label();
        _SeparatorLabel = new Label();
        _EncodingLabel = new Label();
        _FramingLabel = new Label();
        _TableLayoutPanel = new TableLayoutPanel();
        _ReplaceHeaderLabel = new Label();
        _ReplaceWithDataGridView = new ZensaLorDataGridView();
        _HeaderLabel = new Label();
        _StartFramingTextBox = new TextBox();
        _StartHl7TextBox = new TextBox();
        _EndFramingTextBox = new TextBox();
        _EditorPanel = new EncodingPicker();
        _ToolTip = new ToolTip(components);
        _TableLayoutPanel.SuspendLayout();
        ((ISupportInitialize)_ReplaceWithDataGridView).BeginInit();
        this.SuspendLayout();

        _DropDownList.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        _TableLayoutPanel.SetColumnSpan(_DropDownList, 3);
        _DropDownList.DropDownStyle = ComboBoxStyle.DropDownList;
        _DropDownList.FormattingEnabled = true;
        _DropDownList.Location = new Point(118, 31);
        _DropDownList.Margin = new Padding(10, 3, 3, 3);
        _DropDownList.MaxDropDownItems = 20;
        _DropDownList.Name = StringResolver.LookupString(80586);
        _DropDownList.Size = new Size(565, 33);
        _DropDownList.TabIndex = 1;

        _StartFramingLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        _StartFramingLabel.AutoSize = true;
        _TableLayoutPanel.SetColumnSpan(_StartFramingLabel, 3);
        _StartFramingLabel.Location = new Point(3, 102);
        _StartFramingLabel.Name = StringResolver.LookupString(40550);
        _StartFramingLabel.Size = new Size(124, 25);
        _StartFramingLabel.TabIndex = 5;
        _StartFramingLabel.Text = StringResolver.LookupString(6375);

        _StartHl7Label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        _StartHl7Label.AutoSize = true;
        _StartHl7Label.Location = new Point(340, 102);
        _StartHl7Label.Name = StringResolver.LookupString(40543);
        _StartHl7Label.Size = new Size(115, 25);
        _StartHl7Label.TabIndex = 29;
        _StartHl7Label.Text = StringResolver.LookupString(80559);

        _EndFramingLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        _EndFramingLabel.AutoSize = true;
        _EndFramingLabel.Location = new Point(732, 102);
        _EndFramingLabel.Name = StringResolver.LookupString(40568);
        _EndFramingLabel.Size = new Size(117, 25);
        _EndFramingLabel.TabIndex = 7;
        _EndFramingLabel.Text = StringResolver.LookupString(6379);

        _SeparatorLabel.AutoSize = true;
        _SeparatorLabel.Font = new Font(StringResolver.LookupString(44304), 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        _SeparatorLabel.Location = new Point(689, 127);
        _SeparatorLabel.Name = StringResolver.LookupString(33145);
        _SeparatorLabel.Size = new Size(37, 30);
        _SeparatorLabel.TabIndex = 24;
        _SeparatorLabel.Text = StringResolver.LookupString(34490);
        _SeparatorLabel.TextAlign = ContentAlignment.MiddleCenter;

        _EncodingLabel.Anchor = AnchorStyles.Left;
        _EncodingLabel.AutoSize = true;
        _EncodingLabel.Location = new Point(3, 71);
        _EncodingLabel.Name = StringResolver.LookupString(33036);
        _EncodingLabel.Size = new Size(102, 25);
        _EncodingLabel.TabIndex = 35;
        _EncodingLabel.Text = StringResolver.LookupString(1976);
        _EncodingLabel.TextAlign = ContentAlignment.MiddleLeft;

        _FramingLabel.Anchor = AnchorStyles.Left;
        _FramingLabel.AutoSize = true;
        _FramingLabel.Location = new Point(3, 35);
        _FramingLabel.Name = StringResolver.LookupString(40489);
        _FramingLabel.Size = new Size(85, 25);
        _FramingLabel.TabIndex = 36;
        _FramingLabel.Text = StringResolver.LookupString(80564);
        _FramingLabel.TextAlign = ContentAlignment.MiddleLeft;

        _TableLayoutPanel.ColumnCount = 6;
        _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.07692F));
        _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38.46154F));
        _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        _TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38.46154F));
        _TableLayoutPanel.Controls.Add(_ReplaceHeaderLabel, 0, 8);
        _TableLayoutPanel.Controls.Add(_ReplaceWithDataGridView, 0, 9);
        _TableLayoutPanel.Controls.Add(_StartFramingLabel, 0, 5);
        _TableLayoutPanel.Controls.Add(_EncodingLabel, 0, 3);
        _TableLayoutPanel.Controls.Add(_StartHl7Label, 3, 5);
        _TableLayoutPanel.Controls.Add(_FramingLabel, 0, 2);
        _TableLayoutPanel.Controls.Add(_SeparatorLabel, 4, 6);
        _TableLayoutPanel.Controls.Add(_EndFramingLabel, 5, 5);
        _TableLayoutPanel.Controls.Add(_HeaderLabel, 0, 0);
        _TableLayoutPanel.Controls.Add(_StartFramingTextBox, 0, 6);
        _TableLayoutPanel.Controls.Add(_StartHl7TextBox, 3, 6);
        _TableLayoutPanel.Controls.Add(_EndFramingTextBox, 5, 6);
        _TableLayoutPanel.Controls.Add(_DropDownList, 1, 2);
        _TableLayoutPanel.Controls.Add(_EditorPanel, 1, 3);
        _TableLayoutPanel.Dock = DockStyle.Fill;
        _TableLayoutPanel.Location = new Point(0, 0);
        _TableLayoutPanel.Name = StringResolver.LookupString(43396);
        _TableLayoutPanel.RowCount = 10;
        _TableLayoutPanel.RowStyles.Add(new RowStyle());
        _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        _TableLayoutPanel.RowStyles.Add(new RowStyle());
        _TableLayoutPanel.RowStyles.Add(new RowStyle());
        _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        _TableLayoutPanel.RowStyles.Add(new RowStyle());
        _TableLayoutPanel.RowStyles.Add(new RowStyle());
        _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        _TableLayoutPanel.RowStyles.Add(new RowStyle());
        _TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _TableLayoutPanel.Size = new Size(1080, 600);
        _TableLayoutPanel.TabIndex = 30;

        _ReplaceHeaderLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        _ReplaceHeaderLabel.AutoSize = true;
        _TableLayoutPanel.SetColumnSpan(_ReplaceHeaderLabel, 4);
        _ReplaceHeaderLabel.Font = new Font(StringResolver.LookupString(44304), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        _ReplaceHeaderLabel.Location = new Point(3, 166);
        _ReplaceHeaderLabel.Name = StringResolver.LookupString(80572);
        _ReplaceHeaderLabel.Size = new Size(234, 26);
        _ReplaceHeaderLabel.TabIndex = 31;
        _ReplaceHeaderLabel.Text = StringResolver.LookupString(80520);

        _ReplaceWithDataGridView.AllowMoveRows = false;
        _ReplaceWithDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        _ReplaceWithDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        _ReplaceWithDataGridView.ColumnHeadersHeight = 25;
        _TableLayoutPanel.SetColumnSpan(_ReplaceWithDataGridView, 6);
        _ReplaceWithDataGridView.Dock = DockStyle.Fill;
        _ReplaceWithDataGridView.Location = new Point(3, 195);
        _ReplaceWithDataGridView.MinimumSize = new Size(0, 75);
        _ReplaceWithDataGridView.Name = StringResolver.LookupString(80484);
        _ReplaceWithDataGridView.RowHeadersWidth = 12;
        _ReplaceWithDataGridView.RowTemplate.Height = 25;
        _ReplaceWithDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        _ReplaceWithDataGridView.Size = new Size(1074, 402);
        _ReplaceWithDataGridView.TabIndex = 8;

        _HeaderLabel.AutoSize = true;
        _TableLayoutPanel.SetColumnSpan(_HeaderLabel, 4);
        _HeaderLabel.Font = new Font(StringResolver.LookupString(44304), 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        _HeaderLabel.Location = new Point(3, 0);
        _HeaderLabel.Name = StringResolver.LookupString(7344);
        _HeaderLabel.Size = new Size(201, 26);
        _HeaderLabel.TabIndex = 37;
        _HeaderLabel.Text = StringResolver.LookupString(80500);

        _StartFramingTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        _TableLayoutPanel.SetColumnSpan(_StartFramingTextBox, 2);
        _StartFramingTextBox.Location = new Point(3, 130);
        _StartFramingTextBox.Name = StringResolver.LookupString(80452);
        _StartFramingTextBox.Size = new Size(311, 31);
        _StartFramingTextBox.TabIndex = 38;
        _StartFramingTextBox.WordWrap = false;

        _StartHl7TextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        _StartHl7TextBox.Location = new Point(340, 130);
        _StartHl7TextBox.Name = StringResolver.LookupString(80470);
        _StartHl7TextBox.Size = new Size(343, 31);
        _StartHl7TextBox.TabIndex = 39;

        _EndFramingTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        _EndFramingTextBox.Location = new Point(732, 130);
        _EndFramingTextBox.Name = StringResolver.LookupString(80422);
        _EndFramingTextBox.Size = new Size(345, 31);
        _EndFramingTextBox.TabIndex = 40;

        _EditorPanel.AutoSize = true;
        _TableLayoutPanel.SetColumnSpan(_EditorPanel, 3);
        _EditorPanel.Dock = DockStyle.Fill;
        _EditorPanel.Location = new Point(118, 70);
        _EditorPanel.Margin = new Padding(10, 3, 3, 0);
        _EditorPanel.MinimumSize = new Size(100, 30);
        _EditorPanel.Name = StringResolver.LookupString(1935);
        _EditorPanel.Size = new Size(565, 30);
        _EditorPanel.TabIndex = 34;

        this.AutoScaleMode = AutoScaleMode.None;
        this.AutoSize = true;
        this.Controls.Add(_TableLayoutPanel);
        this.Name = StringResolver.LookupString(80426);
        this.Size = new Size(1080, 600);
        _TableLayoutPanel.ResumeLayout(false);
        _TableLayoutPanel.PerformLayout();
        ((ISupportInitialize)_ReplaceWithDataGridView).EndInit();
        this.ResumeLayout(false);
    }

    #endregion Component Designer generated code.
}

/// <summary>
/// A <see cref="DataGridViewImageColumn"/> class for drawing a progress bar in a cell.
/// </summary>
/// <seealso cref="DataGridViewImageColumn" />
/// <seealso cref="ProgressCell" />
internal sealed class ProgressColumn : DataGridViewImageColumn
{

    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressColumn"/> class.
    /// </summary>
    public ProgressColumn()
    {
        // Every cell of this column is a ProgressCell and paints its int value as a bar.
        this.CellTemplate = new ProgressCell();
    }
}

/// <summary>
/// A <see cref="DataGridViewImageCell"/> to draw progress bars in the cell.
/// </summary>
/// <seealso cref="DataGridViewImageCell" />
internal sealed class ProgressCell : DataGridViewImageCell
{
    /// <summary>Empty image returned as the formatted value.</summary>
    private static readonly Image emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

    /// <summary>
    /// Initializes a new instance of the <see cref="ProgressCell"/> class.
    /// </summary>
    public ProgressCell()
    {
        // Paint unboxes the value with (int), so it must hold an int or null.
        this.ValueType = typeof(int);
    }

    /// <summary>
    /// Gets the value of the <see cref="T:System.Windows.Forms.DataGridViewCell"/> and applies formatting, if specified.
    /// </summary>
    /// <param name="value">The value to be formatted.</param>
    /// <param name="rowIndex">The ordinal row index of the <see cref="T:System.Windows.Forms.DataGridViewCell"/>.</param>
    /// <param name="cellStyle">Ignored.</param>
    /// <param name="valueTypeConverter">Ignored.</param>
    /// <param name="formattedValueTypeConverter">Ignored.</param>
    /// <param name="context">A bitwise combination of <see cref="T:System.Windows.Forms.DataGridViewDataErrorContexts"/>
    /// flags that specifies the context in which the data is being formatted.</param>
    /// <returns>
    /// The empty <see cref="T:System.Drawing.Image"/> to draw the progress.
    /// </returns>
    protected override object GetFormattedValue(
        Object value,
        int rowIndex,
        ref DataGridViewCellStyle cellStyle,
        TypeConverter valueTypeConverter,
        TypeConverter formattedValueTypeConverter,
        DataGridViewDataErrorContexts context)
    {
        // The image cell needs an image to format. A shared 1x1 blank one is returned and the bar
        // is drawn in Paint instead.
        return emptyImage;
    }

    /// <summary>
    /// Draws the <see cref="T:System.Windows.Forms.DataGridViewCell"/> and its content.
    /// </summary>
    /// <param name="g">The <see cref="T:System.Drawing.Graphics"/> used to paint the
    /// <see cref="T:System.Windows.Forms.DataGridViewCell"/>.</param>
    /// <param name="clipBounds">A <see cref="T:System.Drawing.Rectangle"/> that represents
    /// the area of the <see cref="T:System.Windows.Forms.DataGridView"/> that needs to be repainted.</param>
    /// <param name="cellBounds">A <see cref="T:System.Drawing.Rectangle"/> that contains the
    /// bounds of the <see cref="T:System.Windows.Forms.DataGridViewCell"/> that is being painted.</param>
    /// <param name="rowIndex">The row index of the cell that is being painted.</param>
    /// <param name="cellState">A bitwise combination of <see cref="T:System.Windows.Forms.DataGridViewElementStates"/>
    /// values that specifies the state of the cell.</param>
    /// <param name="value">The data of the <see cref="T:System.Windows.Forms.DataGridViewCell"/>
    /// that is being painted.</param>
    /// <param name="formattedValue">The formatted data of the
    /// <see cref="T:System.Windows.Forms.DataGridViewCell"/> that is being painted.</param>
    /// <param name="errorText">An error message that is associated with the
    /// cell.</param>
    /// <param name="cellStyle">The <see cref="T:System.Windows.Forms.DataGridViewCellStyle"/>
    /// of the <see cref="T:System.Windows.Forms.DataGridViewCell"/> that is being painted.</param>
    /// <param name="advancedBorderStyle">The <see cref="T:System.Windows.Forms.DataGridViewAdvancedBorderStyle"/>
    /// that represents the advanced border style for the cell.</param>
    /// <param name="paintParts">A bitwise combination of the
    /// <see cref="T:System.Windows.Forms.DataGridViewPaintParts"/> values that specifies the parts
    /// of the cell to paint.</param>
    protected override void Paint(
        Graphics g, 
        Rectangle clipBounds, 
        Rectangle cellBounds,
        int rowIndex, 
        DataGridViewElementStates cellState, 
        Object value,
        Object formattedValue, 
        string errorText, 
        DataGridViewCellStyle cellStyle,
        DataGridViewAdvancedBorderStyle advancedBorderStyle, 
        DataGridViewPaintParts paintParts)
    {
        Object progressVal = value;
        // A null value is drawn as 0%.
        int percentage = (progressVal == null) ? 0 : (int)value;
        // Example: 45 gives 0.45.
        float percentVal = (float)percentage / 100.0f;
        Brush foreBrush = new SolidBrush(cellStyle.ForeColor);

        base.Paint(
            g, 
            clipBounds, 
            cellBounds,
           rowIndex, 
           cellState, 
           value, 
           formattedValue,
           errorText, 
           cellStyle,
           advancedBorderStyle, 
           paintParts & (~DataGridViewPaintParts.ContentForeground));

        if (percentVal > 0.0)
        {
            // The bar is inset 2 px on each side. For a 100 px wide cell at 45%, the width is 0.45
            // * 100 - 4 = 41 px.
            g.FillRectangle(new SolidBrush(Color.FromArgb(163, 189, 242)),
                cellBounds.X + 2, cellBounds.Y + 2,
                Convert.ToInt32(percentVal * cellBounds.Width - 4),
                cellBounds.Height - 4);
            g.DrawString(percentage + "%", cellStyle.Font, foreBrush,
                cellBounds.X + 6, cellBounds.Y + 2);
        }
        else
        {
            // At 0% the text is drawn only when the grid has a current row. That row uses the
            // selection fore color so the text stays readable on the highlight.
            if (this.DataGridView.CurrentRow != null)
            {
                if (this.DataGridView.CurrentRow.Index == rowIndex)
                    g.DrawString(percentage + "%", cellStyle.Font,
                        new SolidBrush(cellStyle.SelectionForeColor), cellBounds.X + 6,
                        cellBounds.Y + 2);
                else
                    g.DrawString(percentage + "%", cellStyle.Font, foreBrush,
                        cellBounds.X + 6, cellBounds.Y + 2);
            }
        }
    }
}
