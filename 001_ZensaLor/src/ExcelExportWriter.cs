/*
 * Builds a workbook in memory through NPOI and writes it to the stream only at WriteEndDocument.
 * Each WriteRow or WriteColumnDefinition opens a new row below the last one through WriteStartRow.
 * WriteExcelTypedCell then appends cells to that current row, choosing each cell's type from its
 * value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ZensaLor.Core;

/// <summary>
/// Writes rows into an Excel workbook of one sheet (xlsx when the file is named so, else xls): a bold header row,
/// then a row per call; numbers, dates and flags keep their type.
/// </summary>
internal sealed class ExcelExportWriter : IExportWriter
{
	private readonly Stream _stream;
	private readonly IWorkbook _book;
	private readonly ISheet _sheet;
	private readonly ICellStyle _dateStyle;
	private IRow _row;

	public ExcelExportWriter(Stream stream)
	{
		_stream = stream;
		// Only a FileStream has a name to check; any other stream, such as a MemoryStream, gets
		// the xls format.
		var xlsx = (stream as FileStream)?.Name.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) == true;
		_book = xlsx ? new XSSFWorkbook() : (IWorkbook)new HSSFWorkbook();
		_sheet = _book.CreateSheet();
		_dateStyle = _book.CreateCellStyle();
		// This one date style is shared by every date cell.
		_dateStyle.DataFormat = _book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
	}

	public void WriteStartDocument()
	{
	}

	public void WriteEndDocument()
	{
		// Nothing reaches the stream before this call.
		_book.Write(_stream, true);
		_stream.Flush();
	}

	public void WriteColumnDefinition(IEnumerable<string> columnNames, IList<Type> types)
	{
		var bold = _book.CreateCellStyle();
		var font = _book.CreateFont();
		font.IsBold = true;
		bold.SetFont(font);
		WriteStartRow();
		foreach (var name in columnNames)
		{
			WriteExcelTypedCell(name);
			// The cell just added is the last one, at index LastCellNum - 1.
			_row.GetCell(_row.LastCellNum - 1).CellStyle = bold;
		}
	}

	public void WriteRow(IEnumerable<object> values)
	{
		WriteStartRow();
		foreach (var value in values)
		{
			WriteExcelTypedCell(value);
		}
	}

	public void WriteRow(IEnumerable<string> values)
	{
		WriteStartRow();
		foreach (var value in values)
		{
			WriteExcelTypedCell(value);
		}
	}

	public void WriteError(string error)
	{
		WriteRow(new[] { error });
	}

	public void WriteStartRow()
	{
		// PhysicalNumberOfRows counts the rows made so far, so the header lands in row 0 and data
		// rows follow in order.
		_row = _sheet.CreateRow(_sheet.PhysicalNumberOfRows);
	}

	public void WriteEndRow()
	{
	}

	/// <summary>Adds a cell to the current row, typed by its value.</summary>
	public void WriteExcelTypedCell(object value)
	{
		// WriteStartRow must run first, since _row starts null. An empty row reports LastCellNum
		// as -1, so Math.Max gives index 0; after one cell it reports 1, the next free index.
		var cell = _row.CreateCell(Math.Max((int)_row.LastCellNum, 0));
		if (value is DateTime date)
		{
			cell.SetCellValue(date);
			cell.CellStyle = _dateStyle;
		}
		else if (value is bool flag)
		{
			cell.SetCellValue(flag);
		}
		else if (value is int || value is long || value is double || value is float || value is decimal)
		{
			// Only these five numeric types become numbers. Others, such as short, fall through to
			// text.
			cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
		}
		else
		{
			// A null value gives an empty text cell; strings always land here.
			cell.SetCellValue(Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty);
		}
	}
}
