namespace ZensaLor.Views.FileBrowser
{
    /// <summary>What a login of the file browser connects to: an FTP(S) server, an SFTP server or a folder.</summary>
    public enum LoginType { FTP, SFTP, File }
}
