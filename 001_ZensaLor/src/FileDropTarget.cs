using System.Windows.Forms;

/// <summary>
/// The file browser's panel of one login (LoginBrowserView keeps one in each login's Tag; the browser's part of the
/// class comes with the file browser). A node of the browser dropped on the main window opens the panel's file.
/// </summary>
internal partial class FileDropTarget : UserControl
{
    /// <summary>The file chosen in the panel, as a local file (a remote one once downloaded).</summary>
    public string LocalPath { get; set; }

    /// <summary>Opens the chosen file into a tab (the main window's loader, behind the licence gate).</summary>
    public void OpenFile()
    {
        if (!string.IsNullOrEmpty(LocalPath))
            ServiceLocator.GetInstance<AppContext>().Events.Publish(AppEventKeys.TextEvent, this, new TextEventArgs(LocalPath));
    }
}
