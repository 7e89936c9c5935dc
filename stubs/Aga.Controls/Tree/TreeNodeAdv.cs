// Stand-in for Aga.Controls.Tree TreeNodeAdv: one shown item of a TreeViewAdv's model, written from the project's callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv tree;
        internal readonly List<TreeNodeAdv> Nodes = new List<TreeNodeAdv>();
        internal bool Expanded;
        internal bool ChildrenRead;
        internal bool Leaf;
        internal int Row = -1;

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            this.tree = tree;
            Tag = tag;
            Children = Nodes.AsReadOnly();
        }

        /// <summary>The model's item.</summary>
        public object Tag { get; }

        public TreeNodeAdv Parent { get; internal set; }

        /// <summary>The children read from the model so far (none before the node is expanded when the tree loads on demand).</summary>
        public ReadOnlyCollection<TreeNodeAdv> Children { get; }

        public bool IsLeaf
        {
            get { return Leaf; }
        }

        public bool CanExpand
        {
            get { return !Leaf; }
        }

        public bool IsExpanded
        {
            get { return Expanded; }
            set { tree.SetExpanded(this, value); }
        }

        public bool IsSelected
        {
            get { return tree.IsSelected(this); }
            set { tree.SetSelected(this, value); }
        }

        public TreeNodeAdv NextNode
        {
            get { return Sibling(1); }
        }

        public TreeNodeAdv PreviousNode
        {
            get { return Sibling(-1); }
        }

        internal int Level
        {
            get
            {
                int level = -1;
                for (TreeNodeAdv node = Parent; node != null; node = node.Parent)
                {
                    level++;
                }
                return level;
            }
        }

        public void Expand()
        {
            IsExpanded = true;
        }

        public void Collapse()
        {
            IsExpanded = false;
        }

        private TreeNodeAdv Sibling(int step)
        {
            if (Parent == null)
            {
                return null;
            }
            int index = Parent.Nodes.IndexOf(this) + step;
            return index >= 0 && index < Parent.Nodes.Count ? Parent.Nodes[index] : null;
        }
    }
}
