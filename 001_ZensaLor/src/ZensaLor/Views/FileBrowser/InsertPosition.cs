namespace ZensaLor.Views.FileBrowser
{
    /// <summary>Where FolderItem.AddChild puts an item: first, last, or before or after another child.</summary>
    public enum InsertPosition { Start, End, Before, After }
}
