/*
 * Runs a dockable window that lists watched HL7 paths in a DevExpress grid. List state and value
 * lookups go to a WatchPresenter, while toolbar clicks, grid events and keyboard shortcuts become
 * presenter calls or event-broker messages. The constructor configures the grid and captures the
 * skin's even-row element. OnLoad wires the handlers and subscribes to the presenter before
 * calling SwitchWatchList(1), so any WatchListChanged that call raises rebinds the grid. Deleting
 * rows or clearing the list enables Undo, which asks the presenter to reload its items, and
 * focusing a row publishes that row's path to other views.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;
using ZensaLor.Views.Watch;
using WeifenLuo.WinFormsUI.Docking;

internal sealed partial class WatchWindow : HideOnCloseDockContent
{
	/// <summary>
	/// Skin element for even grid rows; GridRowCellStyle paints Description cells with its back
	/// colour, and the null check there covers a skin that lacks this element.
	/// </summary>
	private readonly SkinElement evenRowSkin;
	private readonly WatchPresenter presenter;

	public WatchWindow(AppContext context, DockPanel dockPanel) : base(context, dockPanel)
	{
		InitializeComponent();
		this.Text = "Watch";
		TabIcon = Resources.AddWatch;
		// The presenter is handed this window so it can read IsDecodingEnabled and set
		// IsUndoEnabled.
		presenter = new WatchPresenter(this);
		// With auto width off, BestFitColumns sizes each column to its content, and ResultColumn
		// (FillEmptySpace) takes whatever width is left over.
		gridView1.OptionsView.ColumnAutoWidth = false;
		gridView1.OptionsView.ShowIndicator = true;
		gridView1.OptionsView.EnableAppearanceEvenRow = true;
		gridView1.OptionsView.EnableAppearanceOddRow = false;
		gridView1.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
		gridView1.OptionsCustomization.AllowQuickHideColumns = false;
		gridView1.OptionsBehavior.AllowIncrementalSearch = true;
		// Best fit measures at most the first 100 rows, keeping resizing cheap on long lists.
		gridView1.BestFitMaxRowCount = 100;
		// Only the designer-defined columns appear when DataSource is assigned in
		// PresenterWatchListChanged.
		gridView1.OptionsBehavior.AutoPopulateColumns = false;
		gridView1.OptionsPrint.PrintHorzLines = true;
		gridView1.OptionsPrint.PrintVertLines = true;
		gridView1.OptionsPrint.UsePrintStyles = false;
		gridView1.OptionsPrint.AutoWidth = false;
		Skin skin = GridSkins.GetSkin(watchedItemsList.LookAndFeel);
		evenRowSkin = skin[GridSkins.SkinGridEvenRow];
		ResultColumn.FillEmptySpace = true;
	}

	/// <summary>
	/// Configuration for this dock content is routed to the presenter rather than the window.
	/// </summary>
	public override ConfigurableBase Host
	{
		get { return presenter; }
	}

	public bool IsDecodingEnabled
	{
		// Read by the presenter when it computes values; btnDecode_Click recomputes them after a
		// toggle.
		get { return btnDecode.Checked; }
	}

	public bool IsUndoEnabled
	{
		get { return btnUndo.Enabled; }
		set { btnUndo.Enabled = value; }
	}

	public event EventHandler ContentChanged;

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		// A new, empty strip; ContextMenuOpening refills it each time it opens.
		watchedItemsList.ContextMenuStrip = new ContextMenuStrip();
		watchedItemsList.ContextMenuStrip.Opening += ContextMenuOpening;
		RegisterShortcut(Keys.S | Keys.Control, SaveShortcut);
		RegisterShortcut(Keys.F | Keys.Control, PublishRefreshed);
		RegisterShortcut(Keys.G | Keys.Control, PublishReset);
		RegisterShortcut(Keys.Space | Keys.Control, PublishPathChange);
		RegisterShortcut(Keys.Right | Keys.Alt, PublishRefreshRequested);
		RegisterShortcut(Keys.Left | Keys.Alt, PublishRefreshCompleted);
		RegisterShortcut(Keys.Right | Keys.Shift | Keys.Alt, ShowNextView);
		RegisterShortcut(Keys.Left | Keys.Shift | Keys.Alt, ShowPreviousView);
		RegisterShortcut(Keys.F | Keys.Shift | Keys.Alt, ShowFirstView);
		RegisterShortcut(Keys.C | Keys.Shift | Keys.Alt, PublishSaveRequested);
		RegisterShortcut(Keys.V | Keys.Shift | Keys.Alt, PublishCloseRequested);
		btnMoveUp.Click += MoveUpClicked;
		btnMoveDown.Click += MoveDownClicked;
		btnClearWatched.Click += btnClearWatched_Click;
		btnUndo.Click += btnUndo_Click;
		btnAutoOpen.Click += AutoOpenClicked;
		gridView1.RowCellStyle += GridRowCellStyle;
		gridView1.ShownEditor += GridShownEditor;
		gridView1.FocusedRowChanged += GridFocusedRowChanged;
		watchedItemsList.KeyUp += WatchedItemsKeyUp;
		foreach (ToolStripItem item in toolStrip1.Items)
		{
			item.MouseHover += ToolStripItemMouseHover;
			item.MouseLeave += ToolStripItemMouseLeave;
		}
		presenter.WatchListChanged += PresenterWatchListChanged;
		presenter.Refreshed += PresenterRefreshed;
		// Selects list 1, the same list AddAllTreeViewClicked chooses.
		presenter.SwitchWatchList(1);
		gridView1.BestFitColumns();
	}

	private void WatchedItemsKeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			// Rows are removed from the bound collection, so Undo is enabled to let the user
			// reload the items through the presenter.
			gridView1.DeleteSelectedRows();
			btnUndo.Enabled = true;
		}
	}

	private void GridShownEditor(object sender, EventArgs e)
	{
		if (gridView1.FocusedColumn == PathColumn && gridView1.ActiveEditor != null)
		{
			// The handler is attached to whichever editor instance is active, and only for the
			// path column.
			gridView1.ActiveEditor.EditValueChanging += PathEditValueChanging;
		}
	}

	private void PathEditValueChanging(object sender, ChangingEventArgs e)
	{
		WatchedItem item = gridView1.GetFocusedRow() as WatchedItem;
		if (item == null)
			return;
		string newPath = e.NewValue as string;
		if (newPath != null)
		{
			// EditValueChanging fires before the edit is committed, so the presenter receives the
			// path text on every change, not only when editing ends.
			presenter.UpdateItem(item, newPath, null);
		}
	}

	private void PresenterWatchListChanged(object sender, EventArgs e)
	{
		// Values are recomputed first, so the grid shows current results as soon as it is rebound.
		presenter.UpdateItemValues();
		watchedItemsList.DataSource = presenter.WatchedItems;
	}

	private void PresenterRefreshed(object sender, EventArgs e)
	{
		gridView1.BestFitColumns();
		// With auto-open checked, the watched paths are republished after every refresh.
		if (btnAutoOpen.Checked)
		{
			presenter.PublishWatchedPaths(true);
		}
	}

	private void ContextMenuOpening(object sender, CancelEventArgs e)
	{
		WatchedItem item = gridView1.GetFocusedRow() as WatchedItem;
		// With no usable row, the menu is left as it was and opens with its previous items, or
		// empty.
		if (item == null || item.Path.IsEmpty())
			return;
		ContextMenuStrip menu = watchedItemsList.ContextMenuStrip;
		// Rebuilt on each opening in this order: statistics items, path and value items, a
		// separator, then Clear all.
		menu.Items.Clear();
		StatsContextMenuBuilder statsBuilder = new StatsContextMenuBuilder(Workspace);
		statsBuilder.AddStatsMenuItems(menu, item.Path);
		ContextMenuBuilder menuBuilder = new ContextMenuBuilder(Workspace);
		menuBuilder.AddMenuItems(menu, item.Path, item.Value);
		menu.Items.Add(new ToolStripSeparator());
		ToolStripMenuItem clearItem = new ToolStripMenuItem("Clear all");
		clearItem.Click += ClearList;
		menu.Items.Add(clearItem);
	}

	private void ClearList(object sender, EventArgs e)
	{
		// The grid is bound to this collection, so clearing it empties the view, and Undo can
		// restore the items.
		presenter.WatchedItems.Clear();
		btnUndo.Enabled = true;
	}

	private void btnReport_Click(object sender, EventArgs e)
	{
		presenter.ShowStatistics();
	}

	private void AutoOpenChanged(object sender, EventArgs e)
	{
		presenter.PublishWatchedPaths(btnAutoOpen.Checked);
	}

	private void GridFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
	{
		// Negative row handles are not data rows, so nothing is published for them.
		if (e.FocusedRowHandle < 0)
			return;
		WatchedItem item = gridView1.GetFocusedRow() as WatchedItem;
		if (item == null || item.Path.IsEmpty())
			return;
		Workspace.EventBroker.Publish<PathMessageEventArgs>(ModelEventKeys.ViewStateChangedKey, this, new PathMessageEventArgs(item.Path));
	}

	private void btnAddWatch_Click(object sender, EventArgs e)
	{
		// Publish returns the args after subscribers have filled in the currently resolved path.
		PathLookupArgs args = Workspace.EventBroker.Publish<PathLookupArgs>(TaskEventKeys.PathResolvedKey, this);
		HL7Path path = args.Path;
		if (path.IsEmpty())
			return;
		// Components 0 and 1 both become 0 and the last argument is 0, so a path with component 1
		// is watched as its whole field; component 3 stays 3.
		HL7Path watchPath = new HL7Path(path.Segment, path.SegmentRepeat, path.Field, path.Repeat, path.Component <= 1 ? 0 : path.Component, 0);
		// The item is added, its value filled in by UpdateItem, and the list saved at once.
		WatchedItem item = presenter.WatchedItems.AddWithReturn(new WatchedItem(watchPath));
		presenter.UpdateItem(item, null, null);
		presenter.SaveWatchList();
	}

	private void AddAllTreeViewClicked(object sender, EventArgs e)
	{
		// The three buttons act as a radio group: each click checks one button and switches the
		// presenter to list 1, 2 or 3.
		btnAddAllTreeView.Checked = true;
		btnAddAllText.Checked = false;
		btnAddAllHl7Source.Checked = false;
		presenter.SwitchWatchList(1);
	}

	private void AddAllTextClicked(object sender, EventArgs e)
	{
		btnAddAllTreeView.Checked = false;
		btnAddAllText.Checked = true;
		btnAddAllHl7Source.Checked = false;
		presenter.SwitchWatchList(2);
	}

	private void AddAllHl7SourceClicked(object sender, EventArgs e)
	{
		btnAddAllTreeView.Checked = false;
		btnAddAllText.Checked = false;
		btnAddAllHl7Source.Checked = true;
		presenter.SwitchWatchList(3);
	}

	private void ExportClicked(object sender, EventArgs e)
	{
		presenter.ExportWatchedItems();
	}

	private void btnDecode_Click(object sender, EventArgs e)
	{
		presenter.UpdateItemValues();
	}

	private void btnSave_Click(object sender, EventArgs e)
	{
		presenter.SaveWatchList();
	}

	private void toolStripButton1_Click(object sender, EventArgs e)
	{
		// Opens a help view built from the HL7PathHelp resource.
		HelpForm helpForm = new HelpForm("HL7 Path Help", Resources.HL7PathHelp);
		helpForm.ShowView();
	}

	private void ToolStripItemMouseLeave(object sender, EventArgs e)
	{
		toolTipProvider.Hide(toolStrip1);
	}

	private void ToolStripItemMouseHover(object sender, EventArgs e)
	{
		ToolStripItem item = sender as ToolStripItem;
		// Items without tooltip text hide any tooltip already shown.
		if (string.IsNullOrEmpty(item?.ToolTipText))
		{
			toolTipProvider.Hide(toolStrip1);
			return;
		}
		// Shows the tooltip at the item's X position, one item-height above the tool strip, for
		// 5000 ms.
		toolTipProvider.Show(item.ToolTipText, toolStrip1, item.Bounds.X, toolStrip1.Location.Y - item.Bounds.Height, 5000);
	}

	private void GridRowCellStyle(object sender, RowCellStyleEventArgs e)
	{
		if (e.Column.FieldName == "Description" && evenRowSkin != null)
		{
			e.Appearance.BackColor = evenRowSkin.Color.BackColor;
		}
	}

	/// <summary>
	/// The shortcut shares the Save button's path, so both save the watch list the same way.
	/// </summary>
	private void SaveShortcut()
	{
		btnSave_Click(this, EventArgs.Empty);
	}

	private void PublishRefreshed()
	{
		Workspace.EventBroker.Publish<EventArgs>(AppEventKeys.Refreshed, this);
	}

	private void PublishReset()
	{
		Workspace.EventBroker.Publish<EventArgs>(AppEventKeys.Reset, this);
	}

	private void PublishPathChange()
	{
		Workspace.EventBroker.Publish<PathChangeEventArgs>(AppEventKeys.PathChangeEvent, this, new PathChangeEventArgs(PathChangeEventArgs.ChangeKind.Select));
	}

	private void PublishRefreshRequested()
	{
		Workspace.EventBroker.Publish<EventArgs>(ViewEventKeys.RefreshRequestedKey, this);
	}

	private void PublishRefreshCompleted()
	{
		Workspace.EventBroker.Publish<EventArgs>(ViewEventKeys.RefreshCompletedKey, this);
	}

	private void ShowNextView()
	{
		// Alt+Shift+Right, Left and F publish ViewChanged with Next, Previous or First.
		Workspace.EventBroker.Publish<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Next));
	}

	private void ShowPreviousView()
	{
		Workspace.EventBroker.Publish<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.Previous));
	}

	private void ShowFirstView()
	{
		Workspace.EventBroker.Publish<ViewChangeArgs>(ViewEventKeys.ViewChangedKey, this, new ViewChangeArgs(ViewChangeArgs.ViewKind.First));
	}

	private void PublishSaveRequested()
	{
		Workspace.EventBroker.Publish<EventArgs>(ViewEventKeys.SaveRequestedKey, this);
	}

	private void PublishCloseRequested()
	{
		Workspace.EventBroker.Publish<EventArgs>(ViewEventKeys.CloseRequestedKey, this);
	}

	private void MoveUpClicked(object sender, EventArgs e)
	{
		// Reordering happens in the grid control itself, not through the presenter.
		watchedItemsList.MoveUp();
	}

	private void MoveDownClicked(object sender, EventArgs e)
	{
		watchedItemsList.MoveDown();
	}

	private void btnClearWatched_Click(object sender, EventArgs e)
	{
		// Reuses ClearList, so the button and the context menu item behave identically.
		ClearList(this, EventArgs.Empty);
	}

	private void btnUndo_Click(object sender, EventArgs e)
	{
		// Undo reloads the watch items from the presenter, restoring rows removed by Delete or
		// Clear.
		presenter.ReloadWatchItems();
	}

	private void AutoOpenClicked(object sender, EventArgs e)
	{
		// Publishing is switched to match the Auto open button's checked state after the click.
		presenter.PublishWatchedPaths(btnAutoOpen.Checked);
	}
}
