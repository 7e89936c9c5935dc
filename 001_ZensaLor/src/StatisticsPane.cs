/*
 * Shows, for one HL7 path of a message collection, how often each distinct value occurs, and lets
 * the user jump to or open the messages that hold a given value, any other value, an empty field
 * or a missing segment. The constructor looks up the field's documentation, creates the presenter
 * and starts the statistics run at once. ShowResults then stores the first result set, clears the
 * cached navigation list and rebuilds the grid columns and button captions. Every seek finds the
 * current position by publishing CollectionPagingArgs and reading back its PageSize, picks a
 * message key, and publishes a MessageSearchArgs for it. Every open publishes a new
 * MessageCollection on ExportOptionsEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZensaLor;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Devexpress;
using ZensaLor.Properties;
using ZensaLor.Views.Statistics;
using WeifenLuo.WinFormsUI.Docking;

internal sealed class StatisticsPane : DockableView
{
    /// <summary>
    /// One shared provider, used as the display format of the decoded column when the field's data
    /// type maps to DateTime.
    /// </summary>
    private static readonly DateFormats DateFormatProvider = new DateFormats();

    // menu entries of the column header and group panel menus that are hidden
    private static readonly int[] HiddenHeaderMenuItems = { 36, 37, 39, 76, 90, 94 };

    /// <summary>
    /// Created with this pane in the constructor and also exposed as Host; F5 and ClearData rerun
    /// its StartFieldStatistics.
    /// </summary>
    private readonly StatisticsQueryPresenter _simpleStatisticsPresenter;
    private readonly SimpleStatisticsQuery _query;
    private readonly ZensaLor.Profile.CodeTable _codeTable;
    /// <summary>
    /// Documentation of the queried path; it may be null, and then ShowResults adds no decoding and
    /// no code-table lookup.
    /// </summary>
    private readonly ZensaLor.Profile.Field _field;
    private readonly DockPanel _viewContainer;
    private readonly string _strPath;
    /// <summary>
    /// First result set of the latest ShowResults call; it stays null until results arrive, and the
    /// seek methods read it without a null check except SeekMissingSegment and SeekMissingField.
    /// </summary>
    private StatisticsQueryItemResults _currentResults;

    /// <summary>
    /// One message in the key-ordered navigation list built by ResolveMissingRows, paired with the
    /// value it holds at the queried path.
    /// </summary>
    private struct NavigationItem
    {
        private readonly int _msgRow;
        private readonly string _value;
        private readonly IMessage _message;

        public NavigationItem(int row, string value, IMessage message)
        {
            _msgRow = row;
            _value = value;
            _message = message;
        }

        /// <summary>
        /// Key of the message within the collection, which is also what the seek methods publish as
        /// the search target.
        /// </summary>
        public int Key
        {
            get { return _msgRow; }
        }

        /// <summary>
        /// Value at the path: null for a message missing the segment, an empty string for a message
        /// whose field is empty, and otherwise the counted value.
        /// </summary>
        public string Name
        {
            get { return _value; }
        }

        public IMessage Message
        {
            get { return _message; }
        }
    }

    private enum SeekDirection
    {
        Previous = 0,
        Next = 1,
    }

    /// <summary>
    /// Lazily built cache from ResolveMissingRows; ShowResults sets it to null so it is rebuilt
    /// from the new results.
    /// </summary>
    private List<NavigationItem> _missingRows;

    private IContainer components;
    private TableLayoutPanel rootLayout;
    private Button nextSegmentButton;
    private Button openMessageButton;
    private Button nextValueButton;
    private Button previousValueButton;
    private Button previousEmptyButton;
    private ToolTip toolTip1;
    private Button nextEmptyButton;
    private Button previousSegmentButton;
    private Button nextMsgButton;
    private Button previousMsgButton;
    private Button nextSelectedButton;
    private Button previousSelectedButton;
    private FillGridControl gridControl;
    private FillGridView gridView;
    private TableLayoutPanel findNextPreviousLayout;
    private ContextMenuStrip gridPopup;

    /// <summary>
    /// The designer settings run first, so the grid options set below override them; for example
    /// ShowIndicator ends up true although the designer sets it false.
    /// </summary>
    public StatisticsPane(AppContext controller, DockPanel viewContainer, SimpleStatisticsQuery query)
        : base(controller, viewContainer)
    {
        InitializeComponent();
        gridView.OptionsView.ColumnAutoWidth = false;
        gridView.OptionsView.ShowIndicator = true;
        gridView.OptionsView.EnableAppearanceEvenRow = true;
        gridView.OptionsView.EnableAppearanceOddRow = false;
        gridView.OptionsSelection.MultiSelect = true;
        gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
        gridView.OptionsCustomization.AllowQuickHideColumns = false;
        gridView.OptionsBehavior.AllowIncrementalSearch = true;

        gridView.DoubleClick += gridView_DoubleClick;
        gridView.RowStyle += gridView_RowStyle;
        gridView.SelectionChanged += gridView_SelectionChanged;

        _viewContainer = viewContainer;
        _query = query;

        // The deepest non-zero path level picks the icon, so a path with both a component and a
        // subcomponent gets the subcomponent icon.
        if (_query.Path.Subcomponent != 0)
            TabIcon = Resources.SubcomponentStats;
        else if (_query.Path.Component != 0)
            TabIcon = Resources.ComponentStats;
        else
            TabIcon = Resources.FieldStats;

        MakeButtonImageTransparent(nextValueButton);
        MakeButtonImageTransparent(previousValueButton);

        ZensaLor.Profile.IDocumentationProvider docProvider = HL7DocumentationProviderFactory.DocumentProvider(_query.MessageCollection);

        HL7Path path = _query.Path;

        // Fills _field through the out parameter; the description it returns is not used here.
        docProvider.GetPathDescription(out _field, path, false, string.Empty);

        // A code table is loaded only when the field names one, and ShowResults then prefers code
        // descriptions over type parsing.
        if (_field != null && _field.CodeTableName != null)
            _codeTable = docProvider.GetCodeTable(_field.CodeTableName);

        _strPath = docProvider.GetPathString(path, false, false);

        _simpleStatisticsPresenter = new StatisticsQueryPresenter(this);

        // Statistics start while the pane is still being built, before OnLoad has wired most of
        // the buttons.
        _simpleStatisticsPresenter.StartFieldStatistics();
    }

    protected override void OnLoad(EventArgs args)
    {
        base.OnLoad(args);

        // F5 reruns the query in place, and Escape closes the pane.
        RegisterShortcut(Keys.F5, _simpleStatisticsPresenter.StartFieldStatistics);
        RegisterShortcut(Keys.Escape, Close);

        gridControl.ContextMenuStrip = gridPopup;
        gridPopup.Opening += gridPopup_Opening;
        previousMsgButton.Click += previousMsgButton_Click;
        nextMsgButton.Click += nextMsgButton_Click;

        // Tooltips here are fixed for the pane's lifetime because they depend only on the path and
        // segment; value-specific tooltips are set later by UpdateButtonTooltips.
        toolTip1.SetToolTip(previousMsgButton, String.Format(StringResolver.LookupString(52020), _strPath));
        toolTip1.SetToolTip(nextMsgButton, String.Format(StringResolver.LookupString(51997), _strPath));

        previousEmptyButton.Click += previousEmptyButton_Click;
        nextEmptyButton.Click += nextEmptyButton_Click;
        toolTip1.SetToolTip(previousEmptyButton, String.Format(StringResolver.LookupString(52474), _strPath));
        toolTip1.SetToolTip(nextEmptyButton, String.Format(StringResolver.LookupString(52391), _strPath));

        nextSegmentButton.Click += nextSegmentButton_Click;
        previousSegmentButton.Click += previousSegmentButton_Click;

        toolTip1.SetToolTip(previousSegmentButton, String.Format(StringResolver.LookupString(52408), _query.Path.Segment));
        toolTip1.SetToolTip(nextSegmentButton, String.Format(StringResolver.LookupString(52334), _query.Path.Segment));

        previousSelectedButton.Click += previousSelectedButton_Click;
        nextSelectedButton.Click += nextSelectedButton_Click;
        gridView.PopupMenuShowing += gridView_PopupMenuShowing;
    }

    /// <summary>
    /// Paints selected or focused rows with the system highlight colours, but only when at most one
    /// row is selected.
    /// </summary>
    private void gridView_RowStyle(object sender, RowStyleEventArgs e)
    {
        if (gridView.SelectedRowsCount > 1)
            return;

        if (((e.State & GridRowCellState.Selected) != 0) || ((e.State & GridRowCellState.Focused) != 0))
        {
            e.Appearance.BackColor = SystemColors.Highlight;
            e.Appearance.ForeColor = SystemColors.HighlightText;
            e.Appearance.Options.UseBorderColor = true;
            // HighPriority lets this appearance win over the even-row appearance turned on in the
            // constructor.
            e.HighPriority = true;
        }
    }

    /// <summary>
    /// For row menus the row under the cursor is focused and the pane's own popup is shown; header
    /// and group menus keep the grid's menu with some entries hidden; every other menu type returns
    /// early.
    /// </summary>
    private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        switch (e.MenuType)
        {
            case GridMenuType.Row:
                {
                    // Focusing the row under the cursor makes GetSelectedValues fall back to it
                    // when nothing is selected.
                    GridHitInfo info = gridView.CalcHitInfo(e.Point);
                    gridView.FocusedRowHandle = info.RowHandle;
                    break;
                }

            // hide the header and group panel entries that don't apply to this grid
            case GridMenuType.Column:
            case GridMenuType.Group:
                foreach (DXMenuItem item in ((DXSubMenuItem) e.Menu).Items)
                {
                    // Only items whose Tag is a GridStringId can be matched; items with other tags
                    // are left visible.
                    if (item.Tag is GridStringId && HiddenHeaderMenuItems.Contains((int)(GridStringId)item.Tag))
                        item.Visible = false;
                }

                return;

            default:
                return;
        }

        gridPopup.Show(gridControl, e.Point);
    }

    /// <summary>
    /// Cancels the popup when no row is selected, so the menu never opens with nothing to act on;
    /// otherwise its items are rebuilt for the current selection.
    /// </summary>
    private void gridPopup_Opening(object sender, CancelEventArgs e)
    {
        if (gridView.SelectedRowsCount == 0)
        {
            e.Cancel = true;
            return;
        }

        CreateGridMenuItems();
    }

    private void gridView_SelectionChanged(Object sender, SelectionChangedEventArgs e)
    {
        UpdateButtonTooltips();
    }

    /// <summary>
    /// Builds a title such as "Stats, X/&lt;path&gt; (&lt;description&gt;). &lt;collection
    /// name&gt;" for prefix "Stats" and code "X".
    /// </summary>
    public static string BuildPathTitle(AppContext context, MessageCollection collection, HL7Path path, string prefix, string code)
    {
        var builder = new System.Text.StringBuilder();

        if (!String.IsNullOrEmpty(prefix))
        {
            builder.Append(prefix);

            // The code and its trailing slash appear only when a prefix is given as well.
            if (!String.IsNullOrEmpty(code))
            {
                builder.Append(", ");
                builder.Append(code);
                builder.Append('/');
            }
        }

        // Occurrences of ":0" are stripped from the path text; the description suffix is added
        // only when the documentation provider returns one.
        builder.Append(path.ToString(false, false).Replace(":0", ""));

        ZensaLor.Profile.Field field;
        string fieldDescription = context.DocumentationProvider.GetPathDescription(out field, path, false, "");

        if (!String.IsNullOrEmpty(fieldDescription))
            builder.AppendFormat(" ({0})", fieldDescription);

        builder.Append(". ");
        builder.Append(collection.Name);

        return builder.ToString();
    }

    /// <summary>
    /// Opens one collection per selected value, named "&lt;path&gt; &lt;value&gt;", rather than one
    /// combined collection.
    /// </summary>
    private void OpenMessages(IList<string> values)
    {
        // Values with no matching result entry are skipped, so a selection of three values of
        // which two match opens two collections.
        var matchingEntries = _currentResults.Results.Where(r => values.Contains(r.Value));

        foreach (var e in matchingEntries)
        {
            var path = String.Format("{0} {1}", _query.Path, e.Value);
            var cluster = new MessageCollection(e.Messages.Select(m => m.Value), path, e.Messages.Count);

            Workspace.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(cluster));
            // Lets the UI process pending messages between publications, so each new collection is
            // handled before the next is published.
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Opens a single collection holding the messages of all selected values, ordered by message
    /// key, in contrast to OpenMessages.
    /// </summary>
    private void FindMessagesByValue(IList<string> values)
    {
        var title = String.Format("{0}: [{1}]", _query.Path, values.Stringify(StringResolver.LookupString(34444)));
        // The collection is given this count, the sum of each matching entry's message count; for
        // example values with 4 and 6 messages give 10.
        int count = _currentResults.Results.Where(r => values.Contains(r.Value)).Sum(r => r.Messages.Count);
        var matchingMessages = _currentResults.Results.Where(r => values.Contains(r.Value)).SelectMany(m => m.Messages).OrderBy(x => x.Key).Select(m => m.Value);
        var cluster = new MessageCollection(matchingMessages, title, count);

        Workspace.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(cluster));
    }

    /// <summary>
    /// Builds, once per result set, a list of every counted message with its value: missing
    /// segments, then empty fields, then each value's messages, finally sorted by message key.
    /// </summary>
    private List<NavigationItem> ResolveMissingRows()
    {
        var rows = _missingRows;

        if (rows == null)
        {
            // The capacity is exactly the number of items added below, so the list does not grow
            // while it is filled.
            int capacity = _currentResults.MissingSegments.Count + _currentResults.MissingFields.Count + _currentResults.Results.Sum(r => r.Messages.Count);
            _missingRows = new List<NavigationItem>(capacity);
            // A null Name marks a missing segment and an empty Name an empty field, which is how
            // FindAnyValue and FindMissingPreviousAll tell them apart from real values.
            _missingRows.AddRange(_currentResults.MissingSegments.Select(m => new NavigationItem(m.Key, null, m.Value)));
            _missingRows.AddRange(_currentResults.MissingFields.Select(m => new NavigationItem(m.Key, "", m.Value)));

            foreach (var res in _currentResults.Results)
            {
                _missingRows.AddRange(res.Messages.Select(m => new NavigationItem(m.Key, res.Value, m.Value)));
            }

            // Sorting by key puts the list in message order, which the strictly-next and
            // strictly-previous scans depend on.
            _missingRows.Sort(m => m.Key);
        }

        return _missingRows;
    }

    /// <summary>
    /// Seeks a message whose value is not among the selected values; missing segments and empty
    /// fields count as other values unless their null or empty value is selected.
    /// </summary>
    private void FindOtherValue(SeekDirection direction)
    {
        var values = GetSelectedValues();

        if (values.Count == 0)
            return;

        // The PageSize of the returned args is taken as the current position that the search moves
        // away from.
        var current = Workspace.Events.Publish<CollectionPagingArgs>(TaskEventKeys.CollectionOpenedKey, this, new CollectionPagingArgs(Query.MessageCollection));

        int index = direction == SeekDirection.Next ? FindStrictlyNextEmpty(current.PageSize, values) : FindStrictlyPreviousEmpty(current.PageSize, values);

        // A negative result means nothing was found, and then nothing is published.
        if (index >= 0)
            Workspace.Events.Publish<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(_query.MessageCollection, index, _query.Path));
    }

    /// <summary>
    /// Seeks a message holding one of the selected values; a single value goes through that row's
    /// own message list instead of the merged navigation list.
    /// </summary>
    private void FindSelectedValue(SeekDirection direction)
    {
        var values = GetSelectedValues();

        if (values.Count == 0)
            return;

        if (values.Count == 1)
        {
            FindSingleValue(direction);
            return;
        }

        var current = Workspace.Events.Publish<CollectionPagingArgs>(TaskEventKeys.CollectionOpenedKey, this, new CollectionPagingArgs(Query.MessageCollection));

        // Several values are searched in the merged, key-sorted list built by ResolveMissingRows.
        int index = direction == SeekDirection.Next ? FindStrictlyNextRow(current.PageSize, values) : FindStrictlyPreviousRow(current.PageSize, values);

        if (index >= 0)
            Workspace.Events.Publish<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(_query.MessageCollection, index, _query.Path));
    }

    /// <summary>
    /// Seeks a message that has a real value, by skipping every row whose Name is null (missing
    /// segment) or empty (empty field).
    /// </summary>
    private void FindAnyValue(SeekDirection direction)
    {
        var values = new List<string>();
        values.Add(null);
        values.Add(string.Empty);

        var current = Workspace.Events.Publish<CollectionPagingArgs>(TaskEventKeys.CollectionOpenedKey, this, new CollectionPagingArgs(Query.MessageCollection));

        int index = direction == SeekDirection.Next ? FindStrictlyNextEmpty(current.PageSize, values) : FindStrictlyPreviousEmpty(current.PageSize, values);

        if (index >= 0)
            Workspace.Events.Publish<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(_query.MessageCollection, index, _query.Path));
    }

    /// <summary>
    /// Scans the key-sorted list forward from index strictlyAfter + 1 and returns the key of the
    /// first row whose Name is not in values, or -1 when none remains.
    /// </summary>
    private int FindStrictlyNextEmpty(int strictlyAfter, List<string> values)
    {
        var rows = ResolveMissingRows();

        // Guards a start below zero; a position of -1 still starts the scan at index 0.
        if (strictlyAfter + 1 < 0)
            return -1;

        // go forward
        for (int i = strictlyAfter + 1; i < rows.Count; i++)
        {
            // check this key
            var ctxt = rows[i];

            // For example with names A, null, B, A at indexes 0 to 3, values {null, ""} and
            // strictlyAfter 0, index 1 is skipped and the key of index 2 is returned.
            if (values.Contains(ctxt.Name) == false)
                return ctxt.Key;
        }

        // couldnt find it
        return -1;
    }

    /// <summary>
    /// Same forward scan as FindStrictlyNextEmpty, but returns the first row whose Name is in
    /// values.
    /// </summary>
    private int FindStrictlyNextRow(int strictlyAfter, List<string> values)
    {
        var rows = ResolveMissingRows();

        if (strictlyAfter + 1 < 0)
            return -1;

        // go forward
        for (int i = strictlyAfter + 1; i < rows.Count; i++)
        {
            // check this key
            var ctxt = rows[i];

            if (values.Contains(ctxt.Name))
                return ctxt.Key;
        }

        // couldnt find it
        return -1;
    }

    /// <summary>
    /// Scans backward from index strictlyAfter - 1 to 0 and returns the key of the first row whose
    /// Name is not in values, or -1.
    /// </summary>
    private int FindStrictlyPreviousEmpty(int strictlyAfter, List<string> values)
    {
        var rows = ResolveMissingRows();

        // Prevents indexing past the end: with 5 rows and strictlyAfter 7, the start index 6 is
        // out of range, so -1 is returned.
        if (strictlyAfter - 1 >= rows.Count)
            return -1;

        // go back
        for (int i = strictlyAfter - 1; i >= 0; i--)
        {
            // check this key
            var ctxt = rows[i];

            if (values.Contains(ctxt.Name) == false)
                return ctxt.Key;
        }

        // couldnt find it
        return -1;
    }

    /// <summary>
    /// Same backward scan as FindStrictlyPreviousEmpty, but matching rows whose Name is in values.
    /// </summary>
    private int FindStrictlyPreviousRow(int strictlyAfter, List<string> values)
    {
        var rows = ResolveMissingRows();

        if (strictlyAfter - 1 >= rows.Count)
            return -1;

        // go back
        for (int i = strictlyAfter - 1; i >= 0; i--)
        {
            // check this key
            var ctxt = rows[i];

            if (values.Contains(ctxt.Name))
                return ctxt.Key;
        }

        // couldnt find it
        return -1;
    }

    /// <summary>
    /// Opens one collection of every message whose value is not selected, including messages with a
    /// missing segment or an empty field.
    /// </summary>
    private void OpenOtherValues()
    {
        var values = GetSelectedValues();

        if (values.Count == 0)
            return;

        var rows = ResolveMissingRows();
        var title = String.Format(StringResolver.LookupString(52265), _query.Path, values.Stringify(StringResolver.LookupString(34444)));
        // The collection is given rows.Count, the number of all navigation rows, as its count.
        var otherMessages = new MessageCollection(rows.Where(r => !values.Contains(r.Name)).Select(r => r.Message), title, rows.Count);

        Workspace.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(otherMessages));
    }

    /// <summary>
    /// Opens the messages whose field at the path is empty, titled with the path.
    /// </summary>
    private void FindMissingPreviousValues()
    {
        gridView.Focus();

        var missingMessages =
            new MessageCollection(from m in _currentResults.MissingFields select m.Value,
                String.Format("{0} ('empty' values)", _query.Path), _currentResults.MissingFields.Count);

        Workspace.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(missingMessages));
    }

    /// <summary>
    /// Opens the messages that lack the path's segment, titled with the segment name.
    /// </summary>
    private void FindMissingPreviousSegment()
    {
        gridView.Focus();

        var title = String.Format("{0} (empty segments)", _query.Path.Segment);
        var missingMessages = new MessageCollection(from m in _currentResults.MissingSegments select m.Value, title, _currentResults.MissingSegments.Count);

        Workspace.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(missingMessages));
    }

    /// <summary>
    /// Opens every message that has a non-empty value at the path.
    /// </summary>
    private void FindMissingPreviousAll()
    {
        var rows = ResolveMissingRows();
        var title = String.Format("{0} (all messages)", _query.Path);
        // Rows with a null or empty Name, that is missing segments and empty fields, are left out.
        var originalMessages = rows.Where(m => string.IsNullOrEmpty(m.Name) == false).Select(m => m.Message);

        var missingMessages = new MessageCollection(originalMessages, title, rows.Count);

        Workspace.Events.Publish<MessageCollectionEventArgs>(AppEventKeys.ExportOptionsEvent, this, new MessageCollectionEventArgs(missingMessages));
    }

    private void nextMsgButton_Click(object sender, EventArgs e)
    {
        FindAnyValue(SeekDirection.Next);
    }

    private void previousMsgButton_Click(object sender, EventArgs e)
    {
        FindAnyValue(SeekDirection.Previous);
    }

    /// <summary>
    /// The empty buttons search the missing-field list, while the segment buttons search the
    /// missing-segment list.
    /// </summary>
    private void previousEmptyButton_Click(object sender, EventArgs e)
    {
        SeekMissingField(SeekDirection.Previous);
    }

    private void nextEmptyButton_Click(object sender, EventArgs e)
    {
        SeekMissingField(SeekDirection.Next);
    }

    private void nextSelectedButton_Click(object sender, EventArgs e)
    {
        FindSelectedValue(SeekDirection.Next);
    }

    private void previousSelectedButton_Click(object sender, EventArgs e)
    {
        FindSelectedValue(SeekDirection.Previous);
    }

    private void previousSegmentButton_Click(object sender, EventArgs e)
    {
        SeekMissingSegment(SeekDirection.Previous);
    }

    private void nextSegmentButton_Click(object sender, EventArgs e)
    {
        SeekMissingSegment(SeekDirection.Next);
    }

    /// <summary>
    /// When another statistics pane in the same container is floating, this pane is shown in that
    /// floating pane instead of in the default place.
    /// </summary>
    protected override void OnShowing()
    {
        var existing = _viewContainer.Contents.FirstOrDefault(c => c is StatisticsPane) as DockableView;

        if (existing != null && existing.IsFloat)
        {
            Show(existing.FloatPane, null);
            return;
        }

        base.OnShowing();
    }

    /// <summary>
    /// Replaces the grid contents with the first result set of the query and updates the button
    /// counts.
    /// </summary>
    public void ShowResults(StatisticsQueryResults queryResults)
    {
        _currentResults = queryResults.Results.FirstOrDefault();
        // Drops the navigation cache so it is rebuilt from the new results on the next seek.
        _missingRows = null;
        var results = _currentResults;

        // Without results the method returns before the try block, so the grid, buttons and view
        // are left unchanged.
        if (results == null)
            return;

        try
        {
            // Begun inside the try so the finally block always ends the update, even if building
            // the rows throws.
            gridView.BeginDataUpdate();

            int total = results.Results.Sum(r => r.Messages.Count);
            bool hasDecoded = false;
            // A data type that maps to string gets no decoded column, since parsing would only
            // repeat the raw value.
            Type decodeType = _field != null ? WatchListExporter.ToColumnType(_field.DataType.Name) : null;

            if (decodeType == typeof(string))
                decodeType = null;

            var items = new List<StatsItem>(results.Results.Count);

            foreach (var entry in results.Results)
            {
                // A null value is shown and measured as an empty string, so Len is 0 for it.
                string value = entry.Value ?? string.Empty;
                object decoded = null;

                if (_codeTable != null)
                {
                    // Codes are matched case-insensitively; the first matching code supplies the
                    // description.
                    var codeValue = _codeTable.CodeValues.FirstOrDefault(c => string.Compare(c.Code, value, StringComparison.OrdinalIgnoreCase) == 0);

                    if (codeValue != null)
                    {
                        decoded = codeValue.Description;
                        hasDecoded = true;
                    }
                }
                else if (decodeType != null)
                {
                    // The decoded column is added if at least one value parses, even when others
                    // give null.
                    decoded = WatchListExporter.ParseValue(value, decodeType);

                    if (decoded != null)
                        hasDecoded = true;
                }

                // Percent is a fraction of all counted messages, for example 3 of 12 gives 0.25;
                // it is 0 when there are no messages at all.
                double percent = total > 0 ? (double)entry.Messages.Count / total : 0d;

                items.Add(new StatsItem
                {
                    Value = value,
                    Decoded = decoded,
                    Num = entry.Messages.Count,
                    Len = value.Length,
                    Percent = percent,
                    QueryItem = new EntryContext(entry)
                });
            }

            // Columns are rebuilt on every result so the decoded column appears only when
            // hasDecoded is true.
            gridView.Columns.Clear();

            var column = new GridColumn { Caption = _strPath, FieldName = "Value", VisibleIndex = 0 };
            gridView.Columns.Add(column);

            if (hasDecoded)
            {
                column = new GridColumn { Caption = StringResolver.LookupString(52250), FieldName = StringResolver.LookupString(52250), VisibleIndex = 1 };

                // Only DateTime decoded values get sorting enabled and the shared date-and-time
                // display format.
                if (decodeType == typeof(DateTime))
                {
                    column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                    column.DisplayFormat.Format = DateFormatProvider;
                    column.DisplayFormat.FormatString = DateFormats.DateAndTime;
                }

                gridView.Columns.Add(column);
            }

            var countColumn = new GridColumn { Caption = StringResolver.LookupString(32859), FieldName = StringResolver.LookupString(52706), VisibleIndex = 2 };
            gridView.Columns.Add(countColumn);

            column = new GridColumn { Caption = StringResolver.LookupString(52718), FieldName = StringResolver.LookupString(52716), VisibleIndex = 3 };
            column.DisplayFormat.FormatString = StringResolver.LookupString(52724);
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridView.Columns.Add(column);

            column = new GridColumn { Caption = StringResolver.LookupString(52721), FieldName = StringResolver.LookupString(52721), VisibleIndex = 4 };
            gridView.Columns.Add(column);

            // The button captions show counts: all counted messages, empty fields, missing
            // segments, and the number of distinct values.
            nextMsgButton.Text = total.ToString(CultureInfo.InvariantCulture);
            nextEmptyButton.Text = results.MissingFields.Count.ToString(CultureInfo.InvariantCulture);
            nextSegmentButton.Text = results.MissingSegments.Count.ToString(CultureInfo.InvariantCulture);
            nextSelectedButton.Text = results.Results.Count.ToString(CultureInfo.InvariantCulture);
            previousSegmentButton.Text = string.Concat(StringResolver.LookupString(52733), results.QueryItem.Path.Segment);

            gridControl.DataSource = items;
            // Sorting by count descending puts the most frequent value in the first row.
            countColumn.SortOrder = ColumnSortOrder.Descending;

            // The focused row is also selected so the value-based seeks and tooltips have a
            // selection to work with.
            if (gridView.FocusedRowHandle >= 0)
                gridView.SelectRow(gridView.FocusedRowHandle);

            Workspace.ReportStatus(new StatusEventArgs(String.Format(StringResolver.LookupString(52729), queryResults.CalculationTime.TotalSeconds, results.QueryItem.Path), 100, 5));
        }
        finally
        {
            // Showing the view, ending the update, fitting columns and focusing the grid all run
            // even when building the results fails.
            ShowView();
            gridView.EndDataUpdate();
            gridView.BestFitColumns();
            ActiveControl = gridControl;
            gridView.Focus();
        }
    }

    /// <summary>
    /// Alias of ShowResults with the same behaviour.
    /// </summary>
    public void DisplayResults(StatisticsQueryResults queryResults) => ShowResults(queryResults);

    public override ConfigurableBase Host
    {
        get { return _simpleStatisticsPresenter; }
    }

    public SimpleStatisticsQuery Query
    {
        get { return _query; }
    }

    /// <summary>
    /// Clears the grid only when its data source is a DataTable, then reruns the statistics.
    /// </summary>
    public void ClearData()
    {
        var dataTable = gridView.DataSource as DataTable;

        if (dataTable != null)
            dataTable.Clear();

        _simpleStatisticsPresenter.StartFieldStatistics();
    }

    /// <summary>
    /// A double-click behaves like the next-value button, including its Ctrl variant.
    /// </summary>
    private void gridView_DoubleClick(object sender, EventArgs e)
    {
        nextValueButton_Click(sender, e);
    }

    private void openMessageButton_Click(object sender, EventArgs e)
    {
        // Only Ctrl alone counts; with Shift or Alt also held the messages are opened per value.
        if (ModifierKeys == Keys.Control)
        {
            FindMessagesByValue(GetSelectedValues());
            return;
        }

        OpenMessages(GetSelectedValues());
    }

    /// <summary>
    /// Ctrl switches from seeking the selected values to seeking any other value.
    /// </summary>
    private void nextValueButton_Click(object sender, EventArgs e)
    {
        if (ModifierKeys == Keys.Control)
        {
            FindOtherValue(SeekDirection.Next);
            return;
        }

        FindSelectedValue(SeekDirection.Next);
    }

    private void previousValueButton_Click(object sender, EventArgs e)
    {
        if (ModifierKeys == Keys.Control)
        {
            FindOtherValue(SeekDirection.Previous);
            return;
        }

        FindSelectedValue(SeekDirection.Previous);
    }

    /// <summary>
    /// Does nothing until results have arrived.
    /// </summary>
    private void SeekMissingSegment(SeekDirection direction)
    {
        if (_currentResults == null)
            return;

        SeekMissing(_currentResults.MissingSegments, direction);
    }

    private void SeekMissingField(SeekDirection direction)
    {
        if (_currentResults == null)
            return;

        SeekMissing(_currentResults.MissingFields, direction);
    }

    /// <summary>
    /// Seeks within the message list of the selected row's own result entry; nothing happens when
    /// no row gives a context.
    /// </summary>
    private void FindSingleValue(SeekDirection direction)
    {
        var context = EntryContext.FromSelectedRow(gridView);

        if (context == null)
            return;

        var current = Workspace.Events.Publish<CollectionPagingArgs>(TaskEventKeys.CollectionOpenedKey, this, new CollectionPagingArgs(Query.MessageCollection));

        // Next takes the first message with a key above the current position and Previous the last
        // one below it, so the current message itself is never chosen.
        KeyValuePair<int, IMessage> found = direction != SeekDirection.Previous
            ? context.QueryEntry.Messages.FirstOrDefault(m => m.Key > current.PageSize)
            : context.QueryEntry.Messages.LastOrDefault(m => m.Key < current.PageSize);

        // A default pair, meaning no match, has a null message and stops the search.
        if (found.Value == null)
            return;

        Workspace.Events.Publish<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(_query.MessageCollection, found.Key, _query.Path));
    }

    /// <summary>
    /// Shared by the segment and empty-field seeks: picks the first entry after, or the last entry
    /// before, the current position in the order the entries are enumerated.
    /// </summary>
    private void SeekMissing(IEnumerable<KeyValuePair<int, IMessage>> entries, SeekDirection direction)
    {
        gridView.Focus();

        var current = Workspace.Events.Publish<CollectionPagingArgs>(TaskEventKeys.CollectionOpenedKey, this, new CollectionPagingArgs(Query.MessageCollection));

        KeyValuePair<int, IMessage> found = direction != SeekDirection.Previous
            ? entries.FirstOrDefault(m => m.Key > current.PageSize)
            : entries.LastOrDefault(m => m.Key < current.PageSize);

        if (found.Value == null)
            return;

        Workspace.Events.Publish<MessageSearchArgs>(ViewEventKeys.MessageSearchKey, this, new MessageSearchArgs(_query.MessageCollection, found.Key, _query.Path));
    }

    /// <summary>
    /// Disposes the designer components, which include the tooltip and the popup menu, before the
    /// base class disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Lays out two rows of buttons in a five-column table docked to the top, with the value
    /// buttons in a nested two-column table, and the grid filling the rest; the pane may float or
    /// dock right.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        rootLayout = new TableLayoutPanel();
        findNextPreviousLayout = new TableLayoutPanel();
        nextValueButton = new Button();
        previousValueButton = new Button();
        nextSelectedButton = new Button();
        previousSelectedButton = new Button();
        openMessageButton = new Button();
        nextMsgButton = new Button();
        previousMsgButton = new Button();
        nextSegmentButton = new Button();
        previousSegmentButton = new Button();
        previousEmptyButton = new Button();
        nextEmptyButton = new Button();
        toolTip1 = new System.Windows.Forms.ToolTip(components);
        gridControl = new FillGridControl();
        gridView = new FillGridView();
        gridPopup = new System.Windows.Forms.ContextMenuStrip(components);
        rootLayout.SuspendLayout();
        findNextPreviousLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
        SuspendLayout();
        // 
        // rootLayout
        // 
        rootLayout.AutoSize = true;
        rootLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        rootLayout.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
        rootLayout.ColumnCount = 5;
        rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        rootLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        rootLayout.Controls.Add(findNextPreviousLayout, 4, 1);
        rootLayout.Controls.Add(nextSelectedButton, 3, 0);
        rootLayout.Controls.Add(previousSelectedButton, 2, 0);
        rootLayout.Controls.Add(openMessageButton, 4, 0);
        rootLayout.Controls.Add(nextMsgButton, 1, 0);
        rootLayout.Controls.Add(previousMsgButton, 0, 0);
        rootLayout.Controls.Add(nextSegmentButton, 3, 1);
        rootLayout.Controls.Add(previousSegmentButton, 2, 1);
        rootLayout.Controls.Add(previousEmptyButton, 0, 1);
        rootLayout.Controls.Add(nextEmptyButton, 1, 1);
        rootLayout.Dock = System.Windows.Forms.DockStyle.Top;
        rootLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
        rootLayout.Location = new System.Drawing.Point(0, 0);
        rootLayout.Name = "panelHeader";
        rootLayout.RowCount = 2;
        rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        rootLayout.Size = new System.Drawing.Size(417, 52);
        rootLayout.TabIndex = 3;
        // 
        // findNextPreviousLayout
        // 
        findNextPreviousLayout.AutoSize = true;
        findNextPreviousLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        findNextPreviousLayout.ColumnCount = 2;
        findNextPreviousLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        findNextPreviousLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        findNextPreviousLayout.Controls.Add(nextValueButton, 1, 0);
        findNextPreviousLayout.Controls.Add(previousValueButton, 0, 0);
        findNextPreviousLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        findNextPreviousLayout.Location = new System.Drawing.Point(364, 27);
        findNextPreviousLayout.Margin = new System.Windows.Forms.Padding(0);
        findNextPreviousLayout.Name = "findNextPreviousLayout";
        findNextPreviousLayout.RowCount = 1;
        findNextPreviousLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        findNextPreviousLayout.Size = new System.Drawing.Size(51, 23);
        findNextPreviousLayout.TabIndex = 6;
        // 
        // nextValueButton
        // 
        nextValueButton.AutoSize = true;
        nextValueButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        nextValueButton.Dock = System.Windows.Forms.DockStyle.Right;
        nextValueButton.Image = Resources.Next;
        nextValueButton.Text = ">";
        nextValueButton.Location = new System.Drawing.Point(29, 0);
        nextValueButton.Margin = new System.Windows.Forms.Padding(0);
        nextValueButton.Name = "findNextButton";
        nextValueButton.Size = new System.Drawing.Size(22, 23);
        nextValueButton.TabIndex = 5;
        toolTip1.SetToolTip(nextValueButton, StringResolver.LookupString(50907));
        nextValueButton.UseVisualStyleBackColor = true;
        nextValueButton.Click += nextValueButton_Click;
        // 
        // previousValueButton
        // 
        previousValueButton.AutoSize = true;
        previousValueButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        previousValueButton.Dock = System.Windows.Forms.DockStyle.Left;
        previousValueButton.Image = Resources.Previous;
        previousValueButton.Text = "<";
        previousValueButton.Location = new System.Drawing.Point(0, 0);
        previousValueButton.Margin = new System.Windows.Forms.Padding(0);
        previousValueButton.Name = "refreshButton";
        previousValueButton.Size = new System.Drawing.Size(22, 23);
        previousValueButton.TabIndex = 6;
        toolTip1.SetToolTip(previousValueButton, StringResolver.LookupString(50820));
        previousValueButton.UseVisualStyleBackColor = true;
        previousValueButton.Click += previousValueButton_Click;
        // 
        // nextSelectedButton
        // 
        nextSelectedButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        nextSelectedButton.AutoSize = true;
        nextSelectedButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        nextSelectedButton.FlatAppearance.BorderSize = 0;
        nextSelectedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        nextSelectedButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        nextSelectedButton.Location = new System.Drawing.Point(331, 2);
        nextSelectedButton.Margin = new System.Windows.Forms.Padding(0);
        nextSelectedButton.Name = "findSegmentButton";
        nextSelectedButton.Size = new System.Drawing.Size(31, 23);
        nextSelectedButton.TabIndex = 13;
        nextSelectedButton.Text = "Next";
        nextSelectedButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // previousSelectedButton
        // 
        previousSelectedButton.AutoSize = true;
        previousSelectedButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        previousSelectedButton.Dock = System.Windows.Forms.DockStyle.Fill;
        previousSelectedButton.FlatAppearance.BorderSize = 0;
        previousSelectedButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        previousSelectedButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        previousSelectedButton.Location = new System.Drawing.Point(183, 2);
        previousSelectedButton.Margin = new System.Windows.Forms.Padding(0);
        previousSelectedButton.Name = StringResolver.LookupString(50813);
        previousSelectedButton.Size = new System.Drawing.Size(146, 23);
        previousSelectedButton.TabIndex = 12;
        previousSelectedButton.Text = StringResolver.LookupString(50756);
        previousSelectedButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // openMessageButton
        // 
        openMessageButton.AutoSize = true;
        openMessageButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        openMessageButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        openMessageButton.Location = new System.Drawing.Point(364, 2);
        openMessageButton.Margin = new System.Windows.Forms.Padding(0);
        openMessageButton.MinimumSize = new System.Drawing.Size(50, 0);
        openMessageButton.Name = "nextValueButton";
        openMessageButton.Size = new System.Drawing.Size(50, 23);
        openMessageButton.TabIndex = 4;
        openMessageButton.Text = "Search >";
        toolTip1.SetToolTip(openMessageButton, StringResolver.LookupString(50771));
        openMessageButton.UseVisualStyleBackColor = true;
        openMessageButton.Click += openMessageButton_Click;
        // 
        // nextMsgButton
        // 
        nextMsgButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        nextMsgButton.AutoSize = true;
        nextMsgButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        nextMsgButton.FlatAppearance.BorderSize = 0;
        nextMsgButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        nextMsgButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        nextMsgButton.Location = new System.Drawing.Point(150, 2);
        nextMsgButton.Margin = new System.Windows.Forms.Padding(0);
        nextMsgButton.Name = "findPreviousEmptyButton";
        nextMsgButton.Size = new System.Drawing.Size(31, 23);
        nextMsgButton.TabIndex = 11;
        nextMsgButton.TabStop = false;
        nextMsgButton.Text = "Next";
        nextMsgButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        nextMsgButton.UseVisualStyleBackColor = true;
        // 
        // previousMsgButton
        // 
        previousMsgButton.AutoSize = true;
        previousMsgButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        previousMsgButton.Dock = System.Windows.Forms.DockStyle.Fill;
        previousMsgButton.FlatAppearance.BorderSize = 0;
        previousMsgButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        previousMsgButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        previousMsgButton.Location = new System.Drawing.Point(2, 2);
        previousMsgButton.Margin = new System.Windows.Forms.Padding(0);
        previousMsgButton.Name = "previousValueButton";
        previousMsgButton.Size = new System.Drawing.Size(146, 23);
        previousMsgButton.TabIndex = 10;
        previousMsgButton.TabStop = false;
        previousMsgButton.Text = "With a value";
        previousMsgButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        previousMsgButton.UseVisualStyleBackColor = true;
        // 
        // nextSegmentButton
        // 
        nextSegmentButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        nextSegmentButton.AutoSize = true;
        nextSegmentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        nextSegmentButton.FlatAppearance.BorderSize = 0;
        nextSegmentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        nextSegmentButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        nextSegmentButton.Location = new System.Drawing.Point(331, 27);
        nextSegmentButton.Margin = new System.Windows.Forms.Padding(0);
        nextSegmentButton.Name = "findPreviousButton";
        nextSegmentButton.Size = new System.Drawing.Size(31, 23);
        nextSegmentButton.TabIndex = 1;
        nextSegmentButton.Text = "Next";
        nextSegmentButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // previousSegmentButton
        // 
        previousSegmentButton.AutoSize = true;
        previousSegmentButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        previousSegmentButton.Dock = System.Windows.Forms.DockStyle.Fill;
        previousSegmentButton.FlatAppearance.BorderSize = 0;
        previousSegmentButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        previousSegmentButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        previousSegmentButton.Location = new System.Drawing.Point(183, 27);
        previousSegmentButton.Margin = new System.Windows.Forms.Padding(0);
        previousSegmentButton.Name = "openMessageButton";
        previousSegmentButton.Size = new System.Drawing.Size(146, 23);
        previousSegmentButton.TabIndex = 7;
        previousSegmentButton.Text = "Location in Cluster";
        previousSegmentButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // previousEmptyButton
        // 
        previousEmptyButton.AutoSize = true;
        previousEmptyButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        previousEmptyButton.Dock = System.Windows.Forms.DockStyle.Fill;
        previousEmptyButton.FlatAppearance.BorderSize = 0;
        previousEmptyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        previousEmptyButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        previousEmptyButton.Location = new System.Drawing.Point(2, 27);
        previousEmptyButton.Margin = new System.Windows.Forms.Padding(0);
        previousEmptyButton.Name = "findLastMessageButton";
        previousEmptyButton.Size = new System.Drawing.Size(146, 23);
        previousEmptyButton.TabIndex = 8;
        previousEmptyButton.TabStop = false;
        previousEmptyButton.Text = "Empty";
        previousEmptyButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        previousEmptyButton.UseVisualStyleBackColor = true;
        // 
        // nextEmptyButton
        // 
        nextEmptyButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        nextEmptyButton.AutoSize = true;
        nextEmptyButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        nextEmptyButton.FlatAppearance.BorderSize = 0;
        nextEmptyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        nextEmptyButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        nextEmptyButton.Location = new System.Drawing.Point(150, 27);
        nextEmptyButton.Margin = new System.Windows.Forms.Padding(0);
        nextEmptyButton.Name = "findNextEmptyButton";
        nextEmptyButton.Size = new System.Drawing.Size(31, 23);
        nextEmptyButton.TabIndex = 9;
        nextEmptyButton.TabStop = false;
        nextEmptyButton.Text = "Next";
        nextEmptyButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        nextEmptyButton.UseVisualStyleBackColor = true;
        // 
        // gridControl
        // 
        gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        gridControl.Location = new System.Drawing.Point(0, 52);
        gridControl.MainView = gridView;
        gridControl.Name = "gridControl";
        gridControl.Size = new System.Drawing.Size(417, 217);
        gridControl.TabIndex = 5;
        gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
        // 
        // gridView
        // 
        gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        gridView.Appearance.SelectedRow.Options.UseBackColor = true;
        gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
        gridView.GridControl = gridControl;
        gridView.Name = "gridView";
        gridView.OptionsBehavior.AllowIncrementalSearch = true;
        gridView.OptionsBehavior.Editable = false;
        gridView.OptionsBehavior.ReadOnly = true;
        gridView.OptionsCustomization.AllowGroup = false;
        gridView.OptionsCustomization.AllowQuickHideColumns = false;
        gridView.OptionsMenu.EnableGroupPanelMenu = false;
        gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
        gridView.OptionsMenu.ShowSplitItem = false;
        gridView.OptionsSelection.MultiSelect = true;
        gridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
        gridView.OptionsView.BestFitMaxRowCount = 500;
        gridView.OptionsView.ColumnAutoWidth = false;
        gridView.OptionsView.EnableAppearanceEvenRow = true;
        gridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
        gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
        gridView.OptionsView.ShowGroupPanel = false;
        gridView.OptionsView.ShowIndicator = false;
        // 
        // gridPopup
        // 
        gridPopup.Name = "gridPopup";
        gridPopup.Size = new System.Drawing.Size(153, 26);
        // 
        // StatisticsPane
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        ClientSize = new System.Drawing.Size(417, 269);
        Controls.Add(gridControl);
        Controls.Add(rootLayout);
        DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight;
        Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        MinimumSize = new System.Drawing.Size(50, 50);
        Name = "StatisticsForm";
        ShowInTaskbar = false;
        rootLayout.ResumeLayout(false);
        rootLayout.PerformLayout();
        findNextPreviousLayout.ResumeLayout(false);
        findNextPreviousLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    /// <summary>
    /// Reads the Value cell of a row handle; the result is null when that cell is not a string.
    /// </summary>
    private string GetRowCellPath(int i)
    {
        return gridView.GetRowCellValue(i, "Value") as string;
    }

    /// <summary>
    /// Returns the Value of every selected row, or of the focused row when nothing is selected; the
    /// list is empty when neither exists.
    /// </summary>
    private List<string> GetSelectedValues()
    {
        var values = new List<string>();

        if (gridView.SelectedRowsCount == 0)
        {
            // Negative handles are not data rows, so they give no value.
            if (gridView.FocusedRowHandle >= 0)
                values.Add(gridView.GetRowCellValue(gridView.FocusedRowHandle, "Value") as string);
        }
        else
        {
            // In cell-select mode these are the rows that have at least one selected cell.
            var dataRows = gridView.GetSelectedRows();

            values.AddRange(dataRows.Select(GetRowCellPath));
        }

        return values;
    }

    /// <summary>
    /// Tooltips name the value when one row is selected and use generic text for several; with no
    /// selection they keep their previous text.
    /// </summary>
    private void UpdateButtonTooltips()
    {
        if (gridView.SelectedRowsCount == 0)
            return;

        var selected = GetSelectedValues();
        // The value is null when several values are selected, so only the single-row branch uses
        // it.
        var value = selected.Count == 1 ? selected.FirstOrDefault() : null;

        if (gridView.SelectedRowsCount == 1)
        {
            toolTip1.SetToolTip(openMessageButton, String.Format(StringResolver.LookupString(52652), _strPath, value));

            var fmt = String.Format(StringResolver.LookupString(52635), _strPath, value);
            toolTip1.SetToolTip(previousSelectedButton, fmt);
            toolTip1.SetToolTip(nextValueButton, fmt);

            var altFmt = String.Format(StringResolver.LookupString(52546), _strPath, value);
            toolTip1.SetToolTip(nextSelectedButton, altFmt);
            toolTip1.SetToolTip(previousValueButton, altFmt);
        }
        else
        {
            toolTip1.SetToolTip(openMessageButton, StringResolver.LookupString(52525));

            var fmt = String.Format(StringResolver.LookupString(52935), _strPath);
            toolTip1.SetToolTip(previousSelectedButton, fmt);
            toolTip1.SetToolTip(nextValueButton, fmt);

            var altFmt = String.Format(StringResolver.LookupString(52892), _strPath);
            toolTip1.SetToolTip(nextSelectedButton, altFmt);
            toolTip1.SetToolTip(previousValueButton, altFmt);
        }
    }

    /// <summary>
    /// Rebuilds the whole popup on each opening, so its entries always match the current selection.
    /// </summary>
    private void CreateGridMenuItems()
    {
        gridPopup.Items.Clear();

        var selected = GetSelectedValues();
        string firstItem;

        if (selected.Count == 1)
            firstItem = selected.FirstOrDefault();
        else
            firstItem = null;

        // Several values give open and seek entries for the whole selection; one value adds
        // entries for the other values too; the missing-field, all-message, segment,
        // documentation, copy and export entries appear in every case.
        if (selected.Count > 1)
        {
            // These handlers capture the selection at build time, while the single-value open
            // below reads the selection again when clicked.
            gridPopup.Items.Add(StringResolver.LookupString(52785), Resources.tab_new_raised, (sender, args) => { OpenMessages(selected); })
                .ToolTipText = StringResolver.LookupString(52755);

            gridPopup.Items.Add(StringResolver.LookupString(53168), Resources.tab_new, (sender, args) => { FindMessagesByValue(selected); })
                .ToolTipText = String.Format(StringResolver.LookupString(53141), _strPath);

            gridPopup.Items.Add(StringResolver.LookupString(52997), Resources.tab_new, (sender, args) => { OpenOtherValues(); })
                .ToolTipText = String.Format(StringResolver.LookupString(49382), _strPath);

            gridPopup.Items.Add(StringResolver.LookupString(49280), Resources.mm_Play, (sender, args) => { FindSelectedValue(SeekDirection.Next); })
                .ToolTipText = String.Format(StringResolver.LookupString(49267), _strPath);

            gridPopup.Items.Add(StringResolver.LookupString(49177), Resources.mm_Previous, (sender, args) => { FindSelectedValue(SeekDirection.Previous); })
                .ToolTipText = String.Format(StringResolver.LookupString(49612), _strPath);

            gridPopup.Items.Add(new ToolStripSeparator());
        }
        else if (selected.Count == 1)
        {
            gridPopup.Items.Add(String.Format(StringResolver.LookupString(49523), _strPath, firstItem), Resources.tab_new, (sender, args) => { OpenMessages(GetSelectedValues()); })
                .ToolTipText = String.Format(StringResolver.LookupString(49481), _strPath, firstItem);

            gridPopup.Items.Add(String.Format(StringResolver.LookupString(49419), _strPath, firstItem), Resources.mm_Play, (sender, args) => { FindSelectedValue(SeekDirection.Next); })
                .ToolTipText = String.Format(StringResolver.LookupString(49434), _strPath, firstItem);

            gridPopup.Items.Add(String.Format(StringResolver.LookupString(49878), _strPath, firstItem), Resources.mm_Previous, (sender, args) => { FindSelectedValue(SeekDirection.Previous); })
                .ToolTipText = String.Format(StringResolver.LookupString(49829), _strPath, firstItem);

            gridPopup.Items.Add(new ToolStripSeparator());

            gridPopup.Items.Add(String.Format(StringResolver.LookupString(49822), _strPath, firstItem), Resources.tab_new, (sender, args) => { OpenOtherValues(); })
                .ToolTipText = String.Format(StringResolver.LookupString(49779), _strPath, firstItem);

            gridPopup.Items.Add(String.Format(StringResolver.LookupString(49726), _strPath, firstItem), Resources.mm_Play, (sender, args) => { FindOtherValue(SeekDirection.Next); })
                .ToolTipText = String.Format(StringResolver.LookupString(49676), _strPath, firstItem);

            gridPopup.Items.Add(String.Format(StringResolver.LookupString(50114), _strPath, firstItem), Resources.mm_Previous, (sender, args) => { FindOtherValue(SeekDirection.Previous); })
                .ToolTipText = String.Format(StringResolver.LookupString(50128), _strPath, firstItem);

            gridPopup.Items.Add(new ToolStripSeparator());
        }

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50067), _strPath), Resources.tab_new, (sender, args) => { FindMissingPreviousValues(); })
            .ToolTipText = String.Format(StringResolver.LookupString(50025), _strPath);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50009), _strPath), Resources.mm_Play, (sender, args) => { SeekMissingField(SeekDirection.Next); })
            .ToolTipText = String.Format(StringResolver.LookupString(49960), _strPath);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(49940), _strPath), Resources.mm_Previous, (sender, args) => { SeekMissingField(SeekDirection.Previous); })
            .ToolTipText = String.Format(StringResolver.LookupString(50403), _strPath);

        gridPopup.Items.Add(new ToolStripSeparator());

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50379), _strPath), Resources.tab_new, (sender, args) => { FindMissingPreviousAll(); })
            .ToolTipText = String.Format(StringResolver.LookupString(50349), _strPath);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50329), _strPath), Resources.mm_Play, (sender, args) => { FindAnyValue(SeekDirection.Next); })
            .ToolTipText = String.Format(StringResolver.LookupString(50292), _strPath);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50268), _strPath), Resources.mm_Previous, (sender, args) => { FindAnyValue(SeekDirection.Previous); })
            .ToolTipText = String.Format(StringResolver.LookupString(50231), _strPath);

        gridPopup.Items.Add(new ToolStripSeparator());

        // The segment label includes the repeat number only when the path's segment repeat is not
        // 1.
        var strPath = _query.Path.SegmentRepeat == 1 ? String.Format(StringResolver.LookupString(38471), _query.Path.Segment) : String.Format(StringResolver.LookupString(50203), _query.Path.Segment, _query.Path.SegmentRepeat);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50067), strPath), Resources.tab_new, (sender, args) => { FindMissingPreviousSegment(); })
            .ToolTipText = String.Format(StringResolver.LookupString(50658), strPath);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50009), strPath), Resources.mm_Play, (sender, args) => { SeekMissingSegment(SeekDirection.Next); })
            .ToolTipText = String.Format(StringResolver.LookupString(50608), strPath);

        gridPopup.Items.Add(String.Format(StringResolver.LookupString(49940), strPath), Resources.mm_Previous, (sender, args) => { SeekMissingSegment(SeekDirection.Previous); })
            .ToolTipText = String.Format(StringResolver.LookupString(50554), strPath);

        gridPopup.Items.Add(new ToolStripSeparator());

        // Publishes the path so that documentation for it can be shown elsewhere.
        gridPopup.Items.Add(String.Format(StringResolver.LookupString(50432), _strPath), Resources.Hl7Standard, (sender, args) => Workspace.Events.Publish<PathMessageEventArgs>(AppEventKeys.PathMessageRaised, this, new PathMessageEventArgs(_query.Path)));

        gridPopup.Items.Add(new ToolStripSeparator());

        gridPopup.Items.Add(StringResolver.LookupString(44426), Resources.Copy_16x16, (sender, args) => { CopyAllToClipboard(); });

        gridPopup.Items.Add(StringResolver.LookupString(49097), Resources.Excel, ExportToExcel);
        gridPopup.Items.Add(StringResolver.LookupString(49066), Resources.ExportToPDF_16x16, ExportToPdf);
    }

    /// <summary>
    /// Copies every row, then clears the selection, so any selection the user had before is lost.
    /// </summary>
    public void CopyAllToClipboard()
    {
        // Wrapping the select, copy and clear in Begin/EndUpdate keeps the grid from repainting in
        // between.
        gridView.BeginUpdate();

        gridView.SelectAll();
        gridView.CopyToClipboard();

        gridView.ClearSelection();
        gridView.EndUpdate();
    }

    /// <summary>
    /// Exports the grid as shown, including its sort, named after the collection; any failure is
    /// shown in an error dialog instead of being thrown.
    /// </summary>
    private void ExportToExcel(object sender, EventArgs e)
    {
        try
        {
            GridExporter.ExportGridView(gridView, DevExpress.XtraPrinting.ExportTarget.Xlsx, _simpleStatisticsPresenter.Query.MessageCollection.Name);
        }
        catch (Exception x)
        {
            MessageDialog.Show(this, x.Message, StringResolver.LookupString(50927), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void ExportToPdf(object sender, EventArgs e)
    {
        try
        {
            GridExporter.ExportGridView(gridView, DevExpress.XtraPrinting.ExportTarget.Pdf, _simpleStatisticsPresenter.Query.MessageCollection.Name);
        }
        catch (Exception x)
        {
            MessageDialog.Show(this, x.Message, StringResolver.LookupString(50927), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
