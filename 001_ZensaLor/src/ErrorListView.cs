/*
 * Shows a list of validation messages in a grid that reads its rows straight from the errors list,
 * without copying them into the grid. Adding or clearing errors updates the list and sets the
 * grid's row count, and the grid then asks for each cell's value and row height by row index.
 * Clicking a column header re-sorts the list and repaints the grid. Selecting or clicking a single
 * row raises ErrorSelected with that row's entry, and a context menu copies selected or all rows
 * with their header text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZensaLor.Common.Controls;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Properties;

internal sealed class ErrorListView : UserControl
{
	public delegate void ErrorSelectedHandler(ErrorInfo errorInfo);

	public event ErrorSelectedHandler ErrorSelected;

	public ErrorListView()
	{
		this.InitializeComponent();
		this.errorsDataGridView.RowStateChanged += this.OnRowStateChanged;
		this.errorsDataGridView.CellClick += this.OnCellClick;
		// The No column starts out marked ascending, so the first click on its header toggles it
		// to descending.
		this.noColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
		this.errorsDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
	}

	static ErrorListView()
	{
		// These shared resource bitmaps are made transparent once, here, so that every later
		// GetSeverityImage call returns a ready icon.
		ErrorListView.warningIcon = Resources.WarningSmall;
		ErrorListView.errorIcon = Resources.ErrorSmall;
		ErrorListView.informationIcon = Resources.Information2;
		ErrorListView.warningIcon.MakeTransparent(Color.Magenta);
		ErrorListView.errorIcon.MakeTransparent(Color.Magenta);
		ErrorListView.informationIcon.MakeTransparent(Color.Magenta);
	}

	public List<ErrorInfo> Errors
	{
		get
		{
			return this.errors;
		}
	}

	private static Bitmap GetSeverityImage(Severity e)
	{
		Bitmap result;
		switch (e)
		{
		case Severity.Information:
			result = ErrorListView.informationIcon;
			break;
		case Severity.Warning:
			result = ErrorListView.warningIcon;
			break;
		// Any severity other than Information or Warning, including values outside those named,
		// falls back to the error icon.
		default:
			result = ErrorListView.errorIcon;
			break;
		}
		return result;
	}

	public void ClearErrors()
	{
		this.errorsDataGridView.Rows.Clear();
		this.Errors.Clear();
	}

	public void AddErrors(IEnumerable<ErrorInfo> e)
	{
		this.Errors.AddRange(e);
		// In virtual mode, setting RowCount is what makes the new entries appear as rows.
		this.errorsDataGridView.RowCount = this.Errors.Count;
	}

	public void AddError(ErrorInfo e)
	{
		this.Errors.Add(e);
		this.errorsDataGridView.RowCount = this.Errors.Count;
	}

	private void OnCellValueNeeded(object e, DataGridViewCellValueEventArgs f)
	{
		int columnIndex = f.ColumnIndex;
		// The checks on column index and row count keep a request for a column beyond 3, or for a
		// row the list no longer holds, from reading past the list.
		if (columnIndex <= 3)
		{
			if (f.RowIndex < this.Errors.Count)
			{
				ErrorInfo errorInfo = this.Errors[f.RowIndex];
				int columnIndex2 = f.ColumnIndex;
				HL7Path path;
				switch (columnIndex2)
				{
				case 0:
					f.Value = ErrorListView.GetSeverityImage(errorInfo.Severity);
					return;
				case 1:
					if (errorInfo.Index >= 0)
					{
						// A zero-based Index is shown one-based, so 0 shows as 1, and a negative
						// Index leaves the cell empty.
						f.Value = errorInfo.Index + 1;
						return;
					}
					break;
				case 2:
					path = errorInfo.Path;
					if (!path.IsEmpty())
					{
						f.Value = errorInfo.Path.ToString();
						return;
					}
					break;
				case 3:
					f.Value = errorInfo.Description;
					break;
				}
			}
		}
	}

	private void OnRowHeightInfoNeeded(object e, DataGridViewRowHeightInfoNeededEventArgs f)
	{
		if (f.RowIndex < this.Errors.Count)
		{
			ErrorInfo errorInfo = this.Errors[f.RowIndex];
			if (errorInfo.Tag != null)
			{
				// A height the user set by dragging, cached in Tag by OnRowHeightInfoPushed, takes
				// priority over the computed one.
				f.Height = (int)errorInfo.Tag;
			}
			else if (errorInfo.LineCount > 1)
			{
				// Multi-line rows grow by one font line plus a pixel per line, capped at six
				// lines. With a 13-pixel font and LineCount 10, the height is 14 * 6 = 84.
				f.Height = (this.errorsDataGridView.DefaultCellStyle.Font.Height + 1) * Math.Min(errorInfo.LineCount, 6);
			}
		}
	}

	private void OnRowStateChanged(object e, DataGridViewRowStateChangedEventArgs f)
	{
		if (f.Row.Selected)
		{
			ErrorSelectedHandler handler = this.ErrorSelected;
			if (handler != null)
			{
				// The event fires only while exactly one row is selected, so extending a selection
				// to several rows raises nothing.
				if (f.Row.Index < this.Errors.Count && this.errorsDataGridView.SelectedRows.Count == 1)
				{
					ErrorInfo errorInfo = this.Errors[f.Row.Index];
					handler(errorInfo);
				}
			}
		}
	}

	private void OnCellClick(object e, DataGridViewCellEventArgs f)
	{
		ErrorSelectedHandler handler = this.ErrorSelected;
		if (handler != null && f.RowIndex >= 0 && f.RowIndex < this.Errors.Count)
		{
			if (this.errorsDataGridView.SelectedRows.Count == 1)
			{
				ErrorInfo errorInfo = this.Errors[f.RowIndex];
				handler(errorInfo);
			}
		}
		else if (f.RowIndex == -1)
		{
			DataGridViewColumn dataGridViewColumn = this.errorsDataGridView.Columns[f.ColumnIndex];
			SortOrder sortOrder = (dataGridViewColumn.HeaderCell.SortGlyphDirection == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
			this.errorsDataGridView.Columns.Cast<DataGridViewColumn>().ForEach(delegate(DataGridViewColumn xx)
			{
				xx.HeaderCell.SortGlyphDirection = SortOrder.None;
			});
			dataGridViewColumn.HeaderCell.SortGlyphDirection = sortOrder;
			string name = dataGridViewColumn.Name;
			if (!(name == "IndexColumn"))
			{
				if (!(name == "NoColumn"))
				{
					if (!(name == "PathColumn"))
					{
						if (name == "SeverityColumn")
						{
							// ThenBy on Identifier keeps equal primary keys in a stable,
							// repeatable order.
							this.errors = this.errors.OrderBy((ErrorInfo x) => x.Severity).ThenBy((ErrorInfo x) => x.Identifier).ToList<ErrorInfo>();
						}
					}
					else
					{
						this.errors = this.errors.OrderBy((ErrorInfo x) => x.Description).ThenBy((ErrorInfo x) => x.Identifier).ToList<ErrorInfo>();
					}
				}
				else
				{
					this.errors = this.errors.OrderBy((ErrorInfo x) => x.Identifier).ToList<ErrorInfo>();
				}
			}
			else
			{
				this.errors = this.errors.OrderBy((ErrorInfo x) => x.Path).ThenBy((ErrorInfo x) => x.Identifier).ToList<ErrorInfo>();
			}
			if (dataGridViewColumn.HeaderCell.SortGlyphDirection == SortOrder.Descending)
			{
				// Descending is produced by reversing the ascending result, so ties on Identifier
				// are reversed too.
				this.errors.Reverse();
			}
			// Refresh is needed because the grid holds no values itself and must ask
			// OnCellValueNeeded again for the reordered list.
			this.errorsDataGridView.Refresh();
		}
	}

	private void OnRowHeightInfoPushed(object e, DataGridViewRowHeightInfoPushedEventArgs f)
	{
		if (f.RowIndex < this.Errors.Count)
		{
			ErrorInfo errorInfo = this.Errors[f.RowIndex];
			if (errorInfo.LineCount > 1)
			{
				// Only multi-line rows keep a user-set height, and the cached height is stored on
				// the ErrorInfo entry itself.
				errorInfo.Tag = f.Height;
			}
		}
	}

	private void OnCopyClick(object e, EventArgs f)
	{
		DataObject clipboardContent = this.errorsDataGridView.GetClipboardContent();
		if (clipboardContent != null)
		{
			// Passing true keeps the copied data on the clipboard after the application exits.
			Clipboard.SetDataObject(clipboardContent, true);
		}
	}

	private void OnCopyAllClick(object e, EventArgs f)
	{
		// Copy All leaves every row selected afterwards.
		this.errorsDataGridView.SelectAll();
		DataObject clipboardContent = this.errorsDataGridView.GetClipboardContent();
		if (clipboardContent != null)
		{
			Clipboard.SetDataObject(clipboardContent, true);
		}
	}

	private void OnSelectAllClick(object e, EventArgs f)
	{
		this.errorsDataGridView.SelectAll();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the virtual-mode grid with four columns and wires its value and row-height handlers.
	/// The column Name values set here are the keys the header-click sort matches on.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
		DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
		this.errorsDataGridView = new ZensaLorDataGridView();
		this.severityImageColumn = new DataGridViewImageColumn();
		this.noColumn = new DataGridViewTextBoxColumn();
		this.indexColumn = new DataGridViewTextBoxColumn();
		this.descriptionColumn = new DataGridViewTextBoxColumn();
		this.contextMenuStrip = new ContextMenuStrip(this.components);
		this.selectAllToolStripMenuItem = new ToolStripMenuItem();
		this.copyToolStripMenuItem = new ToolStripMenuItem();
		this.copyAllToolStripMenuItem = new ToolStripMenuItem();
		this.severityColumn = new DataGridViewImageColumn();
		((ISupportInitialize)this.errorsDataGridView).BeginInit();
		this.contextMenuStrip.SuspendLayout();
		this.SuspendLayout();
		this.errorsDataGridView.AllowUserToAddRows = false;
		this.errorsDataGridView.AllowUserToDeleteRows = false;
		this.errorsDataGridView.AllowUserToOrderColumns = true;
		dataGridViewCellStyle.BackColor = Color.FromArgb(224, 224, 224);
		this.errorsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
		this.errorsDataGridView.BackgroundColor = SystemColors.Window;
		this.errorsDataGridView.Columns.AddRange(new DataGridViewColumn[]
		{
			this.severityImageColumn,
			this.noColumn,
			this.indexColumn,
			this.descriptionColumn
		});
		this.errorsDataGridView.ContextMenuStrip = this.contextMenuStrip;
		this.errorsDataGridView.Dock = DockStyle.Fill;
		this.errorsDataGridView.GridColor = SystemColors.Window;
		this.errorsDataGridView.Location = new Point(0, 0);
		this.errorsDataGridView.Name = "errorsDataGridView";
		this.errorsDataGridView.RowHeadersVisible = false;
		this.errorsDataGridView.RowTemplate.Height = 35;
		this.errorsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.errorsDataGridView.Size = new Size(737, 357);
		this.errorsDataGridView.TabIndex = 3;
		this.errorsDataGridView.VirtualMode = true;
		this.errorsDataGridView.CellValueNeeded += this.OnCellValueNeeded;
		this.errorsDataGridView.RowHeightInfoNeeded += this.OnRowHeightInfoNeeded;
		this.errorsDataGridView.RowHeightInfoPushed += this.OnRowHeightInfoPushed;
		dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle2.NullValue = null;
		dataGridViewCellStyle2.Padding = new Padding(4);
		this.severityImageColumn.DefaultCellStyle = dataGridViewCellStyle2;
		this.severityImageColumn.FillWeight = 25f;
		this.severityImageColumn.HeaderText = "";
		this.severityImageColumn.MinimumWidth = 25;
		this.severityImageColumn.Name = "SeverityColumn";
		this.severityImageColumn.Resizable = DataGridViewTriState.False;
		this.severityImageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
		this.severityImageColumn.Width = 25;
		this.noColumn.FillWeight = 50f;
		this.noColumn.HeaderText = "No";
		this.noColumn.MinimumWidth = 60;
		this.noColumn.Name = "NoColumn";
		this.noColumn.ReadOnly = true;
		this.noColumn.Width = 60;
		this.indexColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
		this.indexColumn.HeaderText = "Index";
		this.indexColumn.MinimumWidth = 60;
		this.indexColumn.Name = "IndexColumn";
		this.indexColumn.ReadOnly = true;
		this.indexColumn.Width = 60;
		this.descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
		this.descriptionColumn.DefaultCellStyle = dataGridViewCellStyle3;
		this.descriptionColumn.HeaderText = "Description";
		this.descriptionColumn.Name = "PathColumn";
		this.descriptionColumn.ReadOnly = true;
		this.contextMenuStrip.Items.AddRange(new ToolStripItem[]
		{
			this.selectAllToolStripMenuItem,
			this.copyToolStripMenuItem,
			this.copyAllToolStripMenuItem
		});
		this.contextMenuStrip.Name = "contextMenuStrip1";
		this.contextMenuStrip.Size = new Size(264, 70);
		this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
		this.selectAllToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.A);
		this.selectAllToolStripMenuItem.Size = new Size(263, 22);
		this.selectAllToolStripMenuItem.Text = "Select All";
		this.selectAllToolStripMenuItem.Click += this.OnSelectAllClick;
		this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
		this.copyToolStripMenuItem.ShortcutKeys = (Keys.Control | Keys.C);
		this.copyToolStripMenuItem.Size = new Size(263, 22);
		this.copyToolStripMenuItem.Text = "Copy";
		this.copyToolStripMenuItem.Click += this.OnCopyClick;
		this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
		this.copyAllToolStripMenuItem.Size = new Size(263, 22);
		this.copyAllToolStripMenuItem.Text = "Copy All";
		this.copyAllToolStripMenuItem.Click += this.OnCopyAllClick;
		dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle4.NullValue = null;
		dataGridViewCellStyle4.Padding = new Padding(4);
		this.severityColumn.DefaultCellStyle = dataGridViewCellStyle4;
		this.severityColumn.FillWeight = 25f;
		this.severityColumn.HeaderText = "";
		this.severityColumn.MinimumWidth = 25;
		this.severityColumn.Name = "severityColumn";
		this.severityColumn.ReadOnly = true;
		this.severityColumn.Resizable = DataGridViewTriState.False;
		this.severityColumn.SortMode = DataGridViewColumnSortMode.Automatic;
		this.severityColumn.Width = 25;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.errorsDataGridView);
		base.Name = "ErrorsUserControl";
		base.Size = new Size(737, 357);
		((ISupportInitialize)this.errorsDataGridView).EndInit();
		this.contextMenuStrip.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	private static readonly Bitmap errorIcon;

	private static readonly Bitmap warningIcon;

	private static readonly Bitmap informationIcon;

	/// <summary>
	/// The row index of the grid maps directly to a position in this list. Sorting replaces the
	/// list, so a reference taken earlier from Errors keeps the old order.
	/// </summary>
	private List<ErrorInfo> errors = new List<ErrorInfo>();

	private IContainer components;

	private ZensaLorDataGridView errorsDataGridView;

	private DataGridViewImageColumn severityColumn;

	private ContextMenuStrip contextMenuStrip;

	private ToolStripMenuItem copyToolStripMenuItem;

	private ToolStripMenuItem copyAllToolStripMenuItem;

	private ToolStripMenuItem selectAllToolStripMenuItem;

	private DataGridViewImageColumn severityImageColumn;

	private DataGridViewTextBoxColumn noColumn;

	private DataGridViewTextBoxColumn indexColumn;

	private DataGridViewTextBoxColumn descriptionColumn;
}
