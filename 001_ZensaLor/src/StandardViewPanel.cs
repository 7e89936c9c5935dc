/*
 * Shows HL7 standard search results in a virtual list view, with the code table of the selected
 * row in a second list beside it. Changing the search text or search type raises SearchChanged
 * through UpdateSearch, and new results come back through DisplayQueryResults. Column clicks
 * re-sort the shared results list and invalidate the view, and RetrieveVirtualItem builds each
 * visible row on demand from that list by index. The version drop-down chooses the documentation
 * provider: either the workspace's detected provider or a named version from the factory.
 * Selecting a row posts its path to the workspace broker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;
using ZensaLor.Profile;
using ZensaLor.Views.HL7StandardView;

/// <summary>
/// Used as a Dock window to provide standard information about the HL7 message and allow changing the DataProvider and version to used for the standard.
/// </summary>
internal sealed class StandardViewPanel : HideOnCloseDockContent
{
    /// <summary>
    /// Backing delegate for SearchChanged; it stays null until a handler is added, so raising it
    /// needs a null check.
    /// </summary>
    private EventHandler onSearchStringChanged;

    private readonly FieldSearchPresenter presenter;

    /// <summary>
    /// Occurs when the search text or the search type is changed. <see cref="SearchText"/>
    /// </summary>
    public event EventHandler SearchChanged
    {
        add
        {
            // Lock-free add: read the current delegate, try to swap in the combined one, and retry
            // if another thread replaced it in between, which CompareExchange shows by returning a
            // different instance.
            EventHandler handler = onSearchStringChanged;
            EventHandler received;
            do
            {
                received = handler;
                handler = Interlocked.CompareExchange(ref onSearchStringChanged, received + value, received);
            } while ((object) handler != received);
        }
        remove
        {
            // Same retry loop as add, but it swaps in the delegate with the handler removed.
            EventHandler handler = onSearchStringChanged;
            EventHandler received;
            do
            {
                received = handler;
                handler = Interlocked.CompareExchange(ref onSearchStringChanged, received - value, received);
            } while ((object) handler != received);
        }
    }
    #region Private Fields
    /// <summary>
    /// Rows of the virtual list, read by index in RetrieveVirtualItem. DisplayQueryResults replaces
    /// it and every sort assigns a new list, so its Count must match valView.VirtualListSize.
    /// </summary>
    private List<HL7QueryResults> results = new List<HL7QueryResults>();

    /// <summary>
    /// Track item sorting
    /// </summary>
    private int listItemSorter;

    /// <summary>
    /// Track sort order
    /// </summary>
    private bool listItemOrder;

    /// <summary>
    /// Shown in the values list when the selected item has no code table.
    /// </summary>
    private readonly ListViewItem noTableItem = new ListViewItem(new[] { StandardViewResources.NoTableValue, StandardViewResources.NoTableDescription });

    /// <summary>
    /// Current DataProvider to use to get standard information.
    /// </summary>
    private IDocumentationProvider dataProvider;
    private IContainer components;
    private VirtualListView valView;
    private ColumnHeader colID;
    private ColumnHeader colName;
    private ColumnHeader colDataType;
    private ColumnHeader colHL7Ref;
    private ColumnHeader colTable;
    private ColumnHeader colOptional;
    private SplitContainer sc;
    private ToolStrip tsResults;
    private ToolStripLabel tslName;
    private ToolStripLabel tslTable;
    private DoubleBufferedListView lvValues;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ToolStrip tsSearch;
    private ToolStripTextBox tsSearchText;
    private ToolStripButton tsbFields;
    private ToolStripButton tsbComponents;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsbSegments;
    private ColumnHeader colMaxLength;
    private ColumnHeader colItemNo;
    private ColumnHeader colLength;
    private ToolStripSplitButton hl7Version;
    private ToolStripMenuItem mnuForceDetect;
    private Label lblSearching;
    private ToolTip toolTip1;
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="StandardViewPanel"/> class.
    /// </summary>
    /// <param name="context">The application context the view belongs to.</param>
    /// <param name="dockPanel">The DockPanel the view belongs to.</param>
    public StandardViewPanel(AppContext context, DockPanel dockPanel)
        : base(context, dockPanel)
    {
        // The designer controls must exist before the handlers and captions below are set on them.
        InitializeComponent();

        valView.VirtualMode = true;
        // In virtual mode the list holds no items; each row is built by this handler when the view
        // needs it.
        valView.RetrieveVirtualItem += lvSearchResults_RetrieveVirtualItem;

        Text = StandardViewResources.HL7Standard;
        TabCaption = StandardViewResources.TabCaption;
        TabIcon = Resources.Hl7Standard;

        // The presenter receives the panel itself, so it is created only after all controls are
        // built.
        presenter = new FieldSearchPresenter(this);

        lblSearching.Hide();
    }

    /// <summary>
    /// Retrieves supported versions from the <see cref="HL7DocumentationProviderFactory"/>
    /// </summary>
    /// <param name="e">EventArguments</param>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        mnuForceDetect.Click += VersionChanged;
        mnuForceDetect.Checked = true;

        // One menu entry is added per provider name, and VersionChanged later passes that entry's
        // text to GetOrCreateProvider.
        foreach (var provider in HL7DocumentationProviderFactory.GetDocumentProviders())
        {
            var hl7Version = new ToolStripMenuItem(provider);
            hl7Version.Click += VersionChanged;
            this.hl7Version.DropDownItems.Add(hl7Version);
        }

        // Model changes arrive on the UI side through the broker, so the version label can follow
        // the detected version while auto-detect is checked.
        Workspace.Broker.Register<RecordEventArgs>(ModelEventKeys.ModelChangedKey, OnDocumentationProviderHasChanged, HandlerType.UserInterfaceAsync, this);

        // Two resize handlers: this one re-centres the searching label, and UpdateColumns
        // stretches the Description column.
        valView.Resize += valView_Resize;
        foreach (ToolStripItem item in tsSearch.Items)
        {
            item.MouseHover += tsbCodeTables_MouseHover;
            item.MouseLeave += tsbCodeTables_MouseLeave;
        }
        valView.Resize += UpdateColumns;
    }

    /// <summary>
    /// Gives the Description column (index 1) whatever width the other columns leave, but never
    /// less than 160. For example, with a client width of 700 and the other columns totalling 500,
    /// it gets 200; if they total 600, the result of 100 is raised to 160.
    /// </summary>
    private void UpdateColumns(object sender, EventArgs e)
    {
        if (valView.Columns.Count < 2)
            return;

        int width = 0;
        foreach (ColumnHeader columnHeader in valView.Columns)
        {
            if (columnHeader == valView.Columns[1])
                continue;

            width += columnHeader.Width;
        }

        var size = valView.ClientSize;
        ColumnHeader col = valView.Columns[1];
        int w = size.Width - width;
        col.Width = w > 160 ? w : 160;
    }

    private void OnDocumentationProviderHasChanged(object sender, RecordEventArgs e)
    {
        if (mnuForceDetect.Checked)
            hl7Version.Text = HL7DocumentationProviderFactory.DocumentProvider(e.Messages).Version;
    }

    private void VersionChanged(object sender, EventArgs e)
    {
        // Behaves like a radio group: clicking the entry that is already checked does nothing, and
        // checking another one unchecks every other entry, auto-detect included.
        var hl7TablesVersion = (ToolStripMenuItem) sender;

        if (hl7TablesVersion.Checked)
            return;

        hl7TablesVersion.Checked = true;

        foreach (ToolStripMenuItem item in hl7Version.DropDownItems)
        {
            if (item != hl7TablesVersion)
                item.Checked = false;
        }

        // With auto-detect checked, the workspace's detected provider is used; otherwise the
        // chosen version name is looked up or created by the factory.
        if (mnuForceDetect.Checked)
        {
            dataProvider = Workspace.DetectedDataProvider;
            hl7Version.Text = StandardViewResources.Version + dataProvider.Version;                    
        }
        else
        {
            dataProvider = HL7DocumentationProviderFactory.GetOrCreateProvider(hl7TablesVersion.Text);
            hl7Version.Text = StandardViewResources.Version + dataProvider.Version;
        }

        // Searches run again only when there is text to search for.
        if (!string.IsNullOrEmpty(SearchText))
            UpdateSearch();
    }

    protected override void OnShowing()
    {
        colHL7Ref.Width = TextRenderer.MeasureText(colHL7Ref.Text, valView.Font).Width + 12; // not -2: Mono's ListView can't fit a column in virtual mode
        // A width of -2 lets WinForms size the column to its header, or to fill the remaining
        // space when it is the last column.
        columnHeader2.Width = -2;
        valView.Select();
        base.OnShowing();
    }

    /// <summary>
    /// Gets the presenter.
    /// </summary>
    public override ConfigurableBase Host
    {
        get { return presenter; }
    }


    /// <summary>
    /// Choosing the column that is already the sort column does nothing; a new column always starts
    /// in ascending order.
    /// </summary>
    internal void SetSortColumn(int column)
    {
        int prevSear = listItemSorter;
        if (prevSear == column)
            return;

        listItemSorter = column;
        listItemOrder = false;

        OrderListItems();
    }

    /// <summary>
    /// Gets the <see cref="IDocumentationProvider"/> used by the view.
    /// </summary>
    /// <value>The data provider.</value>
    public IDocumentationProvider DocumentationProvider
    {
        get
        {
            // This getter has side effects. With auto-detect checked, every read takes the
            // currently detected provider and updates the label. Otherwise the "HL7 2.5.1"
            // provider becomes the default only when no version has been chosen yet.
            if (mnuForceDetect.Checked)
            {
                dataProvider = Workspace.DetectedDataProvider;
                hl7Version.Text = StandardViewResources.Version + dataProvider.Version;
            }
            else if (dataProvider == null)
            {
                dataProvider = HL7DocumentationProviderFactory.GetOrCreateProvider("HL7 2.5.1");
                hl7Version.Text = StandardViewResources.Version + dataProvider.Version;
            }

            return dataProvider;
        }
    }

    /// <summary>
    /// The text to search for.
    /// </summary>
    public string SearchText
    {
        get { return tsSearchText.Text; }
        set { tsSearchText.Text = value; }
    }

    public SearchType SearchType
    {
        get
        {
            // If several buttons are checked, Segments wins over Components, and Fields is the
            // fallback.
            if (tsbSegments.Checked)
                return SearchType.Segments;
            if (tsbComponents.Checked)
                return SearchType.Components;

            return SearchType.Fields;
        }
        set
        {
            // All three buttons are assigned, so exactly one ends up checked. SearchChanged is
            // then raised even if the type did not change.
            tsbSegments.Checked = value == SearchType.Segments;
            tsbFields.Checked = value == SearchType.Fields;
            tsbComponents.Checked = value == SearchType.Components;
            UpdateSearch();
        }
    }

    private void UpdateSearch()
    {
        onSearchStringChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Updates the <see cref="StandardViewPanel"/> with new results.
    /// </summary>
    /// <param name="templatePath">The path that corresponds to the selected field in the message view.</param>
    /// <param name="newItems">New results.</param>
    public void DisplayQueryResults(HL7Path templatePath, List<HL7QueryResults> newItems)
    {
        try
        {
            valView.SuspendLayout();
            results = newItems;
            // The virtual size is set before sorting so that the view never asks for an index
            // beyond the new list.
            valView.VirtualListSize = results.Count;
            OrderListItems();
        }
        finally
        {
            ResumeLayout();
        }
        valView.ResumeLayout();
        valView.SelectedIndices.Clear();
        if (results.Count > 0)
        {
            // With no template path, the first row is selected; if the path is not among the
            // results, FindIndex gives -1, which falls back to 0.
            int i = templatePath.IsEmpty() ? 0 : results.FindIndex(t => t.Path == templatePath);
            if (i < 0)
                i = 0;
            
            valView.SelectedIndices.Add(i);
            // Reading Items[i] on a virtual list makes RetrieveVirtualItem build that row.
            valView.FocusedItem = valView.Items[ i ];

            Display( results[ i ] );
        }
        else
        {
            // An empty result list clears the code table pane.
            Display( null );
        }
    }

    private void txtSearch_TextChanged(object sender, EventArgs e)
    {
        try
        {
            // The box is read-only while SearchChanged handlers run, and finally restores editing
            // even if a handler throws.
            tsSearchText.ReadOnly = true;
            UpdateSearch();
        }
        finally
        {
            tsSearchText.ReadOnly = false;                
        }
    }

    internal void ShowPlaceholder()
    {
        lblSearching.Show();
    }

    internal void HidePlaceholder()
    {
        lblSearching.Hide();
    }

    private void lvSearchResults_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
        var localResults = results;
        if (localResults == null)
        {
            // A delay occured and the results were set to null before this handler could finish
            return;
        }

        // Every cell starts as an empty string, so a result without a Field shows only its key and
        // description.
        string name = string.Empty;
        string repeat, itemNo, codeTable, length, optional, hl7Ref;
        repeat = itemNo = codeTable = length = optional = hl7Ref = name;
        
        HL7QueryResults hl7QueryResult = results[e.ItemIndex];
        if (hl7QueryResult.Field != null)
        {
            name = hl7QueryResult.Field.DataType.Name;
            // An empty repetition value becomes a single space instead of an empty cell.
            repeat = string.IsNullOrEmpty(hl7QueryResult.Field.Repetitional) 
                         ? " " : hl7QueryResult.Field.Repetitional;
            itemNo = hl7QueryResult.Field.ItemNo.ToString();
            codeTable = hl7QueryResult.Field.CodeTableName;
            length = hl7QueryResult.Field.MaxLength.ToString();
            hl7Ref = hl7QueryResult.Field.Reference;
            optional = hl7QueryResult.Field.Optionality;
        }

        HL7Path path = hl7QueryResult.Path;
        // The Key column shows the path with its subcomponent set to 0.
        path.Subcomponent = 0;

        e.Item = new ListViewItem(new[]
                                      {
                                          path.ToString(false, false), hl7QueryResult.Description, name, repeat, optional,
                                          length, codeTable, hl7Ref, itemNo
                                      }) {Tag = hl7QueryResult};
    }

    /// <summary>
    /// Clicking a new column sorts it ascending; clicking the current sort column again flips the
    /// order. For example, clicking Key, then Key again, gives descending keys, and clicking Table
    /// next gives ascending tables.
    /// </summary>
    private void lvSearchResults_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        int cur = e.Column;

        int prev = listItemSorter;              // sorter value is the column to sort on -- optional, name, etc.

        if (cur != prev)
        {
            listItemOrder = false;
            listItemSorter = e.Column;
        }
        else
        {
            listItemOrder = !listItemOrder;
        }

        OrderListItems();
    }

    /// <summary>
    /// The sort column is recognised by its header text matching a resource string. Only Key,
    /// Description, ItemNo, Table and DataType sort; for any other column the order is left as it
    /// is, though the view is still redrawn.
    /// </summary>
    private void OrderListItems()
    {
        var ch = valView.Columns[ listItemSorter ];

        var str = ch.Text;

        if (str == StandardViewResources.Key)
        {
            results = listItemOrder ? results.OrderByDescending(x => x.Path).ToList() : results.OrderBy(x => x.Path).ToList();
        }
        else if (str == StandardViewResources.Description)
        {
            results = listItemOrder ? results.OrderByDescending(x => x.Description).ToList() : results.OrderBy(x => x.Description).ToList();
        }
        else if (str == StandardViewResources.ItemNo)
        {
            // A result without a Field has a null ItemNo, which comes first in ascending order.
            results = listItemOrder ? results.OrderByDescending(x => x.Field?.ItemNo).ToList() : results.OrderBy(x => x.Field?.ItemNo).ToList();
        }
        else if (str == StandardViewResources.Table)
        {
            // A missing table sorts as an empty name, so those rows group at the ascending start.
            results = listItemOrder ? results.OrderByDescending(x => x.Table == null ? string.Empty : x.Table.Name).ToList() : results.OrderBy(x => x.Table == null ? string.Empty : x.Table.Name).ToList();   
        }
        else if (str == StandardViewResources.DataType)
        {
            results = listItemOrder ? results.OrderByDescending(x => x.Field == null ? string.Empty : x.Field.DataType.Name).ToList() : results.OrderBy(x => x.Field == null ? string.Empty : x.Field.DataType.Name).ToList();
        }
        // Virtual rows are built only on request, so the view must be redrawn to show the new
        // order.
        valView.Invalidate();
    }

    private void lvResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // Deselecting clears the code table pane; a new selection fills it again.
        if (!e.IsSelected)
        {
            Display(null);
            return;
        }

        var t = e.Item.Tag as HL7QueryResults;
        Display(t);
        // Only rows with a real path are posted to the broker as a view-state change.
        if (t == null || t.Path.IsEmpty())
            return;

        var path = t.Path;

        Workspace.Broker.PostEvent(ModelEventKeys.ViewStateChangedKey, this, new PathMessageEventArgs(path));
    }

    private void Display(HL7QueryResults result)
    {
        // The label and list are cleared first, so a null result leaves an empty pane.
        tslName.Text = string.Empty;

        lvValues.Items.Clear();
        if (result == null)
            return;

        HL7Path path = result.Path;
        path.SegmentRepeat = 1;

        // show the CodeTable if found
        if (result.Table != null)
        {
            tslName.Text = string.Format(StandardViewResources.CodeTableV,  result.Table.Name);

            // sort the codetable by sequence
            foreach (CodeValue  val in result.Table.CodeValues.OrderBy(x => x.Sequence))
            {
                lvValues.Items.Add(new ListViewItem(new[] { val.Code, val.Description }));
            }
        }
        else
        {
            tslName.Text = StandardViewResources.CodeTable;
            // The one shared item can be added again here because Clear above removes it from the
            // list each time.
            lvValues.Items.Add(noTableItem);
        }
    }

    private void tsbItemType_Click(object sender, EventArgs e)
    {
        var control = sender;
        // Any sender other than the Segments or Components button selects Fields.
        if (control == tsbSegments)
            SearchType = SearchType.Segments;
        else if (control == tsbComponents)
            SearchType = SearchType.Components;
        else
            SearchType = SearchType.Fields;
    }

    private void lvResults_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Keys typed in the results list go to the search box; each change raises TextChanged and
        // so starts a search.
        if (!char.IsControl(e.KeyChar))
        {
            tsSearchText.AppendText(e.KeyChar.ToString());
        }
        else if (e.KeyChar == 8 && tsSearchText.Text.Length > 0)
        {
            tsSearchText.Text = tsSearchText.Text.Substring(0, tsSearchText.Text.Length - 1);
        }
    }

    private void tsbCodeTables_MouseLeave(object sender, EventArgs e)
    {
        toolTip1.Hide(tsSearch);
    }

    /// <summary>
    /// Item tooltips are off on tsSearch, so this shows the item's tooltip text by hand for 5
    /// seconds, placed at the item's X and moved up by its height. Items with no text just hide any
    /// tooltip that is showing.
    /// </summary>
    private void tsbCodeTables_MouseHover(object sender, EventArgs e)
    {
        var item = sender as ToolStripItem;
        if (string.IsNullOrEmpty(item?.ToolTipText))
        {
            toolTip1.Hide(tsSearch);
            return;
        }

        toolTip1.Show(item.ToolTipText, tsSearch, item.Bounds.X, (tsSearch.Location.Y - item.Bounds.Height), 5000);
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the tooltip created by the designer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Generated Code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardViewPanel));
        this.valView = new VirtualListView();
        this.colID = new System.Windows.Forms.ColumnHeader();
        this.colName = new System.Windows.Forms.ColumnHeader();
        this.colDataType = new System.Windows.Forms.ColumnHeader();
        this.colLength = new System.Windows.Forms.ColumnHeader();
        this.colOptional = new System.Windows.Forms.ColumnHeader();
        this.colMaxLength = new System.Windows.Forms.ColumnHeader();
        this.colTable = new System.Windows.Forms.ColumnHeader();
        this.colHL7Ref = new System.Windows.Forms.ColumnHeader();
        this.colItemNo = new System.Windows.Forms.ColumnHeader();
        this.sc = new System.Windows.Forms.SplitContainer();
        this.lblSearching = new System.Windows.Forms.Label();
        this.tsSearch = new System.Windows.Forms.ToolStrip();
        this.tsSearchText = new System.Windows.Forms.ToolStripTextBox();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbSegments = new System.Windows.Forms.ToolStripButton();
        this.tsbFields = new System.Windows.Forms.ToolStripButton();
        this.tsbComponents = new System.Windows.Forms.ToolStripButton();
        this.hl7Version = new System.Windows.Forms.ToolStripSplitButton();
        this.mnuForceDetect = new System.Windows.Forms.ToolStripMenuItem();
        this.lvValues = new DoubleBufferedListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.tsResults = new System.Windows.Forms.ToolStrip();
        this.tslTable = new System.Windows.Forms.ToolStripLabel();
        this.tslName = new System.Windows.Forms.ToolStripLabel();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        ToolStripLabel label = new System.Windows.Forms.ToolStripLabel();
        ((System.ComponentModel.ISupportInitialize)(this.sc)).BeginInit();
        this.sc.Panel1.SuspendLayout();
        this.sc.Panel2.SuspendLayout();
        this.sc.SuspendLayout();
        this.tsSearch.SuspendLayout();
        this.tsResults.SuspendLayout();
        this.SuspendLayout();
        // 
        // label
        // 
        label.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        label.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
        label.Name = "label";
        label.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
        label.Size = new System.Drawing.Size(45, 19);
        label.Text = "Search:";
        label.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        // 
        // valView
        // 
        this.valView.AllowColumnReorder = true;
        this.valView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.colID,
        this.colName,
        this.colDataType,
        this.colLength,
        this.colOptional,
        this.colMaxLength,
        this.colTable,
        this.colHL7Ref,
        this.colItemNo});
        this.valView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.valView.FullRowSelect = true;
        this.valView.GridLines = true;
        this.valView.HideSelection = false;
        this.valView.Location = new System.Drawing.Point(0, 25);
        this.valView.MultiSelect = false;
        this.valView.Name = "lvResults";
        this.valView.Size = new System.Drawing.Size(490, 257);
        this.valView.TabIndex = 3;
        this.valView.UseCompatibleStateImageBehavior = false;
        this.valView.View = System.Windows.Forms.View.Details;
        this.valView.VirtualMode = true;
        this.valView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSearchResults_ColumnClick);
        this.valView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvResults_ItemSelectionChanged);
        this.valView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvResults_KeyPress);
        // 
        // colID
        // 
        this.colID.Text = "Key";
        // 
        // colName
        // 
        this.colName.Text = "Description";
        this.colName.Width = 162;
        // 
        // colDataType
        // 
        this.colDataType.Text = "DataType";
        // 
        // colLength
        // 
        this.colLength.Text = "Length";
        // 
        // colOptional
        // 
        this.colOptional.Text = "Opt";
        // 
        // colMaxLength
        // 
        this.colMaxLength.Text = "Max Length";
        this.colMaxLength.Width = 70;
        // 
        // colTable
        // 
        this.colTable.Text = "Table";
        // 
        // colHL7Ref
        // 
        this.colHL7Ref.Text = "HL7";
        this.colHL7Ref.Width = 75;
        // 
        // colItemNo
        // 
        this.colItemNo.Text = "ItemNo";
        // 
        // sc
        // 
        this.sc.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sc.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.sc.Location = new System.Drawing.Point(0, 0);
        this.sc.Name = "sc";
        // 
        // sc.Panel1
        // 
        this.sc.Panel1.Controls.Add(this.lblSearching);
        this.sc.Panel1.Controls.Add(this.valView);
        this.sc.Panel1.Controls.Add(this.tsSearch);
        // 
        // sc.Panel2
        // 
        this.sc.Panel2.Controls.Add(this.lvValues);
        this.sc.Panel2.Controls.Add(this.tsResults);
        this.sc.Size = new System.Drawing.Size(698, 282);
        this.sc.SplitterDistance = 490;
        this.sc.TabIndex = 5;
        // 
        // lblSearching
        // 
        this.lblSearching.BackColor = System.Drawing.SystemColors.Window;
        this.lblSearching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.lblSearching.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSearching.Location = new System.Drawing.Point(93, 111);
        this.lblSearching.Name = "lblSearching";
        this.lblSearching.Size = new System.Drawing.Size(264, 26);
        this.lblSearching.TabIndex = 7;
        this.lblSearching.Text = "  Searching. Please Wait...";
        // 
        // tsSearch
        // 
        this.tsSearch.CanOverflow = false;
        this.tsSearch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        label,
        this.tsSearchText,
        this.toolStripSeparator1,
        this.tsbSegments,
        this.tsbFields,
        this.tsbComponents,
        this.hl7Version});
        this.tsSearch.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
        this.tsSearch.Location = new System.Drawing.Point(0, 0);
        this.tsSearch.Name = "tsSearch";
        this.tsSearch.Padding = new System.Windows.Forms.Padding(4, 0, 1, 0);
        this.tsSearch.ShowItemToolTips = false;
        this.tsSearch.Size = new System.Drawing.Size(490, 25);
        this.tsSearch.TabIndex = 6;
        this.tsSearch.Text = "tsSearch";
        // 
        // tsSearchText
        // 
        this.tsSearchText.Name = "tsSearchText";
        this.tsSearchText.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
        this.tsSearchText.Size = new System.Drawing.Size(200, 25);
        this.tsSearchText.TextBox.MinimumSize = new System.Drawing.Size(200, 0); // Mono sizes an empty one to its text
        this.tsSearchText.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // tsbSegments
        // 
        this.tsbSegments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbSegments.Image = global::ZensaLor.Properties.Resources.ViewSegments;
        this.tsbSegments.Name = "tsbSegments";
        this.tsbSegments.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
        this.tsbSegments.Size = new System.Drawing.Size(23, 22);
        this.tsbSegments.Text = "Segments";
        this.tsbSegments.Visible = false;
        this.tsbSegments.Click += new System.EventHandler(this.tsbItemType_Click);
        // 
        // tsbFields
        // 
        this.tsbFields.Checked = true;
        this.tsbFields.CheckState = System.Windows.Forms.CheckState.Checked;
        this.tsbFields.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbFields.Image = global::ZensaLor.Properties.Resources.ViewFields;
        this.tsbFields.Name = "tsbFields";
        this.tsbFields.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
        this.tsbFields.Size = new System.Drawing.Size(23, 22);
        this.tsbFields.Text = "Fields";
        this.tsbFields.Visible = false;
        this.tsbFields.Click += new System.EventHandler(this.tsbItemType_Click);
        // 
        // tsbComponents
        // 
        this.tsbComponents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbComponents.Image = global::ZensaLor.Properties.Resources.ViewComponents;
        this.tsbComponents.Name = "tsbComponents";
        this.tsbComponents.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
        this.tsbComponents.Size = new System.Drawing.Size(23, 22);
        this.tsbComponents.Text = "Components";
        this.tsbComponents.Visible = false;
        this.tsbComponents.Click += new System.EventHandler(this.tsbItemType_Click);
        // 
        // hl7Version
        // 
        this.hl7Version.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.hl7Version.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuForceDetect});
        this.hl7Version.Image = ((System.Drawing.Image)(resources.GetObject("hl7Version.Image")));
        this.hl7Version.Name = "hl7Version";
        this.hl7Version.Size = new System.Drawing.Size(49, 22);
        this.hl7Version.AutoSize = true;
        this.hl7Version.Text = "Version";
        this.hl7Version.ToolTipText = "Documentation Version";
        // 
        // mnuForceDetect
        // 
        this.mnuForceDetect.Name = "mnuForceDetect";
        this.mnuForceDetect.Size = new System.Drawing.Size(100, 22);
        this.mnuForceDetect.Text = "Version";
        // 
        // lvValues
        // 
        this.lvValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2});
        this.lvValues.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvValues.FullRowSelect = true;
        this.lvValues.Location = new System.Drawing.Point(0, 25);
        this.lvValues.Name = "lvValues";
        this.lvValues.ShowItemToolTips = true;
        this.lvValues.Size = new System.Drawing.Size(204, 257);
        this.lvValues.TabIndex = 2;
        this.lvValues.UseCompatibleStateImageBehavior = false;
        this.lvValues.View = System.Windows.Forms.View.Details;
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Value";
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Description";
        this.columnHeader2.Width = 130;
        // 
        // tsResults
        // 
        this.tsResults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.tsResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.tslTable,
        this.tslName});
        this.tsResults.Location = new System.Drawing.Point(0, 0);
        this.tsResults.Name = "tsResults";
        this.tsResults.Size = new System.Drawing.Size(204, 25);
        this.tsResults.TabIndex = 1;
        this.tsResults.Text = "tsResults";
        // 
        // tslTable
        // 
        this.tslTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tslTable.Name = "tslTable";
        this.tslTable.Size = new System.Drawing.Size(22, 22);
        this.tslTable.Text = "----";
        // 
        // tslName
        // 
        this.tslName.Name = "tslName";
        this.tslName.Size = new System.Drawing.Size(34, 22);
        this.tslName.Text = "Table...";
        // 
        // StandardViewPanel
        // 
        this.AutoHidePortion = 0.4D;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(698, 282);
        this.CloseButton = false;
        this.CloseButtonVisible = false;
        this.Controls.Add(this.sc);
        this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float 
        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.HideOnClose = true;
        this.Name = "StandardView";
        this.sc.Panel1.ResumeLayout(false);
        this.sc.Panel1.PerformLayout();
        this.sc.Panel2.ResumeLayout(false);
        this.sc.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sc)).EndInit();
        this.sc.ResumeLayout(false);
        this.tsSearch.ResumeLayout(false);
        this.tsSearch.PerformLayout();
        this.tsResults.ResumeLayout(false);
        this.tsResults.PerformLayout();
        this.ResumeLayout(false);

    }

    private void valView_Resize(object sender, EventArgs e)
    {
        // Centres the label over valView. For example, a 490×257 view at (0,25) with a 264×26
        // label puts the label at (113,140).
        lblSearching.Location = new Point( valView.Location.X + ( valView.Width - lblSearching.Width ) / 2 , valView.Location.Y + ( valView.Height - lblSearching.Height ) / 2 );
    }

    #endregion
}
