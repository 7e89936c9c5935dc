namespace ZensaLor.Views.Report
{
    /// <summary>
    /// The formats a report is saved in.
    /// </summary>
    internal enum FileType
    {
        Txt,
        Rtf,
        Tsv
    }
}
