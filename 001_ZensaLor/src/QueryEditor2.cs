/*
 * Wraps an HL7 search form: the user picks a path in findPathControl, a match kind from the radio
 * buttons, and a value in findComboBox, and the Query property turns that state into a
 * MessageQuery. ActivateExecQueryType is the central state rule. It runs whenever a radio button,
 * the path or the regex box changes, and decides which options are enabled and which one is
 * checked. ValidateCombobox stores any regex error in findErrorProvider, and Query reads that
 * error back to refuse building a query. Host must be set before path lookups or view-state
 * updates reach the control, and UpdateHistory keeps the value history behind the combo box.
 */
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal sealed partial class QueryEditor2
{
    /// <summary>
    /// Bound as the combo box's DataSource, so edits here show up in its drop-down. UpdateHistory
    /// keeps it newest-first and caps it at 10 entries.
    /// </summary>
    private readonly BindingList<string> lastSearches = new BindingList<string>();
    private AppContext host;

    public QueryEditor2()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the enabled and checked states match the designer's
        // initial choices before any event fires.
        this.ActivateExecQueryType();
        findPathControl.LookupRequested += this.OnPathLookupRequested;
        findComboBox.DataSource = this.lastSearches;
        findComboBox.TextChanged += this.OnFindComboBoxTextChanged;
        // The regex menu items insert their Tag when one is set and fall back to
        // ShortcutKeyDisplayString otherwise. Items built without a Tag therefore insert their
        // displayed shortcut text.
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11079)) { ShortcutKeyDisplayString = StringResolver.LookupString(11082), Tag = (object)StringResolver.LookupString(36549) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11100)) { ShortcutKeyDisplayString = StringResolver.LookupString(11040), Tag = (object)StringResolver.LookupString(36535) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11058)) { ShortcutKeyDisplayString = StringResolver.LookupString(11014), Tag = (object)StringResolver.LookupString(32885) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11016)) { ShortcutKeyDisplayString = StringResolver.LookupString(36449) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11034)) { ShortcutKeyDisplayString = StringResolver.LookupString(36435) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripSeparator());
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11502)) { ShortcutKeyDisplayString = StringResolver.LookupString(11513), Tag = (object)StringResolver.LookupString(11469) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11479)) { ShortcutKeyDisplayString = StringResolver.LookupString(11481), Tag = (object)StringResolver.LookupString(11427) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11424)) { ShortcutKeyDisplayString = StringResolver.LookupString(11451), Tag = (object)StringResolver.LookupString(36764) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11394)) { ShortcutKeyDisplayString = StringResolver.LookupString(11366), Tag = (object)StringResolver.LookupString(36689) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripSeparator());
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11372)) { ShortcutKeyDisplayString = StringResolver.LookupString(11340) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11337)) { ShortcutKeyDisplayString = StringResolver.LookupString(11316) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11313)) { ShortcutKeyDisplayString = StringResolver.LookupString(11271) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11268)) { ShortcutKeyDisplayString = StringResolver.LookupString(11286) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11283)) { ShortcutKeyDisplayString = StringResolver.LookupString(36850) });
        this.searchInSeparatedMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11288)) { ShortcutKeyDisplayString = StringResolver.LookupString(11765) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11762)) { ShortcutKeyDisplayString = StringResolver.LookupString(11774) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(34589)) { ShortcutKeyDisplayString = StringResolver.LookupString(11722) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11689)) { ShortcutKeyDisplayString = StringResolver.LookupString(11696) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11590)) { ShortcutKeyDisplayString = StringResolver.LookupString(11595) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11527)) { ShortcutKeyDisplayString = StringResolver.LookupString(11534) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripSeparator());
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(12019)) { ShortcutKeyDisplayString = StringResolver.LookupString(11982) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11943)) { ShortcutKeyDisplayString = StringResolver.LookupString(11944) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11927)) { ShortcutKeyDisplayString = StringResolver.LookupString(11932) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11894)) { ShortcutKeyDisplayString = StringResolver.LookupString(11899) });
        this.searchInSegmentFieldMenuStrip.Items.Add(new ToolStripMenuItem(StringResolver.LookupString(11852)) { ShortcutKeyDisplayString = StringResolver.LookupString(11859) });
        // Overrides the designer's LookupEnabled = true, so lookup starts switched off.
        this.findPathControl.LookupEnabled = false;
    }

    /// <summary>
    /// Moves the current text to the front of the history. Example: with [a, b, c] and text "c",
    /// index 2 is removed and reinserted, giving [c, a, b]. Text "a" at index 0 leaves the list
    /// unchanged. A new entry into a 10-item list makes 11, and the last item is dropped.
    /// </summary>
    public void UpdateHistory()
    {
        if (string.IsNullOrEmpty(this.findComboBox.Text))
        {
            return;
        }
        string text = this.findComboBox.Text;
        int index = this.lastSearches.IndexOf(text);
        if (index != 0)
        {
            if (index > 0)
            {
                this.lastSearches.RemoveAt(index);
            }
            this.lastSearches.Insert(0, text);
            if (this.lastSearches.Count > 10)
            {
                this.lastSearches.RemoveAt(this.lastSearches.Count - 1);
            }
        }
        // Reselects the first entry, which is always the current text once the list has been
        // reordered.
        this.findComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Handles view-state changes that Host subscribed to. A non-empty path is copied into the path
    /// editor, and the value at that path is copied into the combo box when a parsed message is
    /// present.
    /// </summary>
    private void OnViewStateChanged(object sender, PathMessageEventArgs e)
    {
        if (e.Path != HL7Path.Empty)
        {
            this.findPathControl.Path = e.Path;
        }
        if (!e.Path.IsEmpty() && e.Message != null && e.Message.HL7Message != null)
        {
            this.findComboBox.Text = e.Message.HL7Message[e.Path];
        }
    }

    /// <summary>
    /// Asks the host for the resolved path and accepts it only when messages exist, the index is
    /// non-negative and the path is non-empty. Focus returns to the path editor in every case, even
    /// without a host.
    /// </summary>
    private void OnPathLookupRequested(object sender, EventArgs e)
    {
        if (this.host != null)
        {
            PathLookupArgs args = this.host.Events.Request<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
            if (args.Messages != null && args.Index >= 0 && !args.Path.IsEmpty())
            {
                this.findPathControl.Path = args.Path;
                if (args.Message != null && args.Message.HL7Message != null)
                {
                    this.findComboBox.Text = args.Message.HL7Message[args.Path];
                }
            }
        }
        this.findPathControl.Select();
    }

    internal AppContext Host
    {
        get
        {
            return this.host;
        }
        // The first non-null assignment wins: once a host is stored, later sets return early, so
        // the ViewStateChanged subscription is made only once. Assigning null stores null and then
        // fails when Events is read.
        set
        {
            AppContext oldHost = this.host;
            if (oldHost != null)
            {
                return;
            }
            this.host = value;
            this.Host.Events.Subscribe<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, new System.EventHandler<PathMessageEventArgs>(this.OnViewStateChanged), HandlerType.UserInterfaceAsync, this);
        }
    }
    public void FocusValue()
    {
        this.ActivateExecQueryType();
        this.findComboBox.Select();
        this.findComboBox.SelectAll();
    }
    /// <summary>
    /// Only one button in the group is checked at a time. byTextRadioButton has no branch of its
    /// own, so with it checked the method falls through to Contains, the same result as
    /// foundInRadioButton.
    /// </summary>
    private QueryOperation ExecQueryType()
    {
        if (this.equalToRadioButton.Checked)
        {
            return QueryOperation.Equal;
        }
        if (this.foundInRadioButton.Checked)
        {
            return QueryOperation.Contains;
        }
        if (this.startWithRadioButton.Checked)
        {
            return QueryOperation.BeginWith;
        }
        if (this.endWithRadioButton.Checked)
        {
            return QueryOperation.EndWith;
        }
        if (this.lessRadioButton.Checked)
        {
            return QueryOperation.Less;
        }
        if (this.moreEqualsRadioButton.Checked)
        {
            return QueryOperation.MoreOrEqual;
        }
        if (this.lessEqualsRadioButton.Checked)
        {
            return QueryOperation.LessOrEqual;
        }
        return QueryOperation.Contains;
    }
    /// <summary>
    /// Returns null when the path is invalid or the combo box holds a regex error. An empty path
    /// means the search runs against HL7Path.MessagePath, the whole message.
    /// </summary>
    public MessageQuery Query
    {
        get
        {
            if (!this.findPathControl.HasValidPath)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(this.findErrorProvider.GetError(this.findComboBox)))
            {
                return null;
            }
            QueryOperation queryOperation = this.ExecQueryType();
            MessageQuery messageQuery = new MessageQuery();
            HL7Path path = this.findPathControl.Path;
            HL7Path where = path.IsEmpty() ? HL7Path.MessagePath : this.findPathControl.Path;
            messageQuery.And(where, queryOperation, this.findComboBox.Text, true, this.regexpCheckBox.Checked);
            return messageQuery;
        }
    }
    private void ActivateExecQueryType()
    {
        // The value box is disabled while Equal or Less is checked.
        this.findComboBox.Enabled = (!this.equalToRadioButton.Checked && !this.lessRadioButton.Checked);
        // The four comparison options need a valid path and are unavailable in regex mode.
        bool comparisonEnabled = this.findPathControl.HasValidPath && !this.regexpCheckBox.Checked;
        this.equalToRadioButton.Enabled = comparisonEnabled;
        this.lessRadioButton.Enabled = comparisonEnabled;
        this.moreEqualsRadioButton.Enabled = comparisonEnabled;
        this.lessEqualsRadioButton.Enabled = comparisonEnabled;
        if (this.findPathControl.HasValidPath)
        {
            // Contains and BeginWith also need a valid path and no regex. byText and endWith stay
            // enabled in every state, so one of them can always be chosen.
            this.foundInRadioButton.Enabled = !this.regexpCheckBox.Checked;
            this.startWithRadioButton.Enabled = !this.regexpCheckBox.Checked;
        }
        else
        {
            this.foundInRadioButton.Enabled = this.startWithRadioButton.Enabled = false;
        }
        // The two regex helper buttons are usable only in regex mode.
        this.searchInSeparatedButton.Enabled = this.searchInSegmentFieldButton.Enabled = this.regexpCheckBox.Checked;
        if (this.regexpCheckBox.Checked)
        {
            // In regex mode the two always-enabled buttons get different captions, and they switch
            // back when regex is turned off.
            this.byTextRadioButton.Text = StringResolver.LookupString(11809);
            this.endWithRadioButton.Text = StringResolver.LookupString(11819);
        }
        else
        {
            this.byTextRadioButton.Text = StringResolver.LookupString(10804);
            this.endWithRadioButton.Text = StringResolver.LookupString(10815);
        }
        // Moves the checked state off options that just became disabled. All radio buttons share
        // one layout panel and act as one group, so checking byText unchecks the rest. Example:
        // regex on with Equal checked sets byText true and clears Equal. Regex on with endWith
        // checked assigns false and leaves endWith checked.
        if (this.regexpCheckBox.Checked || (!this.findPathControl.HasValidPath && (this.equalToRadioButton.Checked || this.lessRadioButton.Checked || this.moreEqualsRadioButton.Checked || this.lessEqualsRadioButton.Checked)))
        {
            this.byTextRadioButton.Checked = !this.endWithRadioButton.Checked;
        }
    }

    private void OnRadioButtonCheckedChanged(object e, EventArgs a)
	{
		ActivateExecQueryType();
	}

	/// <summary>
	/// The path is replaced only when its segment or field differs, so a path differing in other
	/// parts only keeps the current editor path. The value is always overwritten.
	/// </summary>
	public void SetPath(HL7Path hl7Path, string value)
	{
		HL7Path hl7Path2 = findPathControl.Path;
		if (hl7Path2.Segment != hl7Path.Segment || hl7Path2.Field != hl7Path.Field)
		{
			findPathControl.Path = hl7Path;
		}
		findComboBox.Text = value;
	}

	private void OnPathControlTextChanged(object e, EventArgs a)
	{
		ActivateExecQueryType();
	}

	/// <summary>
	/// Builds a throwaway Regex only to test that the pattern parses. A failure writes the
	/// formatted exception message onto the combo box, which makes Query return null. Success, or
	/// regex mode being off, clears the error.
	/// </summary>
	private void ValidateCombobox()
	{
		if (regexpCheckBox.Checked)
		{
			try
			{
				new System.Text.RegularExpressions.Regex(findComboBox.Text, System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
			}
			catch (Exception ex)
			{
				findErrorProvider.SetError(findComboBox, string.Format(StringResolver.LookupString(10783), ex.Message));
				return;
			}
		}
		findErrorProvider.SetError(findComboBox, null);
	}

	private void OnFindComboBoxTextChanged(object e, EventArgs a)
	{
		ValidateCombobox();
	}

	/// <summary>
	/// Validation runs again because the same text may be valid as plain text but not as a regex.
	/// </summary>
	private void OnRegexpCheckBoxCheckedChanged(object e, EventArgs a)
	{
		ActivateExecQueryType();
		ValidateCombobox();
	}

	private void OnTextSearchMenuShowOnClick(object e, EventArgs a)
	{
		// The menu is placed at (0, Width) relative to the button. For the 23-pixel button that is
		// 23 pixels below its top-left corner.
		searchInSeparatedMenuStrip.Show(searchInSeparatedButton, new System.Drawing.Point(0, searchInSeparatedButton.Width));
	}

	private void OnTextSearchMenuSegmentFieldOnClick(object e, EventArgs a)
	{
		searchInSegmentFieldMenuStrip.Show(searchInSegmentFieldButton, new System.Drawing.Point(0, searchInSegmentFieldButton.Width));
	}

	/// <summary>
	/// Appends the item's insert text to the current value. Setting Checked first turns regex mode
	/// on, which also runs ActivateExecQueryType and validation when the box was unchecked. The
	/// text change then validates again.
	/// </summary>
	private void OnSeparatedMenuStripItemClicked(object e, ToolStripItemClickedEventArgs a)
	{
		ToolStripMenuItem toolStripMenuItem = a.ClickedItem as ToolStripMenuItem;
		if (toolStripMenuItem != null)
		{
			regexpCheckBox.Checked = true;
			findComboBox.Text += (toolStripMenuItem.Tag != null) ? (toolStripMenuItem.Tag as string) : toolStripMenuItem.ShortcutKeyDisplayString;
		}
	}

	/// <summary>
	/// Unlike the other menu, this replaces the whole value instead of appending.
	/// </summary>
	private void OnSegmentFieldStripItemClicked(object e, ToolStripItemClickedEventArgs a)
	{
		ToolStripMenuItem toolStripMenuItem = a.ClickedItem as ToolStripMenuItem;
		if (toolStripMenuItem != null)
		{
			regexpCheckBox.Checked = true;
			findComboBox.Text = (toolStripMenuItem.Tag != null) ? (toolStripMenuItem.Tag as string) : toolStripMenuItem.ShortcutKeyDisplayString;
		}
	}
}
