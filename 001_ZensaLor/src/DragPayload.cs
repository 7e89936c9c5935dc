using Aga.Controls.Tree;

/// <summary>
/// A node of the file browser's tree dragged onto the main window; its Tag is the file to open.
/// </summary>
internal sealed class DragPayload
{
    public DragPayload(TreeNodeAdv treeNode)
    {
        TreeNode = treeNode;
    }

    public TreeNodeAdv TreeNode { get; }
}
