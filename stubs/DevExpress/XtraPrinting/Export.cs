// Stand-in for DevExpress (DevExpress.XtraPrinting export options and the export of a grid's rows), written from the
// project's callers: csv, text, html, mht and rtf are written here, xls/xlsx by NPOI, pdf by PDFsharp, images by GDI+.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace DevExpress.Export
{
	/// <summary>
	/// Only two members are defined here, while the library's enum also has WYSIWYG.
	/// </summary>
	public enum ExportType
	{
		Default,
		DataAware
	}
}

namespace DevExpress.XtraPrinting
{
	using DevExpress.Export;

	public enum TextExportMode
	{
		Value,
		Text
	}

	public class ExportOptionsBase
	{
	}

	/// <summary>Excel options: with <see cref="TextExportMode.Value"/> cells hold the typed values, else the shown text.</summary>
	public abstract class XlExportOptionsBase : ExportOptionsBase
	{
		protected XlExportOptionsBase(TextExportMode textExportMode)
		{
			TextExportMode = textExportMode;
		}

		public TextExportMode TextExportMode { get; set; }

		/// <summary>
		/// Only stored: this stub's export never reads it. In the library it chooses between
		/// data-aware and WYSIWYG export.
		/// </summary>
		public ExportType ExportType { get; set; }
	}

	public class XlsExportOptionsEx : XlExportOptionsBase
	{
		public XlsExportOptionsEx(TextExportMode textExportMode) : base(textExportMode)
		{
		}
	}

	public class XlsxExportOptionsEx : XlExportOptionsBase
	{
		public XlsxExportOptionsEx(TextExportMode textExportMode) : base(textExportMode)
		{
		}
	}

	public class PdfExportOptions : ExportOptionsBase
	{
		public bool Compressed { get; set; }

		/// <summary>Pages hold no pictures but a watermark's, which is kept as it is.</summary>
		public bool ConvertImagesToJpeg { get; set; }

		public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();
	}

	public class PdfDocumentOptions
	{
		public string Application { get; set; }

		public string Author { get; set; }
	}

	/// <summary>The rows a printable control shows: captions, relative widths, and per row the values and their shown text.</summary>
	internal class PrintTable
	{
		internal string Title = "Sheet1";
		internal readonly List<string> Captions = new List<string>();
		internal readonly List<int> Widths = new List<int>();
		internal readonly List<object[]> Values = new List<object[]>();
		internal readonly List<string[]> Texts = new List<string[]>();
		internal bool HorzLines = true;
		internal bool VertLines = true;
		internal bool OddRows;
		internal bool AutoWidth = true;
		internal Action<int> Progress;
		internal Func<bool> Cancelled;

		internal static bool IsNumber(object value)
		{
			return value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal
				|| value is sbyte || value is ushort || value is uint || value is ulong;
		}

		/// <summary>Writes the rows in order, reporting the percentage done, until they are done or cancelled.</summary>
		internal void ForEachRow(Action<int> write)
		{
			int last = -1;
			for (int row = 0; row < Texts.Count && (Cancelled == null || !Cancelled()); row++)
			{
				write(row);
				int percent = (row + 1) * 100 / Texts.Count;
				if (percent != last)
					Progress?.Invoke(last = percent);
			}
		}
	}

	internal static class TableExport
	{
		/// <summary>Writes the table to the stream (which stays open) in the target's format; pdf and image draw the pages.</summary>
		internal static void Write(PrintTable table, ExportTarget target, Stream stream, ExportOptionsBase options, Func<PagedTable> pages)
		{
			switch (target)
			{
				case ExportTarget.Csv:
					WriteText(stream, Delimited(table, ","), new UTF8Encoding(true));
					break;
				case ExportTarget.Text:
					WriteText(stream, Delimited(table, "\t"), new UTF8Encoding(true));
					break;
				case ExportTarget.Html:
					WriteText(stream, Html(table), new UTF8Encoding(false));
					break;
				case ExportTarget.Mht:
					WriteText(stream, Mht(Html(table)), Encoding.ASCII);
					break;
				case ExportTarget.Rtf:
					WriteText(stream, Rtf(table), Encoding.ASCII);
					break;
				case ExportTarget.Xls:
				case ExportTarget.Xlsx:
					WriteExcel(table, target == ExportTarget.Xlsx, (options as XlExportOptionsBase)?.TextExportMode != TextExportMode.Text, stream);
					break;
				case ExportTarget.Pdf:
					pages().WritePdf(stream, options as PdfExportOptions ?? new PdfExportOptions());
					break;
				case ExportTarget.Image:
					pages().WriteImage(stream);
					break;
			}
		}

		static void WriteText(Stream stream, string text, Encoding encoding)
		{
			using (var writer = new StreamWriter(stream, encoding, 4096, true))
				writer.Write(text);
		}

		/// <summary>A line of captions and a line per row; a field holding the separator, a quote or a line break is quoted.</summary>
		static string Delimited(PrintTable table, string separator)
		{
			Func<string, string> field = s => s.IndexOfAny((separator + "\"\r\n").ToCharArray()) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
			var text = new StringBuilder();
			text.Append(string.Join(separator, table.Captions.Select(field))).Append("\r\n");
			table.ForEachRow(row => text.Append(string.Join(separator, table.Texts[row].Select(field))).Append("\r\n"));
			return text.ToString();
		}

		static string Html(PrintTable table)
		{
			var html = new StringBuilder("<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(table.Title) + "</title>\r\n"
				+ "<style>table{border-collapse:collapse;font:9pt Tahoma,sans-serif}th,td{border:1px solid #a0a0a0;padding:2px 6px}th{background:#e6e6e6}"
				+ "td.n{text-align:right}</style></head>\r\n<body><table>\r\n<tr>");
			foreach (string caption in table.Captions)
				html.Append("<th>").Append(WebUtility.HtmlEncode(caption)).Append("</th>");
			html.Append("</tr>\r\n");
			table.ForEachRow(row =>
			{
				html.Append("<tr>");
				for (int column = 0; column < table.Captions.Count; column++)
					html.Append(PrintTable.IsNumber(table.Values[row][column]) ? "<td class=\"n\">" : "<td>").Append(WebUtility.HtmlEncode(table.Texts[row][column])).Append("</td>");
				html.Append("</tr>\r\n");
			});
			return html.Append("</table></body></html>\r\n").ToString();
		}

		/// <summary>A web archive: the html page as the one part of a MIME multipart/related message.</summary>
		static string Mht(string html)
		{
			const string boundary = "----=_NextPart_ZensaLor_Export";
			string body = Convert.ToBase64String(Encoding.UTF8.GetBytes(html), Base64FormattingOptions.InsertLineBreaks);
			return "MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + boundary + "\"; type=\"text/html\"\r\n\r\n"
				+ "--" + boundary + "\r\nContent-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///export.htm\r\n\r\n"
				+ body + "\r\n\r\n--" + boundary + "--\r\n";
		}

		static string Rtf(PrintTable table)
		{
			int total = Math.Max(1, table.Widths.Sum());
			var cells = new StringBuilder("\\trowd\\trgaph60");
			int right = 0;
			foreach (int width in table.Widths)
			{
				right += width * 13500 / total;
				cells.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(right);
			}

			var rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fswiss Tahoma;}}\\paperw15840\\paperh12240\\landscape\\margl1000\\margr1000\\fs17\r\n");
			rtf.Append(cells).Append("\r\n");
			foreach (string caption in table.Captions)
				rtf.Append("\\pard\\intbl\\b ").Append(RtfText(caption)).Append("\\b0\\cell");
			rtf.Append("\\row\r\n");
			table.ForEachRow(row =>
			{
				rtf.Append(cells).Append("\r\n");
				for (int column = 0; column < table.Captions.Count; column++)
					rtf.Append(PrintTable.IsNumber(table.Values[row][column]) ? "\\pard\\intbl\\qr " : "\\pard\\intbl ").Append(RtfText(table.Texts[row][column])).Append("\\cell");
				rtf.Append("\\row\r\n");
			});
			return rtf.Append("\\pard\\par}\r\n").ToString();
		}

		static string RtfText(string text)
		{
			var rtf = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
					rtf.Append('\\').Append(c);
				else if (c == '\n')
					rtf.Append("\\line ");
				else if (c > 127)
					rtf.Append("\\u").Append((int)(short)c).Append('?');
				else if (c != '\r')
					rtf.Append(c);
			}

			return rtf.ToString();
		}

		static void WriteExcel(PrintTable table, bool xlsx, bool typed, Stream stream)
		{
			IWorkbook book = xlsx ? new XSSFWorkbook() : (IWorkbook)new HSSFWorkbook();
			ISheet sheet = book.CreateSheet(WorkbookUtil.CreateSafeSheetName(table.Title));
			ICellStyle bold = book.CreateCellStyle();
			IFont font = book.CreateFont();
			font.IsBold = true;
			bold.SetFont(font);
			ICellStyle date = book.CreateCellStyle();
			date.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
			int[] widths = table.Captions.Select(c => c.Length).ToArray();
			IRow header = sheet.CreateRow(0);
			for (int column = 0; column < table.Captions.Count; column++)
			{
				ICell cell = header.CreateCell(column);
				cell.SetCellValue(table.Captions[column]);
				cell.CellStyle = bold;
			}

			table.ForEachRow(row =>
			{
				IRow line = sheet.CreateRow(row + 1);
				for (int column = 0; column < table.Captions.Count; column++)
				{
					object value = typed ? table.Values[row][column] : table.Texts[row][column];
					ICell cell = line.CreateCell(column);
					if (value is DateTime)
					{
						cell.SetCellValue((DateTime)value);
						cell.CellStyle = date;
					}
					else if (value is bool)
						cell.SetCellValue((bool)value);
					else if (PrintTable.IsNumber(value))
						cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
					else if (value != null)
						cell.SetCellValue(typed ? table.Texts[row][column] : (string)value);
					widths[column] = Math.Max(widths[column], table.Texts[row][column].Length);
				}
			});
			for (int column = 0; column < widths.Length; column++)
				sheet.SetColumnWidth(column, Math.Min(255, widths[column] + 2) * 256);
			book.Write(stream, true);
		}
	}
}
