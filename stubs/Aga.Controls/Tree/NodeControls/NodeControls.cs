// Stand-in for Aga.Controls.Tree.NodeControls (NodeControl, NodeTextBox, NodeStateIcon): what a TreeViewAdv draws in a node's cells, written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>Draws one property of a node's item (named by <see cref="DataPropertyName"/>) in the column <see cref="ParentColumn"/>.</summary>
    public abstract class NodeControl
    {
        internal TreeViewAdv Parent;

        public TreeColumn ParentColumn { get; set; }

        public int LeftMargin { get; set; }

        public string DataPropertyName { get; set; }

        public IToolTipProvider ToolTipProvider { get; set; }

        internal PropertyInfo Property(TreeNodeAdv node)
        {
            return node.Tag == null || string.IsNullOrEmpty(DataPropertyName) ? null : node.Tag.GetType().GetProperty(DataPropertyName);
        }

        internal object GetValue(TreeNodeAdv node)
        {
            return Property(node)?.GetValue(node.Tag, null);
        }

        internal abstract int MeasureWidth(TreeNodeAdv node, Font font);

        internal abstract void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, Font font, Color color);
    }

    public class NodeTextBox : NodeControl
    {
        public event CancelEventHandler EditorShowing;

        public event EventHandler EditorHided;

        public event EventHandler ChangesApplied;

        public event EventHandler<LabelEventArgs> LabelChanged;

        public bool EditEnabled { get; set; }

        /// <summary>A click on the cell of the selected node starts editing.</summary>
        public bool EditOnClick { get; set; }

        /// <summary>Typing in the tree selects the next node whose text starts with what was typed.</summary>
        public bool IncrementalSearchEnabled { get; set; }

        public StringTrimming Trimming { get; set; }

        /// <summary>Text is drawn with GDI+ either way (Mono has no other).</summary>
        public bool UseCompatibleTextRendering { get; set; }

        /// <summary>Edits this control's cell of the selected node.</summary>
        public void BeginEdit()
        {
            Parent?.BeginEdit(this);
        }

        /// <summary>Whether the control is shown for the node: the node is in a shown row and the control in a shown column.</summary>
        public bool IsVisible(TreeNodeAdv node)
        {
            return node != null && Parent != null && node.Row >= 0
                && (ParentColumn == null ? !Parent.UseColumns : ParentColumn.IsVisible && Parent.Columns.Contains(ParentColumn));
        }

        internal string GetText(TreeNodeAdv node)
        {
            return Convert.ToString(GetValue(node), CultureInfo.CurrentCulture) ?? string.Empty;
        }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            return TextRenderer.MeasureText(GetText(node), font).Width;
        }

        internal override void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, Font font, Color color)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = Trimming, LineAlignment = StringAlignment.Center })
            using (Brush brush = new SolidBrush(color))
            {
                g.DrawString(GetText(node), font, brush, bounds, format);
            }
        }

        internal bool OnEditorShowing()
        {
            CancelEventArgs args = new CancelEventArgs();
            EditorShowing?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void OnEditorHided()
        {
            EditorHided?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Writes the edited text into the item's property, then tells the listeners.</summary>
        internal void Apply(TreeNodeAdv node, string text)
        {
            string old = GetText(node);
            if (text != old)
            {
                PropertyInfo property = Property(node);
                if (property != null && property.CanWrite)
                {
                    try
                    {
                        Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                        property.SetValue(node.Tag, type == typeof(string) ? text : Convert.ChangeType(text, type, CultureInfo.CurrentCulture), null);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
                    {
                        return;
                    }
                }
                LabelChanged?.Invoke(this, new LabelEventArgs(node.Tag, old, text));
            }
            ChangesApplied?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Draws the image its item's property gives, clipped to the cell.</summary>
    public class NodeStateIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            return (GetValue(node) as Image)?.Width ?? 0;
        }

        internal override void Draw(Graphics g, Rectangle bounds, TreeNodeAdv node, Font font, Color color)
        {
            if (GetValue(node) is Image image)
            {
                int width = Math.Min(image.Width, bounds.Width), height = Math.Min(image.Height, bounds.Height);
                Rectangle target = new Rectangle(bounds.X, bounds.Y + (bounds.Height - height) / 2, width, height);
                g.DrawImage(image, target, new Rectangle(0, 0, width, height), GraphicsUnit.Pixel);
            }
        }
    }

    public class LabelEventArgs : EventArgs
    {
        public LabelEventArgs(object subject, string oldLabel, string newLabel)
        {
            Subject = subject;
            OldLabel = oldLabel;
            NewLabel = newLabel;
        }

        public object Subject { get; }

        public string OldLabel { get; }

        public string NewLabel { get; }
    }
}
