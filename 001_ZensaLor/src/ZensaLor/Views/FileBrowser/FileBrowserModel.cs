using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aga.Controls.Tree;

namespace ZensaLor.Views.FileBrowser
{
    /// <summary>The file browser's tree: the configuration's Root on top, folders and logins under it.</summary>
    public class FileBrowserModel : ITreeModel
    {
        private FileBrowserConfiguration configuration = new FileBrowserConfiguration();

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        public event EventHandler<TreeModelEventArgs> StructureChanged;

        public FileBrowserConfiguration Configuration
        {
            get { return configuration; }
            set
            {
                configuration = value ?? new FileBrowserConfiguration();
                StructureChanged?.Invoke(this, new TreeModelEventArgs(TreePath.Empty));
            }
        }

        /// <summary>The children of the path's item (the Root for the empty path); for null, every item of the tree.</summary>
        public IEnumerable GetChildren(TreePath treePath)
        {
            if (treePath == null)
                return configuration.Root.Descendants().ToList();
            if (treePath.IsEmpty())
                return new[] { configuration.Root };
            return ((FolderItem)treePath.LastNode).Children;
        }

        public bool IsLeaf(TreePath treePath)
        {
            return ((FolderItem)treePath.LastNode).Login != null;
        }

        public TreePath GetPath(FolderItem item)
        {
            var path = new List<object>();
            for (; item != null; item = item.Parent)
                path.Insert(0, item);
            return new TreePath(path.ToArray());
        }

        /// <summary>Tells the tree that the item was changed, added, moved or removed.</summary>
        public void InvokeNodeChanged(FolderItem item)
        {
            NodesChanged?.Invoke(this, new TreeModelEventArgs(GetPath(item)));
        }
    }
}
