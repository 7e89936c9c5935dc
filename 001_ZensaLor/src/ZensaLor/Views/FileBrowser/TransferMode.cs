/*
 * Names the two file transfer modes: binary and ASCII.
 */
namespace ZensaLor.Views.FileBrowser
{
    public enum TransferMode { Binary, ASCII }
}
