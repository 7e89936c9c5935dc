/*
 * Shows HL7 message statistics as a tree on the left and a per-field grid on the right. The tree
 * groups messages by message type and trigger event, with one child node per segment. RefreshTree
 * builds the tree from the Statistics entry while holding that entry's lock. Selecting a tree node
 * refills _viewData through addToViewData, adding one grid row per field-level path and filling in
 * profile details from the documentation provider. The row context menu and a double-click turn
 * the focused row's path into a PathChangeEventArgs, which is published on the host's event bus.
 * The owner must set Statistics and host, and Messages for PDF export, before those features are
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;
using ZensaLor;
using ZensaLor.Common.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Devexpress;
using ZensaLor.Properties;
using ZensaLor.Views.Statistics;

using ZensaLor.Profile;

internal sealed class MessageStatisticsView : UserControl
{
	/// <summary>
	/// The view options set here run after InitializeComponent, so they are the values in effect.
	/// Column auto-width is off so that best-fit widths and the memo columns' width limits apply.
	/// </summary>
	public MessageStatisticsView()
	{
		this.InitializeComponent();
		this.gridView.OptionsView.ColumnAutoWidth = false;
		this.gridView.OptionsView.ShowIndicator = true;
		this.gridView.OptionsView.EnableAppearanceEvenRow = true;
		this.gridView.OptionsView.EnableAppearanceOddRow = false;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
		this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
		this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
	}

	/// <summary>
	/// Columns are created at load rather than in the designer. Each FieldName must match a
	/// property of HL7StatisticsItem for its column to show data, because the grid binds columns by
	/// field name.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		GridColumn gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(42589),
			FieldName = StringResolver.LookupString(42589),
			VisibleIndex = 0
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(32859),
			FieldName = StringResolver.LookupString(51304),
			VisibleIndex = 1
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(52718),
			FieldName = StringResolver.LookupString(52716),
			VisibleIndex = 2
		};
		// The Percent values in the grid are fractions such as 0.25, so this format string decides
		// how they appear as percentages.
		gridColumn_.DisplayFormat.FormatString = StringResolver.LookupString(52724);
		gridColumn_.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(51072),
			FieldName = StringResolver.LookupString(51072),
			VisibleIndex = 3
		};
		this.gridView.Columns.Add(gridColumn_);
		// Memo-edit columns, together with RowAutoHeight, let long description and sample text
		// wrap onto several lines within the 100–300 and 200–300 pixel width limits.
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(42584),
			FieldName = StringResolver.LookupString(42584),
			VisibleIndex = 4,
			MinWidth = 100,
			MaxWidth = 300,
			ColumnEdit = new RepositoryItemMemoEdit()
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(51083),
			FieldName = StringResolver.LookupString(51083),
			VisibleIndex = 5,
			MinWidth = 200,
			MaxWidth = 300,
			ColumnEdit = new RepositoryItemMemoEdit()
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(45172),
			FieldName = StringResolver.LookupString(51092),
			VisibleIndex = 6,
			ToolTip = StringResolver.LookupString(48197)
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(45125),
			FieldName = StringResolver.LookupString(45123),
			VisibleIndex = 7,
			ToolTip = StringResolver.LookupString(48375)
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(48538),
			FieldName = StringResolver.LookupString(48538),
			VisibleIndex = 8
		};
		this.gridView.Columns.Add(gridColumn_);
		gridColumn_ = new GridColumn
		{
			Caption = StringResolver.LookupString(51097),
			FieldName = StringResolver.LookupString(51097),
			VisibleIndex = 9
		};
		this.gridView.Columns.Add(gridColumn_);
		// The last column fills any horizontal space left over after the fixed columns.
		gridColumn_ = new FillGridColumn
		{
			Caption = StringResolver.LookupString(51044),
			FieldName = StringResolver.LookupString(51044),
			VisibleIndex = 10,
			FillEmptySpace = true
		};
		this.gridView.Columns.Add(gridColumn_);
		this.gridControl.DataSource = this._viewData;
		this.gridView.PopupMenuShowing += this.gridView_PopupMenuShowing;
		this.gridView.DoubleClick += this.gridView_DoubleClick;
		this.tsbHelp.Click += delegate(object _, EventArgs __)
		{
			HelpSystem.OpenWebsite(StringResolver.LookupString(55996));
		};
		this.Disposed += this.MessageStatisticsView_Disposed;
	}

	/// <summary>
	/// The grid is unbound before the list it shows is cleared, and both trees are emptied, so the
	/// view holds no statistics after disposal.
	/// </summary>
	private void MessageStatisticsView_Disposed(object sender, EventArgs e)
	{
		this.gridControl.DataSource = null;
		this._viewData.Clear();
		this.treeViewMessageList.Nodes.Clear();
		this._hierarchyRoot.Nodes.Clear();
	}

	/// <summary>
	/// Column and group header menus keep only items whose tag is not one of the listed
	/// GridStringId values. The row menu is built only when at most one row is selected.
	/// </summary>
	private void gridView_PopupMenuShowing(object obj, PopupMenuShowingEventArgs e)
	{
		switch (e.MenuType)
		{
		default:
			return;
		case GridMenuType.Column:
		case GridMenuType.Group:
			// Only tags of type GridStringId are examined; any other menu item stays visible.
			foreach (DXMenuItem dxmenuItem in ((DXSubMenuItem)e.Menu).Items)
			{
				if (dxmenuItem.Tag is GridStringId)
				{
					switch ((GridStringId)dxmenuItem.Tag)
					{
					default:
						continue;
					case (GridStringId)33:
					case (GridStringId)34:
					case (GridStringId)36:
					case (GridStringId)37:
					case (GridStringId)39:
					case (GridStringId)76:
					case (GridStringId)90:
					case (GridStringId)94:
						break;
					}
					dxmenuItem.Visible = false;
				}
			}
			return;
		case GridMenuType.Row:
			if (this.gridView.SelectedRowsCount > 1)
			{
				return;
			}
			// The row under the cursor is focused first, so GetFocusedRow and the later click
			// handlers work on the row that was right-clicked.
			GridHitInfo gridHitInfo = this.gridView.CalcHitInfo(e.Point);
			int rowHandle = gridHitInfo.RowHandle;
			this.gridView.FocusedRowHandle = rowHandle;
			HL7StatisticsItem hl7StatisticsItem = this.gridView.GetFocusedRow() as HL7StatisticsItem;
			if (hl7StatisticsItem == null)
			{
				return;
			}
			string hintText = MessageStatisticsView.Hint_Openeventcode(this._messageStatistics);
			this.popupMenu_Fields.Items.Clear();
			HL7Path hl7Path = default(HL7Path);
			// If the row's Path text cannot be parsed, no menu is shown at all.
			if (!HL7Path.TryParse(hl7StatisticsItem.Path, out hl7Path))
			{
				return;
			}
			// These two paths drop the subcomponent, and then also the component, from the row's
			// path, giving the component-level and field-level targets for the menu items.
			HL7Path hl7Path_ = new HL7Path(hl7Path.Segment, hl7Path.SegmentRepeat, hl7Path.Field, hl7Path.Repeat, hl7Path.Component, 0);
			HL7Path hl7Path_2 = new HL7Path(hl7Path.Segment, hl7Path.SegmentRepeat, hl7Path.Field, hl7Path.Repeat, 0, 0);
			// For the special message type from the string table, the three level-specific items
			// and their separator are left out, and only the builder's items are added.
			if (this._messageStatistics.MessageType != StringResolver.LookupString(51054))
			{
				this.popupMenu_Fields.Items.Add(string.Format(StringResolver.LookupString(51050), hl7Path, hintText), Resources.SubcomponentStats, new EventHandler(this.hsiSubcomponentStatistics_Click));
				this.popupMenu_Fields.Items.Add(string.Format(StringResolver.LookupString(51024), hl7Path_, hintText), Resources.ComponentStats, new EventHandler(this.hsiComponentStatistics_Click));
				this.popupMenu_Fields.Items.Add(string.Format(StringResolver.LookupString(51002), hl7Path_2, hintText), Resources.FieldStats, new EventHandler(this.hsiFieldStatistics_Click));
				this.popupMenu_Fields.Items.Add(new ToolStripSeparator());
			}
			StatsContextMenuBuilder statsMenuBuilder = new StatsContextMenuBuilder(this.host);
			statsMenuBuilder.AddStatsMenuItems(this.popupMenu_Fields, hl7Path);
			this.popupMenu_Fields.Show(this.gridControl, e.Point);
			return;
		}
	}

	public MessageCollection Messages
	{
		get
		{
			return this._messageCollection;
		}
		set
		{
			this._messageCollection = value;
		}
	}

	private void hsiFieldStatistics_Click(object sender, EventArgs e)
	{
		this.showStatisticsForPath(PathChangeEventArgs.ChangeKind.Field, true);
	}

	private void hsiComponentStatistics_Click(object sender, EventArgs e)
	{
		this.showStatisticsForPath(PathChangeEventArgs.ChangeKind.Component, true);
	}

	private void hsiSubcomponentStatistics_Click(object sender, EventArgs e)
	{
		this.showStatisticsForPath(PathChangeEventArgs.ChangeKind.Subcomponent, true);
	}

	/// <summary>
	/// The row's Path is parsed again here because the click arrives after the menu has closed.
	/// Header carries the message type and Footer carries the trigger event. Header is null for the
	/// special message type. Both stay null when useMessageType is false or no tree item is
	/// selected.
	/// </summary>
	private void showStatisticsForPath(PathChangeEventArgs.ChangeKind kind, bool useMessageType)
	{
		HL7Path path = default(HL7Path);
		HL7StatisticsItem hl7StatisticsItem = this.gridView.GetFocusedRow() as HL7StatisticsItem;
		if (hl7StatisticsItem == null)
		{
			return;
		}
		if (!HL7Path.TryParse(hl7StatisticsItem.Path, out path))
		{
			return;
		}
		string messageType_ = null;
		string triggerEvent = null;
		if (useMessageType && this._messageStatistics != null)
		{
			if (this._messageStatistics.MessageType != StringResolver.LookupString(51054))
			{
				messageType_ = this._messageStatistics.MessageType;
			}
			else
			{
				messageType_ = null;
			}
			triggerEvent = this._messageStatistics.TriggerEvent;
		}
		PathChangeEventArgs args = new PathChangeEventArgs(kind);
		args.Path = path;
		args.Header = messageType_;
		args.Footer = triggerEvent;
		this.host.EventBus.Publish<PathChangeEventArgs>(AppEventKeys.PathChangeEvent, this, args);
	}

	internal MessageStatisticsPanel.StatisticsEntry Statistics
	{
		get
		{
			return this._statistics;
		}
		set
		{
			this._statistics = value;
		}
	}

	/// <summary>
	/// Reading gives 0 for an empty box, -1 for text that is not an integer (for example "abc"),
	/// and the parsed number otherwise. Writing 0 or a negative value clears the box.
	/// </summary>
	public int ItemLimit
	{
		get
		{
			return string.IsNullOrEmpty(this.toolMaxMessageCount.Text) ? 0 : ((!int.TryParse(this.toolMaxMessageCount.Text, out var num_)) ? -1 : num_);
		}
		set
		{
			this.toolMaxMessageCount.Text = ((value <= 0) ? string.Empty : value.ToString());
		}
	}

	/// <summary>
	/// The separator string is added only when a trigger event exists, so a type with no event
	/// shows just the message type followed by an empty event.
	/// </summary>
	private static string Hint_Openeventcode(MessageStatisticsItem messageStatisticsItem)
	{
		return string.Format(StringResolver.LookupString(50968), messageStatisticsItem.MessageType, string.IsNullOrEmpty(messageStatisticsItem.TriggerEvent) ? "" : StringResolver.LookupString(36449), messageStatisticsItem.TriggerEvent);
	}

	/// <summary>Shows the statistics the panel calculated.</summary>
	public void DataComplete() => this.RefreshTree();

	/// <summary>
	/// This discards the whole tree and rebuilds it. Locking on Statistics throws if it is null,
	/// and while held it excludes any other holder of that entry's lock.
	/// </summary>
	public void RefreshTree()
	{
		lock (this.Statistics)
		{
			this.treeViewMessageList.Nodes.Clear();
			// The message total is capped by SourceIndex when that index is positive. For example,
			// SourceIndex 500 with 200 messages gives 200, and SourceIndex 0 gives the full count.
			int num_ = (this.Statistics.SourceIndex > 0) ? System.Math.Min(this.Statistics.SourceIndex, this.Statistics.Messages.Count) : this.Statistics.Messages.Count;
			this._hierarchyRoot = new TreeNode(string.Format(StringResolver.LookupString(55534), num_));
			foreach (MessageStatisticsItem messageStatisticsItem in this.Statistics.Statistics
				.OrderBy((MessageStatisticsItem item) => item.MessageType)
				.ThenBy((MessageStatisticsItem item) => item.TriggerEvent))
			{
				// The tree shows percentages out of 100. For example, 30 of 120 messages gives
				// 25.0, whereas the grid stores the fraction 0.25.
				double num2 = messageStatisticsItem.Count * 100.0 / num_;
				TreeNode treeNode = new TreeNode(string.Format(StringResolver.LookupString(55551), MessageStatisticsView.Hint_Openeventcode(messageStatisticsItem), messageStatisticsItem.Count, num2))
				{
					Tag = messageStatisticsItem
				};
				string text2 = null;
				// The tooltip description comes from the documentation provider's trigger-event
				// lookup, or from a fixed string for the special message type. Otherwise the
				// description stays null.
				if (!string.IsNullOrEmpty(messageStatisticsItem.TriggerEvent))
				{
					HL7DocumentationProviderFactory.DocumentProvider(this.Statistics.Messages).TryDescribeValue(HL7Path.TriggerEventPath, messageStatisticsItem.TriggerEvent, out text2);
				}
				else if (messageStatisticsItem.MessageType == StringResolver.LookupString(51054))
				{
					text2 = StringResolver.LookupString(55501);
				}
				treeNode.ToolTipText = string.Format(StringResolver.LookupString(55504), text2, num2);
				this._hierarchyRoot.Nodes.Add(treeNode);
				// Entries whose path has Field 0 are segment-level entries. Their counts are
				// summed per segment name, so two PID entries of 3 and 2 produce a PID node
				// showing 5. The segment name is stored in the node's Tag for later selection.
				IEnumerable<Couple<string, int>> segments = messageStatisticsItem.FieldStatistics
					.Where((KeyValuePair<HL7Path, FieldStatisticsItem> pair) => pair.Key.Field == 0)
					.GroupBy((KeyValuePair<HL7Path, FieldStatisticsItem> pair) => pair.Key.Segment)
					.Select((IGrouping<string, KeyValuePair<HL7Path, FieldStatisticsItem>> group) => new Couple<string, int>(group.Key, group.Sum((KeyValuePair<HL7Path, FieldStatisticsItem> pair) => pair.Value.Count)));
				foreach (Couple<string, int> segment in segments)
				{
					TreeNode treeNode2 = new TreeNode(string.Format(StringResolver.LookupString(34438), segment.First, segment.Second))
					{
						Tag = segment.First
					};
					treeNode.Nodes.Add(treeNode2);
				}
			}
			this._hierarchyRoot.Expand();
			this.treeViewMessageList.Nodes.Add(this._hierarchyRoot);
			if (this._hierarchyRoot.Nodes.Count > 0)
			{
				// Selecting the first type node raises BeforeSelect, which fills the grid straight
				// away.
				this.treeViewMessageList.SelectedNode = this._hierarchyRoot.Nodes[0];
			}
		}
	}

	/// <summary>
	/// The grid is unbound and batched while _viewData is rebuilt, and the finally block rebinds
	/// and best-fits it even on an early return. Selecting the root node has no statistics item, so
	/// it leaves the grid empty.
	/// </summary>
	private void treeViewMessageList_BeforeSelect(object obj, TreeViewCancelEventArgs e)
	{
		try
		{
			this.gridView.BeginDataUpdate();
			this.gridControl.DataSource = null;
			this._viewData.Clear();
			this._messageStatistics = null;
			TreeNode treeNode;
			// This walks up from the chosen node to the nearest ancestor tagged with a statistics
			// item. For a segment node that is its parent; for a type node it is the node itself.
			// treeNode keeps the node where the walk stopped.
			for (treeNode = e.Node; treeNode != null; treeNode = treeNode.Parent)
			{
				this._messageStatistics = (treeNode.Tag as MessageStatisticsItem);
				if (this._messageStatistics != null)
				{
					break;
				}
			}
			if (this._messageStatistics == null)
			{
				return;
			}
			string text = MessageStatisticsView.Hint_Openeventcode(this._messageStatistics);
			string text3;
			if (!string.IsNullOrEmpty(this._messageStatistics.TriggerEvent) && HL7DocumentationProviderFactory.DocumentProvider(this.Statistics.Messages).TryDescribeValue(HL7Path.TriggerEventPath, this._messageStatistics.TriggerEvent, out text3))
			{
				this.toolTitleTool.Text = string.Format(StringResolver.LookupString(55458), text, text3);
			}
			else if (this._messageStatistics.MessageType == StringResolver.LookupString(51054))
			{
				this.toolTitleTool.Text = string.Format(StringResolver.LookupString(55478), text);
			}
			else
			{
				this.toolTitleTool.Text = text;
			}
			// A three-character string tag marks a segment node, which shows only that segment. A
			// type node instead shows every segment listed beneath it.
			string text4 = e.Node.Tag as string ?? string.Empty;
			if (text4.Length == 3)
			{
				this.addToViewData(this._messageStatistics.Count, text4);
			}
			else if (treeNode != null)
			{
				foreach (TreeNode treeNode2 in treeNode.Nodes)
				{
					this.addToViewData(this._messageStatistics.Count, treeNode2.Tag as string);
				}
			}
		}
		finally
		{
			this.gridControl.DataSource = this._viewData;
			this.gridView.BestFitColumns();
			this.gridView.EndDataUpdate();
		}
	}

	/// <summary>
	/// Each grid row needs the field's path (Field is not 0), so segment-level entries are skipped.
	/// Rows come out in path order, and Percent is the field's count divided by nrMessages, or 0
	/// when nrMessages is not positive.
	/// </summary>
	private void addToViewData(int nrMessages, string segment_)
	{
		IOrderedEnumerable<FieldStatisticsItem> orderedEnumerable = this._messageStatistics.FieldStatistics.Values
			.Where((FieldStatisticsItem item) => item.Path.Segment == segment_)
			.OrderBy((FieldStatisticsItem item) => item.Path);
		IDocumentationProvider iprofileStructure = HL7DocumentationProviderFactory.DocumentProvider(this.Statistics.Messages);
		string description = string.Format(StringResolver.LookupString(55436), iprofileStructure.Version);
		string segment = null;
		bool flag = false;
		foreach (FieldStatisticsItem fieldStatisticsItem in orderedEnumerable)
		{
			if (fieldStatisticsItem.Path.Field != 0)
			{
				// The flag is recomputed only when the segment changes, and it is passed to
				// GetPathString when the path text is formatted.
				if (segment != fieldStatisticsItem.Path.Segment)
				{
					segment = fieldStatisticsItem.Path.Segment;
					flag = this._messageStatistics.FieldStatistics.ContainsKey(new HL7Path(segment, 2));
				}
				string sample = fieldStatisticsItem.SampleValue;
				if (fieldStatisticsItem.HasTableValues)
				{
					// Table values are sorted and joined with a separator. Joining stops once the
					// text passes 500 characters, so the text can exceed 500 by up to one value.
					StringBuilder stringBuilder = new StringBuilder(1024);
					foreach (string str in fieldStatisticsItem.TableValues.OrderBy((string s_) => s_))
					{
						if (stringBuilder.Length > 0)
						{
							stringBuilder.Append(StringResolver.LookupString(34444));
						}
						stringBuilder.Append(str);
						if (stringBuilder.Length > 500)
						{
							break;
						}
					}
					sample = stringBuilder.ToString();
				}
				ZensaLor.Profile.Field field = null;
				string text_ = string.Empty;
				// For example, a minimum of 3 and a maximum of 10 give a range text, while 5 and 5
				// give "5". A minimum left at int.MaxValue together with a maximum of 0 leaves the
				// size empty.
				if (fieldStatisticsItem.MinSize != int.MaxValue && fieldStatisticsItem.MinSize != fieldStatisticsItem.MaxSize)
				{
					text_ = string.Format(StringResolver.LookupString(55394), fieldStatisticsItem.MinSize, fieldStatisticsItem.MaxSize);
				}
				else if (fieldStatisticsItem.MaxSize != 0)
				{
					text_ = fieldStatisticsItem.MaxSize.ToString();
				}
				// The profile field is looked up only when the item has no Description of its own,
				// because ?? skips the call. In that case field stays null and the repetition,
				// optionality, max, item and table columns stay empty.
				string text2 = fieldStatisticsItem.Description ?? iprofileStructure.GetPathDescription(out field, fieldStatisticsItem.Path, true, string.Empty);
				if (string.IsNullOrEmpty(text2))
				{
					text2 = description;
				}
				string repetition = string.Empty;
				string optionality = string.Empty;
				string max = string.Empty;
				string text3 = string.Empty;
				string table = string.Empty;
				if (field != null)
				{
					max = field.MaxLength?.ToString() ?? string.Empty;
					// Full field details apply only at component 1 and subcomponent 1. Deeper
					// paths show only the code table found for their exact position.
					if (fieldStatisticsItem.Path.Component == 1 && fieldStatisticsItem.Path.Subcomponent == 1)
					{
						repetition = (field.Repetitional ?? string.Empty);
						optionality = (field.Optionality ?? string.Empty);
						text3 = field.ItemNo?.ToString() ?? string.Empty;
						table = (field.CodeTableName ?? string.Empty);
					}
					else
					{
						ZensaLor.Profile.CodeTable codeTable = iprofileStructure.GetCodeTable(fieldStatisticsItem.Path.Segment, fieldStatisticsItem.Path.Field, fieldStatisticsItem.Path.Component, fieldStatisticsItem.Path.Subcomponent);
						if (codeTable != null)
						{
							table = codeTable.Name;
						}
					}
				}
				double percent = (nrMessages > 0) ? ((double)fieldStatisticsItem.Count / (double)nrMessages) : 0.0;
				this._viewData.Add(new HL7StatisticsItem
				{
					Path = iprofileStructure.GetPathString(fieldStatisticsItem.Path, flag, false),
					Count = fieldStatisticsItem.Count,
					Percent = percent,
					Size = text_,
					Description = text2,
					Sample = sample,
					Repetition = repetition,
					Optionality = optionality,
					Max = max,
					Item = text3,
					Table = table
				});
			}
		}
	}

	/// <summary>
	/// The view does not recompute statistics itself; the owner handles RefreshRequested.
	/// </summary>
	private void toolrefresh_messageList_Click(object obj, EventArgs e)
	{
		this.RefreshRequested?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// Holding Ctrl targets the whole field; otherwise the component is targeted. For the special
	/// message type, both message type and trigger event are left out of the published event.
	/// </summary>
	private void gridView_DoubleClick(object obj, EventArgs e)
	{
		this.showStatisticsForPath(Control.ModifierKeys == Keys.Control ? PathChangeEventArgs.ChangeKind.Field : PathChangeEventArgs.ChangeKind.Component, this._messageStatistics != null && this._messageStatistics.MessageType != StringResolver.LookupString(51054));
	}

	private void tsbCopy_Click(object obj, EventArgs e)
	{
		this.CopyAllToClipboard();
	}

	/// <summary>
	/// This replaces the user's current cell selection: all cells are selected, copied, and then
	/// the selection is cleared.
	/// </summary>
	public void CopyAllToClipboard()
	{
		this.gridView.BeginUpdate();
		this.gridView.SelectAll();
		this.gridView.CopyToClipboard();
		this.gridView.ClearSelection();
		this.gridView.EndUpdate();
	}

	private void tsbMenu_ExportToExcel_click(object obj, EventArgs e)
	{
		try
		{
			GridExporter.ExportGridView(this.gridView, ExportTarget.Xlsx, this.Statistics.Messages.Name);
		}
		catch (Exception ex)
		{
			MessageDialog.Show(this, ex.Message, StringResolver.LookupString(55402), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void tsbMenu_ExportToPDF_Click(object obj, EventArgs e)
	{
		try
		{
			GridExporter.ExportGridView(this.gridView, ExportTarget.Pdf, this._messageCollection.Name);
		}
		catch (Exception ex)
		{
			MessageDialog.Show(this, ex.Message, StringResolver.LookupString(55382), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void tsbMenu_Print_Click(object obj, EventArgs e)
	{
		try
		{
			// The preview's Component is cleared when it closes, so the form no longer refers to
			// the grid.
			PrintPreviewForm printPreviewForm_ = new PrintPreviewForm();
			printPreviewForm_.Component = this.gridControl;
			printPreviewForm_.Closing += delegate(object sender, CancelEventArgs args)
			{
				printPreviewForm_.Component = null;
			};
			printPreviewForm_.Show();
		}
		catch (Exception ex)
		{
			MessageDialog.Show(this, ex.Message, StringResolver.LookupString(55348), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// The space bar toggles the selected node between expanded and collapsed.
	/// </summary>
	private void treeViewMessageList_KeyDown(object obj, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Space)
		{
			TreeNode selectedNode = this.treeViewMessageList.SelectedNode;
			if (selectedNode != null)
			{
				if (selectedNode.IsExpanded)
				{
					selectedNode.Collapse();
					return;
				}
				selectedNode.Expand();
			}
		}
	}

	private void toolAutoSizeRows_Click(object obj, EventArgs e)
	{
		this.gridView.BestFitColumns();
	}

	/// <summary>
	/// The container owns popupMenu_Fields, so disposing it also disposes the context menu.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.container != null)
		{
			this.container.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The left panel (tree plus message-limit toolbar) has a fixed width of at least 150 pixels.
	/// The right panel holds the grid and its toolbar. The auto-size button is created hidden.
	/// </summary>
	private void InitializeComponent()
	{
		this.container = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MessageStatisticsView));
		this.splitContainer = new SplitContainer();
		this.treeViewMessageList = new TreeView();
		this.toolStripLeftPane = new ToolStrip();
		this.toolMsgLable = new ToolStripLabel();
		this.toolMaxMessageCount = new ToolStripTextBox();
		this.toolrefresh_messageList = new ToolStripButton();
		this.gridControl = new FillGridControl();
		this.gridView = new FillGridView();
		this.toolStripRightPane = new ToolStrip();
		this.toolMenu_Summary = new ToolStripSplitButton();
		this.tsbCopy = new ToolStripMenuItem();
		this.tsbMenu_ExportToExcel = new ToolStripMenuItem();
		this.tsbMenu_ExportToPDF = new ToolStripMenuItem();
		this.toolStripMenuItem = new ToolStripSeparator();
		this.tsbMenu_Print = new ToolStripMenuItem();
		this.toolTitle = new ToolStripSeparator();
		this.toolTitleTool = new ToolStripLabel();
		this.toolAutoSizeRows = new ToolStripButton();
		this.tsbHelp = new ToolStripButton();
		this.popupMenu_Fields = new ContextMenuStrip(this.container);
		((ISupportInitialize)this.splitContainer).BeginInit();
		this.splitContainer.Panel1.SuspendLayout();
		this.splitContainer.Panel2.SuspendLayout();
		this.splitContainer.SuspendLayout();
		this.toolStripLeftPane.SuspendLayout();
		((ISupportInitialize)this.gridControl).BeginInit();
		((ISupportInitialize)this.gridView).BeginInit();
		this.toolStripRightPane.SuspendLayout();
		this.SuspendLayout();
		this.splitContainer.Dock = DockStyle.Fill;
		this.splitContainer.FixedPanel = FixedPanel.Panel1;
		this.splitContainer.Location = new Point(0, 0);
		this.splitContainer.Name = StringResolver.LookupString(44570);
		this.splitContainer.Panel1.Controls.Add(this.treeViewMessageList);
		this.splitContainer.Panel1.Controls.Add(this.toolStripLeftPane);
		this.splitContainer.Panel1MinSize = 150;
		this.splitContainer.Panel2.Controls.Add(this.gridControl);
		this.splitContainer.Panel2.Controls.Add(this.toolStripRightPane);
		this.splitContainer.Size = new Size(1033, 358);
		this.splitContainer.SplitterDistance = 292;
		this.splitContainer.TabIndex = 0;
		this.treeViewMessageList.Dock = DockStyle.Fill;
		this.treeViewMessageList.HideSelection = false;
		this.treeViewMessageList.Location = new Point(0, 25);
		this.treeViewMessageList.MinimumSize = new Size(200, 4);
		this.treeViewMessageList.Name = StringResolver.LookupString(55306);
		this.treeViewMessageList.ShowNodeToolTips = true;
		this.treeViewMessageList.Size = new Size(292, 333);
		this.treeViewMessageList.TabIndex = 0;
		this.treeViewMessageList.BeforeSelect += this.treeViewMessageList_BeforeSelect;
		this.treeViewMessageList.KeyDown += this.treeViewMessageList_KeyDown;
		this.toolStripLeftPane.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStripLeftPane.Items.AddRange(new ToolStripItem[]
		{
			this.toolMsgLable,
			this.toolMaxMessageCount,
			this.toolrefresh_messageList
		});
		this.toolStripLeftPane.Location = new Point(0, 0);
		this.toolStripLeftPane.Name = StringResolver.LookupString(42866);
		this.toolStripLeftPane.Padding = new Padding(4, 0, 1, 0);
		this.toolStripLeftPane.Size = new Size(292, 25);
		this.toolStripLeftPane.TabIndex = 3;
		this.toolStripLeftPane.Text = StringResolver.LookupString(42823);
		this.toolMsgLable.DisplayStyle = ToolStripItemDisplayStyle.Text;
		this.toolMsgLable.Margin = new Padding(2, 1, 0, 2);
		this.toolMsgLable.Name = StringResolver.LookupString(55322);
		this.toolMsgLable.Size = new Size(75, 22);
		this.toolMsgLable.Text = StringResolver.LookupString(55786);
		this.toolMaxMessageCount.Name = StringResolver.LookupString(55805);
		this.toolMaxMessageCount.Overflow = ToolStripItemOverflow.Never;
		this.toolMaxMessageCount.Size = new Size(75, 25);
		this.toolMaxMessageCount.ToolTipText = StringResolver.LookupString(55759);
		this.toolrefresh_messageList.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.toolrefresh_messageList.Image = Resources.refresh_16x16;
		this.toolrefresh_messageList.Name = StringResolver.LookupString(55702);
		this.toolrefresh_messageList.Size = new Size(23, 22);
		this.toolrefresh_messageList.ToolTipText = StringResolver.LookupString(55706);
		this.toolrefresh_messageList.Click += this.toolrefresh_messageList_Click;
		this.gridControl.Dock = DockStyle.Fill;
		this.gridControl.Location = new Point(0, 25);
		this.gridControl.MainView = this.gridView;
		this.gridControl.Name = StringResolver.LookupString(48070);
		this.gridControl.Size = new Size(737, 333);
		this.gridControl.TabIndex = 3;
		this.gridControl.ViewCollection.AddRange(new BaseView[]
		{
			this.gridView
		});
		this.gridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
		this.gridView.GridControl = this.gridControl;
		this.gridView.Name = StringResolver.LookupString(48073);
		this.gridView.OptionsBehavior.Editable = false;
		this.gridView.OptionsCustomization.AllowGroup = false;
		this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
		this.gridView.OptionsCustomization.AllowSort = false;
		this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
		this.gridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
		this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
		this.gridView.OptionsView.BestFitMaxRowCount = 100;
		this.gridView.OptionsView.EnableAppearanceEvenRow = true;
		this.gridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.Hidden;
		this.gridView.OptionsView.RowAutoHeight = true;
		this.gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.toolStripRightPane.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStripRightPane.Items.AddRange(new ToolStripItem[]
		{
			this.toolMenu_Summary,
			this.toolTitle,
			this.toolTitleTool,
			this.toolAutoSizeRows,
			this.tsbHelp
		});
		this.toolStripRightPane.Location = new Point(0, 0);
		this.toolStripRightPane.Name = StringResolver.LookupString(42823);
		this.toolStripRightPane.Size = new Size(737, 25);
		this.toolStripRightPane.TabIndex = 2;
		this.toolStripRightPane.Text = StringResolver.LookupString(42823);
		this.toolMenu_Summary.DisplayStyle = ToolStripItemDisplayStyle.Text;
		this.toolMenu_Summary.DropDownItems.AddRange(new ToolStripItem[]
		{
			this.tsbCopy,
			this.tsbMenu_ExportToExcel,
			this.tsbMenu_ExportToPDF,
			this.toolStripMenuItem,
			this.tsbMenu_Print
		});
		this.toolMenu_Summary.Image = (componentResourceManager.GetObject(StringResolver.LookupString(55671)) as Image);
		this.toolMenu_Summary.ImageTransparentColor = Color.Magenta;
		this.toolMenu_Summary.Name = StringResolver.LookupString(55627);
		this.toolMenu_Summary.Size = new Size(56, 22);
		this.toolMenu_Summary.Text = StringResolver.LookupString(47753);
		this.tsbCopy.Image = Resources.Copy_16x16;
		this.tsbCopy.Name = StringResolver.LookupString(49133);
		this.tsbCopy.Size = new Size(196, 22);
		this.tsbCopy.Text = StringResolver.LookupString(44426);
		this.tsbCopy.Click += this.tsbCopy_Click;
		this.tsbMenu_ExportToExcel.Image = Resources.Excel;
		this.tsbMenu_ExportToExcel.Name = StringResolver.LookupString(49146);
		this.tsbMenu_ExportToExcel.Size = new Size(196, 22);
		this.tsbMenu_ExportToExcel.Text = StringResolver.LookupString(49097);
		this.tsbMenu_ExportToExcel.Click += this.tsbMenu_ExportToExcel_click;
		this.tsbMenu_ExportToPDF.Image = Resources.ExportToPDF_16x16;
		this.tsbMenu_ExportToPDF.Name = StringResolver.LookupString(49113);
		this.tsbMenu_ExportToPDF.Size = new Size(196, 22);
		this.tsbMenu_ExportToPDF.Text = StringResolver.LookupString(49066);
		this.tsbMenu_ExportToPDF.Click += this.tsbMenu_ExportToPDF_Click;
		this.toolStripMenuItem.Name = StringResolver.LookupString(47863);
		this.toolStripMenuItem.Size = new Size(193, 6);
		this.tsbMenu_Print.Image = Resources.Printer_16x16;
		this.tsbMenu_Print.Name = StringResolver.LookupString(49084);
		this.tsbMenu_Print.Size = new Size(196, 22);
		this.tsbMenu_Print.Text = StringResolver.LookupString(49027);
		this.tsbMenu_Print.Click += this.tsbMenu_Print_Click;
		this.toolTitle.Alignment = ToolStripItemAlignment.Right;
		this.toolTitle.Name = StringResolver.LookupString(47400);
		this.toolTitle.Size = new Size(6, 25);
		this.toolTitleTool.Font = new Font(StringResolver.LookupString(34481), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.toolTitleTool.Name = StringResolver.LookupString(55589);
		this.toolTitleTool.Padding = new Padding(5, 0, 0, 0);
		this.toolTitleTool.Size = new Size(5, 22);
		this.toolAutoSizeRows.Image = Resources.AutoSizeRows;
		this.toolAutoSizeRows.Name = StringResolver.LookupString(55601);
		this.toolAutoSizeRows.Size = new Size(76, 22);
		this.toolAutoSizeRows.Text = StringResolver.LookupString(55554);
		this.toolAutoSizeRows.ToolTipText = StringResolver.LookupString(55560);
		this.toolAutoSizeRows.Visible = false;
		this.toolAutoSizeRows.Click += this.toolAutoSizeRows_Click;
		this.tsbHelp.Alignment = ToolStripItemAlignment.Right;
		this.tsbHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.tsbHelp.Image = Resources.Help_2_16x16;
		this.tsbHelp.ImageTransparentColor = Color.Magenta;
		this.tsbHelp.Name = StringResolver.LookupString(46840);
		this.tsbHelp.Size = new Size(23, 22);
		this.tsbHelp.Text = StringResolver.LookupString(48961);
		this.tsbHelp.ToolTipText = StringResolver.LookupString(56051);
		this.popupMenu_Fields.Name = StringResolver.LookupString(56020);
		this.popupMenu_Fields.Size = new Size(153, 26);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.splitContainer);
		base.Name = StringResolver.LookupString(55970);
		base.Size = new Size(1033, 358);
		this.splitContainer.Panel1.ResumeLayout(false);
		this.splitContainer.Panel1.PerformLayout();
		this.splitContainer.Panel2.ResumeLayout(false);
		this.splitContainer.Panel2.PerformLayout();
		((ISupportInitialize)this.splitContainer).EndInit();
		this.splitContainer.ResumeLayout(false);
		this.toolStripLeftPane.ResumeLayout(false);
		this.toolStripLeftPane.PerformLayout();
		((ISupportInitialize)this.gridControl).EndInit();
		((ISupportInitialize)this.gridView).EndInit();
		this.toolStripRightPane.ResumeLayout(false);
		this.toolStripRightPane.PerformLayout();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// This is the statistics item for the selected tree node, set by BeforeSelect. It is null when
	/// nothing or only the root is selected.
	/// </summary>
	private MessageStatisticsItem _messageStatistics;

	/// <summary>
	/// This must be assigned before the row menu or a double-click is used, because both use its
	/// event bus.
	/// </summary>
	public AppContext host;

	public event EventHandler<EventArgs> RefreshRequested;

	private MessageCollection _messageCollection;

	private MessageStatisticsPanel.StatisticsEntry _statistics;

	/// <summary>
	/// This node is replaced on every RefreshTree call and is cleared on disposal.
	/// </summary>
	private TreeNode _hierarchyRoot = new TreeNode();

	/// <summary>
	/// This list serves as the grid's data source and is refilled on every tree selection.
	/// </summary>
	private readonly List<HL7StatisticsItem> _viewData = new List<HL7StatisticsItem>();

	private IContainer container;

	private SplitContainer splitContainer;

	private TreeView treeViewMessageList;

	private ToolStrip toolStripLeftPane;

	private ToolStripLabel toolMsgLable;

	private ToolStripTextBox toolMaxMessageCount;

	private ToolStripButton toolrefresh_messageList;

	private ToolStrip toolStripRightPane;

	private ToolStripSeparator toolTitle;

	private ToolStripLabel toolTitleTool;

	private ToolStripSplitButton toolMenu_Summary;

	private ToolStripMenuItem tsbCopy;

	private ToolStripMenuItem tsbMenu_ExportToExcel;

	private ToolStripMenuItem tsbMenu_ExportToPDF;

	private ToolStripMenuItem tsbMenu_Print;

	private ToolStripSeparator toolStripMenuItem;

	private ToolStripButton toolAutoSizeRows;

	private FillGridControl gridControl;

	private FillGridView gridView;

	private ToolStripButton tsbHelp;

	private ContextMenuStrip popupMenu_Fields;
}
