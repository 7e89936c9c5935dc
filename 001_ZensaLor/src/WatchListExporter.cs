/*
 * Exports a collection of messages as a table with one column per watched item and one row per
 * message. A CSV writer is used when a delimiter is given, and an Excel writer otherwise. Run
 * writes the column headers, then loads each message into one shared parser and seeks every
 * watched path. Each row is written as strings or, when typed values are requested for Excel, as
 * values converted to column types found through the documentation provider. Progress is published
 * as a percentage, a stop request ends the loop, and the finally block ends the document, closes
 * the stream and opens the file unless silent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Views.Watch;

internal sealed class WatchListExporter : AppCommand
{
	private readonly MessageCollection messages;
	private readonly FileStream mOutFileStream;
	private readonly IList<WatchedItem> watched;
	private readonly bool silent;
	private readonly HL7Parser parser = new HL7Parser();
	private readonly IExportWriter writer;
	private readonly IDocumentationProvider documentationProvider;
	/// <summary>
	/// Only takes effect when the writer is the Excel writer; with CSV output every cell is a
	/// string.
	/// </summary>
	private bool typedValues;

	public WatchListExporter(AppContext controller, MessageCollection messages, FileStream outFileStream, IList<WatchedItem> watched, string delimiter, bool delimiterIsSeparator, bool silent)
		: base(controller, false, false)
	{
		this.messages = messages;
		mOutFileStream = outFileStream;
		this.watched = watched;
		this.silent = silent;
		// A null or empty delimiter selects Excel output.
		if (!string.IsNullOrEmpty(delimiter))
		{
			writer = new CsvExportWriter(mOutFileStream, delimiter, delimiterIsSeparator);
		}
		else
		{
			writer = new ExcelExportWriter(mOutFileStream);
		}
		Broker.PublishUsage(new UsageEventArgs(UsageEventType.ExportWatchList) { First = 1, Second = messages.Count });

		documentationProvider = HL7DocumentationProviderFactory.DocumentProvider(messages);
	}

	public bool TypedValues
	{
		get { return typedValues; }
		set { typedValues = value; }
	}

	public override void Run()
	{
		var state = new StatusEventArgs(string.Format(StringResolver.LookupString(42678), Path.GetFileName(mOutFileStream.Name)), 0, int.MaxValue);

		try
		{
			var i = 0;
			var percentCompleted = 0;
			IList<string> cellsString = null;
			IList<object> cellsObject = null;
			writer.WriteStartDocument();

			IList<Type> dataTypes;
			// dataTypes stays null for string output; an entry is null when the path has no
			// documented member, and ParseValue then keeps the raw string.
			if (TypedValues && writer is ExcelExportWriter)
			{
				cellsObject = new List<object>(watched.Count);
				dataTypes = new List<Type>(watched.Count);
				foreach (var w in watched)
				{
					var member = documentationProvider.GetDataTypeMember(w.Path);
					dataTypes.Add(member == null ? null : ToColumnType(member.DataType.Name));
				}
			}
			else
			{
				cellsString = new List<string>(watched.Count);
				dataTypes = null;
			}

			writer.WriteColumnDefinition(watched.Select(w => string.Format(StringResolver.LookupString(42583), w.PathString, w.Description)).ToList(), dataTypes);

			foreach (var o in messages)
			{
				if (state.StopRequested)
				{
					return;
				}
				// The reported percent rises by at most one per message, so with 50 messages it
				// reaches only 50; with zero messages the loop body never runs, so there is no
				// division by zero.
				if (++i * 100 / messages.Count != percentCompleted)
				{
					state.PercentComplete = ++percentCompleted;
					Broker.PublishStatus(state);
				}
				try
				{
					var data = ((IMessageData)o).Data;
					if (cellsObject != null)
					{
						FormatLineObject(data, cellsObject, dataTypes);
						writer.WriteRow(cellsObject);
					}
					else
					{
						FormatLineString(cellsString, data);
						writer.WriteRow(cellsString);
					}
				}
				catch (Exception ex)
				{
					// A failing message becomes an error entry carrying its 1-based index, and the
					// export continues with the next message.
					writer.WriteError(string.Format(StringResolver.LookupString(42680), i, ex.Message));
				}
			}
		}
		finally
		{
			writer.WriteEndDocument();
			// The stream is closed before OpenFile starts a process on its name.
			mOutFileStream.Close();
			OpenFile();
			Broker.PublishStatus(state.Set(string.Format(StringResolver.LookupString(42605), Path.GetFileName(mOutFileStream.Name)), 100, int.MaxValue));
		}
	}

	private void OpenFile()
	{
		try
		{
			if (!silent)
			{
				var p = String.Format(StringResolver.LookupString(42566), mOutFileStream.Name);
				System.Diagnostics.Process.Start(p);
			}
		}
		catch (Exception)
		{
			//Ignore if doesn't work
		}
	}


	/// <summary>
	/// The list is cleared and refilled for each message; a path with no value gives an empty cell,
	/// so every row has one cell per watched item.
	/// </summary>
	private void FormatLineString(ICollection<string> cells, string line)
	{
		cells.Clear();
		parser.Message = line;
		foreach (var w in watched)
		{
			string resultString;
			int i;
			parser.SeekValue(w.Path, out resultString, out i);
			cells.Add(resultString ?? string.Empty);
		}
	}

	private void FormatLineObject(string line, ICollection<object> cells, IList<Type> dataTypes)
	{
		cells.Clear();
		parser.Message = line;
		var j = 0;
		foreach (var w in watched)
		{
			string result;
			int i;
			parser.SeekValue(w.Path, out result, out i);
			// j counts watched items, so dataTypes[j] stays aligned with the column even after an
			// empty cell is added.
			if (string.IsNullOrEmpty(result) || dataTypes == null || j >= dataTypes.Count)
			{
				cells.Add(string.Empty);
				j++;
				continue;
			}
			// When conversion fails, the cell falls back to the raw string.
			cells.Add(ParseValue(result, dataTypes[j]) ?? result ?? string.Empty);
			j++;
		}
	}

	/// <summary>
	/// Compares the name against looked-up resource strings; any name that matches none of them
	/// maps to string.
	/// </summary>
	public static Type ToColumnType(string dataType)
	{
		if (dataType == StringResolver.LookupString(40387)
			|| dataType == StringResolver.LookupString(40359)
			|| dataType == StringResolver.LookupString(40442)
			|| dataType == StringResolver.LookupString(40391))
		{
			return typeof(DateTime);
		}
		if (dataType == StringResolver.LookupString(42560))
		{
			return typeof(int);
		}
		if (dataType == StringResolver.LookupString(42573)
			|| dataType == StringResolver.LookupString(42570))
		{
			return typeof(double);
		}
		return typeof(string);
	}

	public static object ParseValue(string value, Type dataType)
	{
		if (dataType == null)
		{
			return value;
		}
		if (dataType == typeof(DateTime))
		{
			HL7DateTime hl7Time;
			if (!HL7DateTime.TryParse(value, out hl7Time))
			{
				return null;
			}
			// Only the DateTime part of the offset value is kept, so the offset itself is dropped.
			return hl7Time.DateTimeOffset.DateTime;

		}
		if (dataType == typeof(int))
		{
			int result;
			if (!int.TryParse(value, out result))
			{
				return null;
			}
			return result;
		}

		if (dataType == typeof(double))
		{
			double result;
			// Invariant culture with thousands allowed, so "1,234.5" parses to 1234.5.
			if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out result))
			{
				return null;
			}
			return result;
		}

		return value;
	}


	public override bool IsRedundantWith(AppCommand other)
	{
		// Returning false means this command is never treated as redundant with another.
		return false;
	}
}
