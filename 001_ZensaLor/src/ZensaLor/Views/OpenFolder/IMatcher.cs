namespace ZensaLor.Views.OpenFolder
{
    /// <summary>
    /// Tells whether a file name or a line of text meets a FileScanner criterion.
    /// </summary>
    public interface IMatcher
    {
        bool Matches(string line);
    }
}
