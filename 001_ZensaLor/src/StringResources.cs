/// <summary>
/// The texts of the grid export (file filters, captions, messages). GridExporter and FileExportTask also name them
/// <c>Resources</c>: a second class of that name, in ZensaLor.Core, would clash with ZensaLor.Properties.Resources
/// in the files that import both namespaces.
/// </summary>
internal static class StringResources
{
    public const string Excel2007_Text_Filter = "Excel workbook (*.xlsx)|*.xlsx";
    public const string Excel_Text_Filter = "Excel 97-2003 workbook (*.xls)|*.xls";
    public const string Text_Filter = "Text (tab delimited) (*.txt)|*.txt";
    public const string Pdf_Text_Filter = "PDF document (*.pdf)|*.pdf";
    public const string Comma_Delimited_Filter = "CSV (comma delimited) (*.csv)|*.csv";
    public const string GridView_NoNameExportFilter = "All files (*.*)|*.*";

    public const string GridExport_File_Already_Exists = "The file '{0}' already exists. Replace it?";
    public const string GridExport_File_Already_Exists_Boxtext = "Export";
    public const string GridExport_File_CannotCreateFile = "The file cannot be created: {0}";
    public const string GridExport_File_CannotCreateFile_Caption = "Export";

    public const string GridView_ExportMessageText = "{0}";
    public const string GridView_ExportFormatError = "Export to {0} is not supported.";
    public const string GridView_ExportFailMessage = "Export to {0} failed: {1}";
    public const string GridView_ExportExceptionErrorMessage = "Export failed: {0}";
    public const string No_Data_Title = "No data";

    /// <summary>The program's name, as the sending application of batch headers.</summary>
    public const string ZensaLor = "ZensaLor";
}
