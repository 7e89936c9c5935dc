// Stand-in for Aga.Controls.Tree's model types (ITreeModel, TreePath, TreeModelEventArgs, SortedTreeModel), written from the project's callers.
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
    /// <summary>What a TreeViewAdv shows: the children of a path, and whether a path has any.</summary>
    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);

        bool IsLeaf(TreePath treePath);

        /// <summary>Nodes changed, moved, came or went: the tree reads the model again.</summary>
        event EventHandler<TreeModelEventArgs> NodesChanged;

        /// <summary>The model was filled or ordered anew: the tree reads the model again.</summary>
        event EventHandler<TreeModelEventArgs> StructureChanged;
    }

    /// <summary>The items from the top of a model down to one item; empty for the root.</summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath();

        public TreePath(params object[] path)
        {
            FullPath = path ?? new object[0];
        }

        public object[] FullPath { get; }

        public object LastNode
        {
            get { return FullPath.Length > 0 ? FullPath[FullPath.Length - 1] : null; }
        }

        public bool IsEmpty()
        {
            return FullPath.Length == 0;
        }
    }

    public class TreeModelEventArgs : EventArgs
    {
        public TreeModelEventArgs(TreePath path)
        {
            Path = path;
        }

        public TreePath Path { get; }
    }

    /// <summary>Another model's children, ordered by <see cref="Comparer"/>.</summary>
    public class SortedTreeModel : ITreeModel
    {
        private readonly ITreeModel inner;
        private IComparer comparer;

        public SortedTreeModel(ITreeModel innerModel)
        {
            inner = innerModel;
            inner.NodesChanged += (sender, e) => NodesChanged?.Invoke(this, e);
            inner.StructureChanged += (sender, e) => StructureChanged?.Invoke(this, e);
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        public event EventHandler<TreeModelEventArgs> StructureChanged;

        public IComparer Comparer
        {
            get { return comparer; }
            set
            {
                comparer = value;
                StructureChanged?.Invoke(this, new TreeModelEventArgs(TreePath.Empty));
            }
        }

        public IEnumerable GetChildren(TreePath treePath)
        {
            ArrayList list = new ArrayList();
            foreach (object item in inner.GetChildren(treePath))
            {
                list.Add(item);
            }
            if (comparer != null)
            {
                list.Sort(comparer);
            }
            return list;
        }

        public bool IsLeaf(TreePath treePath)
        {
            return inner.IsLeaf(treePath);
        }
    }
}
