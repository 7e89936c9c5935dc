/*
 * Builds a statistics report in two parallel buffers. A RichTextBox holds bold, underlined and
 * italic runs used for display, RTF and plain text. A StringBuilder holds tab-separated lines for
 * TSV. UpdateReport clears both and writes a title, then for each query item its path, counts and
 * values, most frequent first and limited by the window's MaxEntries. It then passes the RTF to
 * the window, and it reruns on each RefreshRequested. ExportReport writes one of the buffers to a
 * file, reporting failures through an error dialog on the main window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Core;
using ZensaLor.Views.Report;

internal sealed class StatisticsReportContent : ConfigurableBase
{
	public StatisticsReportContent(ReportWindow window, StatisticsQueryResults results)
		: base(window)
	{
		this.results = results;

		// A monospace font keeps the padded columns from AppendLine aligned.
		this.textBuilder.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10);

		this.reportView = window;
		// Subscribes before the first UpdateReport, so later drop-down choices re-render the
		// report.
		this.reportView.RefreshRequested += this.OnValueTopChanged;

		this.UpdateReport();
	}

	private void OnValueTopChanged(object sender, EventArgs e)
	{
		this.UpdateReport();
	}

	public void ExportReport(string fileName, FileType fileType)
	{
		FileStream fileStream;
		try
		{
			// If the file cannot be created, an error dialog is shown and the export stops.
			fileStream = File.Create(fileName);
		}
		catch (Exception ex)
		{
			ControlExtensions.InvokeAction(this.Context.MainWindow, () =>
				this.Context.Dialogs.ShowError(this.Context.MainWindow, StringResolver.LookupString(59159) + fileName + StringResolver.LookupString(63714), ex));
			return;
		}

		StreamWriter writer = null;
		try
		{
			switch (fileType)
			{
				case FileType.Rtf:
					writer = new StreamWriter(fileStream, Encoding.ASCII);
					writer.Write(this.textBuilder.Rtf);
					break;
				case FileType.Tsv:
					writer = new StreamWriter(fileStream, Encoding.UTF8);
					writer.Write(this.stringBuilder.ToString());
					break;
				default:
					writer = new StreamWriter(fileStream, Encoding.UTF8);
					// RichTextBox text uses "\n" line breaks; they are widened to "\r\n" for the
					// text file.
					writer.Write(this.textBuilder.Text.Replace("\n", "\r\n"));
					break;
			}
		}
		catch (Exception ex)
		{
			ControlExtensions.InvokeAction(this.Context.MainWindow, () =>
				this.Context.Dialogs.ShowError(this.Context.MainWindow, StringResolver.LookupString(63712) + fileName + StringResolver.LookupString(63714), ex));
		}
		finally
		{
			// The writer is closed before the stream, and the stream is still closed when no
			// writer was created.
			writer?.Close();
			fileStream.Close();
		}
	}

	private void UpdateReport()
	{
		var valueTop = this.reportView.MaxEntries;

		// Setting Length to 0 empties the builder so each refresh starts from scratch.
		this.stringBuilder.Length = 0;
		this.textBuilder.Text = "";

		var queryTitle = StringResolver.LookupString(59321) + this.results.Query.MessageCollection.Name + StringResolver.LookupString(59281);
		this.textBuilder.SelectionFont = new Font(this.textBuilder.Font, FontStyle.Bold | FontStyle.Underline);
		this.textBuilder.AppendText(queryTitle);

		this.stringBuilder.Append(queryTitle);

		foreach (var queryItemResult in this.results.Results)
		{
			// Uses PathString when set; otherwise the path is formatted with ToString(false,
			// false).
			var title = (queryItemResult.QueryItem.PathString ?? queryItemResult.QueryItem.Path.ToString(false, false)) + $": {queryItemResult.QueryItem.Description}\n";

			this.textBuilder.SelectionFont = new Font(this.textBuilder.Font, FontStyle.Bold);
			this.textBuilder.AppendText(title);

			this.stringBuilder.Append(title);
			// Resets to the base font so the count lines that follow are plain.
			this.textBuilder.SelectionFont = this.textBuilder.Font;

			this.AppendLine("Unique count", queryItemResult.Results.Count());
			this.AppendLine("Total count", queryItemResult.Results.Sum(e => e.Messages.Count));

			this.AppendLine("Missing fields", queryItemResult.MissingFields.Count, "");
			this.AppendLine("Missing segments", queryItemResult.MissingSegments.Count, "");

			var shown = 0;
			foreach (var entry in queryItemResult.Results.OrderByDescending(e => e.Messages.Count))
			{
				var valueDescription = "";
				// The description fills the third column; the method's boolean result is not
				// checked.
				ProfileExtensions.TryDescribeValue(this.Context.Profile, queryItemResult.QueryItem.Path, entry.Value, out valueDescription);

				this.AppendLine(entry.Value, entry.Messages.Count, valueDescription);

				// shown is incremented before the test, so the entry just written counts. For
				// example, MaxEntries 20 with 35 values writes 20 lines and then breaks, leaving
				// 15. With -1 or 0, the limit test never passes, all values are listed, and
				// additional is 0.
				if (++shown >= valueTop && valueTop > 0)
					break;
			}
			// Counts the values that were not listed; it is only positive when the loop stopped
			// early.
			var additional = queryItemResult.Results.Count() - shown;
			if (additional > 0)
			{
				var additionalTitle = $"{additional} additional results ignored\n";
				this.textBuilder.SelectionFont = new Font(this.textBuilder.Font, FontStyle.Italic);
				this.textBuilder.AppendText(additionalTitle);

				this.stringBuilder.Append(additionalTitle);
			}

			// A blank line separates one query item from the next in both buffers.
			this.textBuilder.AppendText("\n");
			this.stringBuilder.Append("\n");
		}

		this.reportView.DisplayRtf(this.textBuilder.Rtf);
	}

	private void AppendLine(string text, int count, string extra = "")
	{
		const string textLineTsv = "{0}\t{1}\t{2}\n";
		// In the display form, the value is left-aligned in 25 characters and the count in 10, and
		// longer values push later columns right. The TSV form separates the same three fields
		// with tabs.
		const string textLine = "{0,-25} {1,-10} {2}\n";

		this.textBuilder.AppendText(string.Format(textLine, text, count, extra));
		this.stringBuilder.Append(string.Format(textLineTsv, text, count, extra));
	}

	private readonly ReportWindow reportView;
	private readonly StatisticsQueryResults results;
	/// <summary>
	/// Never shown; it only builds formatted text for the RTF and plain-text outputs.
	/// </summary>
	private readonly RichTextBox textBuilder = new RichTextBox();
	private readonly StringBuilder stringBuilder = new StringBuilder();
}
