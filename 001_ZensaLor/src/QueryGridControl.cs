/*
 * A WinForms user control that lets the user build an HL7 message query as rows of connector,
 * path, operator, value and case flag in an editable grid, and turns those rows into a
 * MessageQuery. Grid edits, row additions and removals all run Validate, which locks the cells
 * that don't apply to a row's operator and sets row error text. The Query getter reads the rows in
 * order and returns null if any row still has an error or an unparseable path. Operators and
 * connectors are stored as localized display strings, so the constructor, GetOperator and the
 * Query getter must all use the same ResourceProvider keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Shared.Resources;

internal sealed class QueryGridControl : UserControl
{
	/// <summary>
	/// Guards Validate against re-entry, because Validate writes cell values, which raise
	/// CellValueChanged and would call Validate again.
	/// </summary>
	private bool _validating = false;
	private IContainer components;
	private EditableGrid dataGridView;
	private DataGridViewComboBoxColumn colConnector;
	private DataGridViewTextBoxColumn colPath;
	private DataGridViewComboBoxColumn colOperator;
	private DataGridViewTextBoxColumn colValue;
	private DataGridViewCheckBoxColumn colCase;

	public QueryGridControl()
	{
		this.InitializeComponent();

		// GetOperator maps these display strings back to QueryOperation values by comparing text,
		// so any item added here needs a matching branch there.
		colOperator.Items.Add(ResourceProvider.GetString("CONTAINS"));
		colOperator.Items.Add(ResourceProvider.GetString("NOT_CONTAINS"));
		colOperator.Items.Add(ResourceProvider.GetString("DOESNT_CONTAIN"));
		colOperator.Items.Add(ResourceProvider.GetString("NOT_DOESNT_CONTAIN"));
		colOperator.Items.Add(ResourceProvider.GetString("EXISTS"));
		colOperator.Items.Add(ResourceProvider.GetString("NOT_EXISTS"));
		colOperator.Items.Add(ResourceProvider.GetString("MATCHES_REGEX"));
		colOperator.Items.Add(ResourceProvider.GetString("NOT_MATCHES_REGEX"));
		colConnector.Items.Add(ResourceProvider.GetString("AND"));
		colConnector.Items.Add(ResourceProvider.GetString("OR"));
	}

	public void SetQuery(HL7Path path, string value)
	{
		dataGridView.Rows.Clear();

		AddRow(path, value);
	}

	/// <summary>
	/// Returns null when any row is invalid. Each row is chained with Or only when its connector
	/// reads OR; otherwise it uses And. For example, rows (blank, PID-5, Contains, Smith) then (OR,
	/// PID-3, Exists) give And on the first row, then Or on the second.
	/// </summary>
	public MessageQuery Query
	{
		get
		{
			var query = new MessageQuery();

			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				if (row.IsNewRow) continue;

				var @operator = GetOperator(row.Cells[colOperator.Index].Value);
				var path = ParsePath(row.Cells[colPath.Index].Value);

				// The path is empty only when the text failed to parse, because a blank path cell
				// parses to the message path.
				if (path.IsEmpty() || !string.IsNullOrEmpty(row.ErrorText))
				{
					// invalid
					return null;
				}

					var value = row.Cells[colValue.Index].Value;
					var valueString = value == null ? "" : value.ToString();
					var connector = row.Cells[colConnector.Index].Value;
					var connectorString = connector == null ? "" : connector.ToString();
					// The Case cell can be null on rows that were never touched, so null counts as
					// unchecked. The negated flag is what gets passed on.
					var useCase = (row.Cells[colCase.Index].Value != null && (bool)row.Cells[colCase.Index].Value);

				if (connectorString == ResourceProvider.GetString("OR"))
				{
					query.Or(path, @operator, valueString, !useCase);
				}
				else
				{
					query.And(path, @operator, valueString, !useCase);
				}
			}

			return query;
		}
	}

	/// <summary>
	/// An empty handler keeps the grid from showing its default error dialog, for example when a
	/// combo cell holds a value that isn't in its Items.
	/// </summary>
	private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
	{
	}

	private void dataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
	{
		// Commits combo and checkbox edits right away, so CellValueChanged and Validate run
		// without the user leaving the cell.
		dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
	}

	private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		Validate();
	}

	private void dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
	{
		Validate();
	}

	private void dataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
	{
		Validate();
	}

	private void Validate()
	{
		if (_validating)
		{
			return;
		}

		_validating = true;

		try
		{
			for (int i = 0; i < dataGridView.Rows.Count; i++)
			{
				var row = dataGridView.Rows[i];

				row.ErrorText = null;

				// The first row has no predecessor, so its connector is cleared and locked. In
				// Query, its blank value falls through to And.
				if (i == 0)
				{
					row.Cells[colConnector.Index].Value = "";
					row.Cells[colConnector.Index].ReadOnly = true;
					row.Cells[colConnector.Index].Style.BackColor = SystemColors.Control;
				}
				else
				{
					row.Cells[colConnector.Index].ReadOnly = false;
					row.Cells[colConnector.Index].Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
				}

					var @operator = GetOperator(row.Cells[colOperator.Index].Value);

				// Exists and NotExists take no value, so the value cell is blanked and locked.
				if (@operator == QueryOperation.Exists || @operator == QueryOperation.NotExists)
				{
					row.Cells[colValue.Index].Value = "";
					row.Cells[colValue.Index].ReadOnly = true;
					row.Cells[colValue.Index].Style.BackColor = SystemColors.Control;
				}
				else
				{
					var supportsCase = @operator == QueryOperation.Contains
							   || @operator == QueryOperation.NotContains
							   || @operator == QueryOperation.DoesntContain
							   || @operator == QueryOperation.NotDoesntContain;

					// Only the four contains-style operators honour the Case flag. For the others
					// it is forced to unchecked.
					row.Cells[colCase.Index].ReadOnly = !supportsCase;

					if (!supportsCase)
					{
						row.Cells[colCase.Index].Value = false;
					}

					row.Cells[colValue.Index].ReadOnly = false;
					row.Cells[colValue.Index].Style.BackColor = dataGridView.DefaultCellStyle.BackColor;

					var isRegex = @operator == QueryOperation.MatchesRegex || @operator == QueryOperation.NotMatchesRegex;
					var value = row.Cells[colValue.Index].Value;
					var valueString = value == null ? "" : value.ToString();

					if (isRegex && !String.IsNullOrEmpty(valueString))
					{
						try
						{
							var options = System.Text.RegularExpressions.RegexOptions.Multiline
								| System.Text.RegularExpressions.RegexOptions.Compiled;

							// The regex is built only to see whether the pattern compiles. Its
							// exception message goes into the row's error text.
							var rx = new System.Text.RegularExpressions.Regex(valueString, options);
						}
						catch (Exception ex)
						{
							row.ErrorText = string.Format(ResourceProvider.GetString("INVALID"), ex.Message);
						}
					}
				}

				// The path check runs only when no regex error is set, so a row shows one message
				// at a time.
				if (string.IsNullOrEmpty(row.ErrorText))
				{
					if (ParsePath(row.Cells[colPath.Index].Value).IsEmpty())
					{
						row.ErrorText = ResourceProvider.GetString("INVALID_VALUE");
					}
				}
			}
		}
		finally
		{
			_validating = false;
		}
	}

	private void dataGridView_DragOver(object sender, DragEventArgs e)
	{
		Point clientPoint = dataGridView.PointToClient(new Point(e.X, e.Y));
		DataGridView.HitTestInfo hitTestInfo = dataGridView.HitTest(clientPoint.X, clientPoint.Y);

		// A drop is accepted only over a real row's Path cell, and only when the data can be read
		// as a string.
		if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex == colPath.Index && e.Data.GetDataPresent(typeof(string)))
		{
			e.Effect = e.AllowedEffect;
		}
		else
		{
			e.Effect = DragDropEffects.None;
		}
	}

	private void dataGridView_DragDrop(object sender, DragEventArgs e)
	{
		Point clientPoint = dataGridView.PointToClient(new Point(e.X, e.Y));
		DataGridView.HitTestInfo hitTestInfo = dataGridView.HitTest(clientPoint.X, clientPoint.Y);

		if (hitTestInfo.RowIndex >= 0)
		{
			if (hitTestInfo.ColumnIndex == colPath.Index)
			{
				var row = dataGridView.Rows[hitTestInfo.RowIndex];

				// As a last resort add a new row
				if (row.IsNewRow)
				{
					row = new DataGridViewRow();
					dataGridView.Rows.Add(row);
				}

				dataGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Value = e.Data.GetData(typeof(string));
			}
		}
	}

	private static HL7Path ParsePath(object o)
	{
		// A null or blank cell means the whole message. Only text that TryParse rejects gives
		// Empty, which Validate and Query treat as invalid.
		if (o == null) return HL7Path.MessagePath;

		string path = o.ToString();

		if (string.IsNullOrEmpty(path))
		{
			return HL7Path.MessagePath;
		}

		HL7Path result;
		return HL7Path.TryParse(path, out result) ? result : HL7Path.Empty;
	}

	private static QueryOperation GetOperator(object o)
	{
		// A null value or any unmatched text, including the DOESNT_CONTAIN string, yields
		// DoesntContain.
		if (o == null) return QueryOperation.DoesntContain;

		var key = o.ToString();

		if (key == ResourceProvider.GetString("CONTAINS"))
			return QueryOperation.Contains;
		if (key == ResourceProvider.GetString("NOT_CONTAINS"))
			return QueryOperation.NotContains;
		if (key == ResourceProvider.GetString("NOT_DOESNT_CONTAIN"))
			return QueryOperation.NotDoesntContain;
		if (key == ResourceProvider.GetString("MATCHES_REGEX"))
			return QueryOperation.MatchesRegex;
		if (key == ResourceProvider.GetString("NOT_MATCHES_REGEX"))
			return QueryOperation.NotMatchesRegex;
		if (key == ResourceProvider.GetString("EXISTS"))
			return QueryOperation.Exists;
		if (key == ResourceProvider.GetString("NOT_EXISTS"))
			return QueryOperation.NotExists;
		return QueryOperation.DoesntContain;
	}

	public void AddRow(HL7Path path, string value)
	{
		// The values follow the column order: a blank connector, the path only if it is a value
		// path, Contains, the value, and Case off.
		dataGridView.Rows.Add("", path.IsValuePath ? path.ToString(false, false) : "", ResourceProvider.GetString("CONTAINS"), value, false);
		dataGridView.ClearSelection();
		// The grid's new-row placeholder is the last row, so Count - 2 is the last real row. For
		// example, after the first AddRow Count is 2, giving row 0. Math.Max keeps the index at 0
		// or above when Count is 1.
		dataGridView.CurrentCell = dataGridView[colValue.Index, Math.Max(0, dataGridView.Rows.Count - 2)];
		dataGridView.Select();
	}

	public void FocusNewRow()
	{
		var grid = dataGridView;
		grid.Select();

		if (dataGridView.Rows.Count > 0)
		{
			dataGridView.ClearSelection();
			var cell = dataGridView[colValue.Index, Math.Max(0, dataGridView.Rows.Count - 2)];
			dataGridView.CurrentCell = cell;
			cell.Selected = true;
		}
	}

	public void DeleteCurrentRow()
	{
		// The placeholder row can't be removed, so it is skipped. At most one row is removed per
		// call.
		while (dataGridView.CurrentCell != null)
		{
			var row = dataGridView.Rows[dataGridView.CurrentCell.RowIndex];
			if (row.IsNewRow) break;

			dataGridView.Rows.Remove(row);
			break;
		}
	}

	public void UpdateCurrentRow(HL7Path path, string value)
	{
		if (dataGridView.CurrentCell == null) return;
		// Non-value paths are ignored. The value is filled in only when the current value cell is
		// empty, so text the user typed is kept.
		if (!path.IsValuePath) return;

		dataGridView[colPath.Index, dataGridView.CurrentCell.RowIndex].Value = path.ToString(false, false);

		var cell = dataGridView[colValue.Index, dataGridView.CurrentCell.RowIndex];
		if (String.IsNullOrEmpty(cell.Value as String))
		{
			cell.Value = value ?? string.Empty;
		}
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
	/// Builds the grid with its five columns in the order AddRow's values assume, and wires the
	/// event handlers described above.
	/// </summary>
	private void InitializeComponent()
	{
		this.dataGridView = new EditableGrid();
		this.colConnector = new DataGridViewComboBoxColumn();
		this.colPath = new DataGridViewTextBoxColumn();
		this.colOperator = new DataGridViewComboBoxColumn();
		this.colValue = new DataGridViewTextBoxColumn();
		this.colCase = new DataGridViewCheckBoxColumn();
		((ISupportInitialize)this.dataGridView).BeginInit();
		this.SuspendLayout();
		// 
		// dataGridView
		// 
		this.dataGridView.AllowDrop = true;
		this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
			this.colConnector,
			this.colPath,
			this.colOperator,
			this.colValue,
			this.colCase});
		this.dataGridView.Dock = DockStyle.Fill;
		this.dataGridView.Location = new Point(0, 0);
		this.dataGridView.Name = "dataGridView";
		this.dataGridView.RowTemplate.Height = 24;
		this.dataGridView.Size = new Size(450, 251);
		this.dataGridView.TabIndex = 0;
		this.dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
		this.dataGridView.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
		this.dataGridView.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
		this.dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dataGridView_RowsAdded);
		this.dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridView_RowsRemoved);
		this.dataGridView.DragDrop += new DragEventHandler(this.dataGridView_DragDrop);
		this.dataGridView.DragOver += new DragEventHandler(this.dataGridView_DragOver);
		// 
		// colConnector
		// 
		this.colConnector.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		this.colConnector.HeaderText = "And/Or";
		this.colConnector.MinimumWidth = 55;
		this.colConnector.Name = "colConnector";
		this.colConnector.Resizable = DataGridViewTriState.True;
		this.colConnector.Width = 55;
		// 
		// colPath
		// 
		this.colPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		this.colPath.HeaderText = "Path";
		this.colPath.MinimumWidth = 60;
		this.colPath.Name = "colPath";
		this.colPath.Resizable = DataGridViewTriState.True;
		this.colPath.SortMode = DataGridViewColumnSortMode.NotSortable;
		this.colPath.Width = 60;
		// 
		// colOperator
		// 
		this.colOperator.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		this.colOperator.HeaderText = "Operator";
		this.colOperator.MinimumWidth = 70;
		this.colOperator.Name = "colOperator";
		this.colOperator.Width = 70;
		// 
		// colValue
		// 
		this.colValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		this.colValue.HeaderText = "Value";
		this.colValue.MinimumWidth = 85;
		this.colValue.Name = "colValue";
		this.colValue.Resizable = DataGridViewTriState.True;
		this.colValue.SortMode = DataGridViewColumnSortMode.NotSortable;
		// 
		// colCase
		// 
		this.colCase.HeaderText = "Case";
		this.colCase.MinimumWidth = 50;
		this.colCase.Name = "colCase";
		this.colCase.Width = 50;
		// 
		// QueryGridControl
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.Controls.Add(this.dataGridView);
		this.Name = "QueryGridControl";
		this.Size = new Size(450, 251);
		((ISupportInitialize)this.dataGridView).EndInit();
		this.ResumeLayout(false);
	}
}
