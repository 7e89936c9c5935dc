/*
 * Names a transfer state; None is zero, so it's the default.
 */
namespace ZensaLor.Views.FileBrowser
{
    public enum TransferState { None, Uploading, Downloading }
}
