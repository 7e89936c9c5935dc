/*
 * Writes grid and table data out as files or as tab-separated text. Each file export first shows a
 * SaveFileForm. Its OK button creates the FileStream that the export then writes to, so nothing is
 * written until the dialog returns OK. DataGridView and DataTable rows go through
 * ExcelExportWriter as start document, column headers, rows, end document. DevExpress GridView
 * exports go through the DevExpress printing system and report progress through the AppContext
 * status service. After writing, the stream is closed and the file can be opened with
 * Process.Start when the dialog's Open On Export box is checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using ZensaLor.Common.Forms;
using ZensaLor.Core;
using ZensaLor.Profile;
using ZensaLor.Profile.Querying;
using NLog;
using LogManager = NLog.LogManager;
using Resources = StringResources;

internal static class GridExporter 
{
    /// <summary>
    /// Used only by ExportGridView, to log export failures and errors that happen while closing or
    /// opening the file.
    /// </summary>
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    public static void SaveGridToExcel(DataGridView grid, string defaultFileName)
    {
        using (var exportDialog = new SaveFileForm(null, defaultFileName) { Title = "Export as Excel Document", DefaultExtension = "xls", ShowTypedOption = true }) {
            if (exportDialog.ShowDialog() == DialogResult.OK && exportDialog.OutputStream != null) {
                using (var exportStream = exportDialog.OutputStream) {
                    var writer = new ExcelExportWriter(exportStream);
                    writer.WriteStartDocument();
                    // Only visible columns are exported, in column order; the cell loop below uses
                    // the same filter so each cell lines up under its header.
                    var cols = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText);
                    writer.WriteColumnDefinition(cols, null);

                    var rows = grid.Rows.Count; // all rows, as GetRowCount(None) gives them (Mono counts none)
                    for (var i = 0; i < rows; i++) {
                        var row = grid.Rows[i];
                        writer.WriteStartRow();
                        foreach (var column in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible)) {
                            // Columns may carry their data type in Tag. With the typed option
                            // checked, string cells are parsed to that type, so a text "42" in a
                            // column tagged Int32 can be written as a number. If the parse returns
                            // null, the original string is written instead.
                            var dataType = column.Tag as Type;
                            var cell = row.Cells[column.Index].Value;
                            if (exportDialog.UseTypedValues && cell is string cellValue && dataType != null) {
                                var typedValue = WatchListExporter.ParseValue(cellValue, dataType);
                                writer.WriteExcelTypedCell(typedValue ?? cellValue);
                            } else {
                                // Null cells become empty strings so each row keeps one cell per
                                // header.
                                writer.WriteExcelTypedCell(cell ?? string.Empty);
                            }
                        }
                        writer.WriteEndRow();
                    }
                    writer.WriteEndDocument();
                }

                // The using block above has already closed the stream, so the finished file can be
                // opened here. Errors from Process.Start are ignored.
                if (exportDialog.OpenAfterExport) {
                    try {
                        Process.Start(exportDialog.OutputPath);
                    }
                    catch {
                    }
                }
            }
        }
    }
    public static void ExportGridView(GridView grid, ExportTarget exportTarget, string defaultFileName)
    {      
        // Blank or whitespace names fall back to "Grid"; the result is then cleaned so it can be
        // used as a file name.
        if (string.IsNullOrWhiteSpace(defaultFileName)) {
            defaultFileName = "Grid";
        }
        defaultFileName = FileUtility.CleanFileName(defaultFileName);

        string filter; string caption;
        // Only Xlsx, Xls, Text, Pdf and Csv get a caption and filter here; any other target throws
        // before the dialog is shown.
        switch (exportTarget) {
            case ExportTarget.Xlsx:
                caption = StringResources.Excel2007_Text_Filter;
                filter = StringResources.Excel2007_Text_Filter;
                break;
            case ExportTarget.Xls:
                caption = StringResources.Excel_Text_Filter;
                filter = StringResources.Excel_Text_Filter;
                break;
            case ExportTarget.Text:
                caption = StringResources.Text_Filter;
                filter = StringResources.Text_Filter;
                break;
            case ExportTarget.Pdf:
                caption = StringResources.Pdf_Text_Filter;
                filter = StringResources.Pdf_Text_Filter;
                break;
            case ExportTarget.Csv:
                caption = StringResources.Comma_Delimited_Filter;
                filter = StringResources.Comma_Delimited_Filter;
                break;
            default:
                throw new Exception(string.Format(Resources.GridView_ExportFormatError, exportTarget));
        }
        caption = caption.Split('|')[0]; // the filter's name, not its pattern

        // The default extension is the lowercased enum name, e.g. ExportTarget.Xlsx gives "xlsx".
        // The parameterless constructor starts the dialog on the desktop folder.
        using (var exportDialog = new SaveFileForm { Text = caption, DefaultExtension = exportTarget.ToString().ToLowerInvariant(), Filter = filter, FileName = defaultFileName }) {
            // An OK result is only set after BtnOk_Click has created OutputStream, so the writes
            // below can rely on it.
            if (exportDialog.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(exportDialog.FileName)) {
                return;
            }

            bool exportFail = false;
            var status = ServiceLocator.GetInstance<AppContext>();
            try {
                // These print options shape the printed and exported layout: autosized widths,
                // odd-row appearance and no grid lines. The built-in progress window is turned off
                // because progress goes to the status service instead.
                grid.OptionsPrint.ShowPrintExportProgress = false;
                grid.OptionsPrint.AutoWidth = true;
                grid.OptionsPrint.EnableAppearanceOddRow = true;
                grid.OptionsPrint.PrintVertLines = false;
                grid.OptionsPrint.PrintHorzLines = false;
                grid.OptionsPrint.AllowCancelPrintExport = true;
                using (var printPreview = new PrintPreviewForm { Component = grid.GridControl }) {
                    var progressArgs = new StatusEventArgs(caption, 0, Int32.MaxValue);
                    // Each progress tick first checks whether a stop was requested and cancels the
                    // printing system if so. A status event is sent only when the percentage has
                    // changed, so repeated ticks at the same value send nothing.
                    grid.PrintExportProgress += (s, e) => {
                        if (progressArgs.StopRequested) {
                            printPreview.PrintingSystem.ExecCommand(PrintingSystemCommand.Cancel);
                        }
                        if (e.ProgressPercentage != progressArgs.PercentComplete) {
                            progressArgs.PercentComplete = e.ProgressPercentage;
                            status.SendStatus(progressArgs);
                        }
                    };


                    switch (exportTarget) {
                        case ExportTarget.Text:
                            printPreview.PrintableComponentLink.ExportToText(exportDialog.OutputStream);
                            break;
                        case ExportTarget.Xls:
                            // Excel targets use DevExpress data-aware export of cell values. The
                            // other targets render through the print link.
                            grid.Export(exportTarget, exportDialog.OutputStream, new XlsExportOptionsEx(TextExportMode.Value) { ExportType = DevExpress.Export.ExportType.DataAware });
                            break;
                        case ExportTarget.Xlsx:
                            grid.Export(exportTarget, exportDialog.OutputStream, new XlsxExportOptionsEx(TextExportMode.Value) { ExportType = DevExpress.Export.ExportType.DataAware });
                            break;
                        case ExportTarget.Pdf:
                            printPreview.PrintableComponentLink.ExportToPdf(exportDialog.OutputStream, new PdfExportOptions
                            {
                                ConvertImagesToJpeg = true,
                                Compressed = true,
                                DocumentOptions = { Application = "ZensaLor", Author = Environment.UserName  }
                            });
                            break;
                        case ExportTarget.Html:
                            printPreview.PrintableComponentLink.ExportToHtml(exportDialog.OutputStream);
                            break;
                        case ExportTarget.Mht:
                            printPreview.PrintableComponentLink.ExportToMht(exportDialog.OutputStream);
                            break;
                        case ExportTarget.Rtf:
                            printPreview.PrintableComponentLink.ExportToRtf(exportDialog.OutputStream);
                            break;
                        case ExportTarget.Csv:
                            printPreview.PrintableComponentLink.ExportToCsv(exportDialog.OutputStream);
                            break;
                    }
                }

            }
            catch (Exception exc) {
                // The flag keeps a failed file from being opened in the finally block.
                exportFail = true;
                Log.Error(Resources.GridView_ExportFailMessage, caption, exc.GetExceptionChain());
            }
            finally {
                // Ending the status and closing the stream run on success and failure alike, so
                // the status display is reset and the file handle is released.
                status.SendStatus(StatusEventArgs.End);
                try {
                    exportDialog.OutputStream.Close();
                    if (!exportFail && exportDialog.OpenAfterExport) {
                        ProcessSafe(exportDialog.OutputPath);
                    }
                }
                catch (Exception exc) {
                    Log.Error(string.Format(Resources.GridView_ExportExceptionErrorMessage, exc.GetExceptionChain()));
                }
            }
        }
    }

    /// <summary>
    /// Opens the file with its associated program and ignores any error, so a missing file
    /// association does not break an export that has already finished.
    /// </summary>
    static void ProcessSafe(string fileName) {
        try {
            Process.Start(fileName);
        }
        catch {
        }
    }

    public static void SaveTableToExcel(Func<bool, DataTable> tableSource, string defaultFileName, bool allowFormattedOption)
    {
        using (var exportDialog = new SaveFileForm(null, defaultFileName) { Title = "Export as Excel Document", DefaultExtension = "xls", ShowTypedOption = true, UseTypedValues = allowFormattedOption }) {

            if (exportDialog.ShowDialog() == DialogResult.OK && exportDialog.OutputStream != null) {
                // The delegate gets the inverse of the typed option: true when typed values are
                // unchecked. The dialog starts with that box set to allowFormattedOption.
                var table = tableSource(!exportDialog.UseTypedValues);

                using (var exportStream = exportDialog.OutputStream) {
                    var writer = new ExcelExportWriter(exportStream);
                    writer.WriteStartDocument();
                    writer.WriteColumnDefinition(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName),null);

                    foreach (var row in table.Rows.Cast<DataRow>()) {
                        // Each row is written from its ItemArray, in the same column order as the
                        // header definition above.
                        writer.WriteRow(row.ItemArray);
                    }

                    writer.WriteEndDocument();
                }

                if (exportDialog.OpenAfterExport) {
                    ProcessSafe(exportDialog.OutputPath);
                }
            }
        }
    }

    public static string TableToText(DataTable table) {
        // Caps the pre-sized buffer at 41,943,040 characters.
        const int maximumSizeToCalculate = 40960 * 1024;
        if (table.Rows.Count == 0) {
            return Resources.No_Data_Title;
        }
        // rough estimate of the buffer size
        var console = new StringBuilder(20*1024);
        console.AppendLine(table.TableName);
        foreach (DataColumn c in table.Columns) {
            // Guid and byte[] columns are left out of both the header and the rows, so the two
            // stay aligned.
            if (c.DataType == typeof(Guid) || c.DataType == typeof(byte[])) {
                continue;
            }
            console.Append(c.ColumnName);
            console.Append('\t');
        }
        console.AppendLine();

        int size = console.Length;
        bool sizeCheck = true;
        foreach (DataRow r in table.Rows) {
            for (var ci = 0; ci < table.Columns.Count; ci++) {
                var o = r[ci];

                var type = table.Columns[ci].DataType;
                if (type == typeof(Guid) || type == typeof(byte[])) {
                    continue;
                }
                // DBNull becomes an empty field; other values are appended through StringBuilder's
                // object overload.
                console.Append(Convert.IsDBNull(o) ? "" : o);
                console.Append('\t');
            }
            console.AppendLine();
            if (sizeCheck) {
                sizeCheck = false;
                // After the first row, that row's length times the row count estimates the total
                // size. For example, a 50-character row in 1,000 rows gives 50,000, which raises
                // the capacity above the initial 20,480. The check runs only once.
                int estimatedTextSize = Math.Min(maximumSizeToCalculate, (console.Length - size) * table.Rows.Count);
                if (estimatedTextSize > console.Capacity) {
                    console.Capacity = estimatedTextSize;
                }  
            }
        }
        return console.ToString();
    }

    public static string GridToText(DataGridView grid) {
        // A grid with no rows returns the no-data text instead of a header line.
        if (grid.RowCount == 0) {
            return Resources.No_Data_Title;
        }
        var console = new StringBuilder(1024*20);
        foreach (DataGridViewColumn c in grid.Columns) {
            if (!c.Visible) {
                continue;
            }
            console.Append(c.HeaderText);
            console.Append('\t');
        }
        console.AppendLine();
        int size = console.Length;
        for(int i=0;i<grid.Rows.Count;i++) {
            var r = grid.Rows[i];
            // Cells in hidden columns are skipped, matching the header loop above.
            foreach (var o in r.Cells.Cast<DataGridViewCell>().Where(c => grid.Columns[c.ColumnIndex].Visible)) {
                console.Append(o.Value);
                console.Append('\t');
            }

            console.AppendLine();
            // At i == 10, eleven rows have been written, and their length is scaled by row count /
            // 10. For example, 1,100 characters over 5,000 rows gives 550,000, capped at 40,960 ×
            // 1,024. Grids with fewer than eleven rows never resize.
            if (i==10) {
                int sampleSize = console.Length - size;
                int estimatedTextSize = Math.Min(40960*1024, (sampleSize*grid.Rows.Count)/10);
                if (estimatedTextSize > console.Capacity) {
                    console.Capacity = estimatedTextSize;
                }
            }
        }
        return console.ToString();
    }
}
