/*
 * A file browser connection's state: not, being or fully connected.
 */
namespace ZensaLor.Views.FileBrowser
{
    public enum ConnectionState { Disconnected, Connecting, Connected }
}
