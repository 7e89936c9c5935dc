using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ZensaLor.Core;

/// <summary>
/// Writes rows as delimited text: the delimiter separates the values of a row, or ends each value. A value holding
/// the delimiter, a quote or a line break is quoted.
/// </summary>
internal sealed class CsvExportWriter : IExportWriter
{
	private readonly StreamWriter _writer;
	private readonly string _delimiter;
	private readonly bool _delimiterIsSeparator;

	public CsvExportWriter(Stream stream, string delimiter, bool delimiterIsSeparator)
	{
		_writer = new StreamWriter(stream, new UTF8Encoding(false));
		_delimiter = delimiter;
		_delimiterIsSeparator = delimiterIsSeparator;
	}

	public void WriteStartDocument()
	{
	}

	public void WriteEndDocument()
	{
		_writer.Flush();
	}

	public void WriteColumnDefinition(IEnumerable<string> columnNames, IList<Type> types)
	{
		WriteRow(columnNames);
	}

	public void WriteRow(IEnumerable<object> values)
	{
		WriteRow(values.Select(v => Convert.ToString(v, CultureInfo.CurrentCulture)));
	}

	public void WriteRow(IEnumerable<string> values)
	{
		var cells = values.Select(Quote);
		_writer.Write(_delimiterIsSeparator ? string.Join(_delimiter, cells) : string.Concat(cells.Select(c => c + _delimiter)));
		_writer.Write("\r\n");
	}

	public void WriteError(string error)
	{
		WriteRow(new[] { error });
	}

	private string Quote(string value)
	{
		value = value ?? string.Empty;
		if (value.IndexOf(_delimiter, StringComparison.Ordinal) < 0 && value.IndexOfAny(new[] { '"', '\r', '\n' }) < 0)
		{
			return value;
		}

		return "\"" + value.Replace("\"", "\"\"") + "\"";
	}
}
