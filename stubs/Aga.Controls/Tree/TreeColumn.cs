// Stand-in for Aga.Controls.Tree TreeColumn, the event arguments and enums of TreeViewAdv, written from the project's callers.
using System;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class TreeColumn
    {
        private int width = 50;
        private bool visible = true;
        private SortOrder sortOrder;
        internal TreeViewAdv Owner;

        public string Header { get; set; }

        /// <summary>Shown when the mouse rests on the column's header.</summary>
        public string TooltipText { get; set; }

        public int MinColumnWidth { get; set; }

        /// <summary>A click on the header raises <see cref="TreeViewAdv.ColumnClicked"/>.</summary>
        public bool Sortable { get; set; }

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                Owner?.Invalidate();
            }
        }

        public bool IsVisible
        {
            get { return visible; }
            set
            {
                visible = value;
                Owner?.UpdateLayout();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = Math.Max(0, value);
                Owner?.UpdateLayout();
            }
        }
    }

    public class TreeColumnEventArgs : EventArgs
    {
        public TreeColumnEventArgs(TreeColumn column)
        {
            Column = column;
        }

        public TreeColumn Column { get; }
    }

    public class TreeViewAdvEventArgs : EventArgs
    {
        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; }

        public bool Cancel { get; set; }
    }

    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(TreeNodeAdv node, MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; }
    }

    /// <summary>Where dragged nodes would land: on, before or after <see cref="Node"/>.</summary>
    public class DropPosition
    {
        public TreeNodeAdv Node { get; internal set; }

        public NodePosition Position { get; internal set; }
    }

    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }

    public delegate void VisibleOverrideHandler(TreeNodeAdv node, ref bool visible);

    public enum NodePosition
    {
        Inside,
        Before,
        After
    }

    public enum TreeSelectionMode
    {
        Single,
        MultiSameParent
    }

    public enum GridLineStyle
    {
        None,
        Horizontal,
        HorizontalAndVertical
    }

    public enum BackgroundPaintMode
    {
        Default
    }

    public enum ImageScaleMode
    {
        Clip
    }
}
