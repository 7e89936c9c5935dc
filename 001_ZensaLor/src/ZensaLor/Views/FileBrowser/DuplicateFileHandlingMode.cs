namespace ZensaLor.Views.FileBrowser
{
    /// <summary>What to do with a file that is already in the target folder of a transfer.</summary>
    public enum DuplicateFileHandlingMode { OverwriteExisting, SkipExisting, ResumeExisting }
}
