/*
 * Holds the last choices of the Load From dialog; by default the folder and search text are empty
 * and the extensions are three semicolon-separated file patterns.
 */
namespace ZensaLor.Common
{
    /// <summary>The last choices of the Load From dialog (HandlerContext).</summary>
    public class OpenFolderSettings
    {
        public string Folder { get; set; } = "";
        public string Extensions { get; set; } = "*.hl7;*.txt;*.log";
        public bool UseRegex { get; set; }
        public bool Recursive { get; set; }
        public string SearchText { get; set; } = "";
        public bool MatchCase { get; set; }
        public bool UseCombinedFile { get; set; }
    }
}
