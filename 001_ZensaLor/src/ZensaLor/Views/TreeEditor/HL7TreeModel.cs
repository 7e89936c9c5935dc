using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aga.Controls.Tree;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;

namespace ZensaLor.Views.TreeEditor
{
    /// <summary>
    /// What the segment tree editor shows: the fields of the shown segments, one node per repeat, each with its
    /// components and their subcomponents as its data type defines them (or as the message has them).
    /// </summary>
    internal sealed class HL7TreeModel : ITreeModel
    {
        private bool _valuesVisible = true;

        public HL7TreeModel()
        {
            Root = new FolderItem(this, null, null, HL7Path.Empty, null, null);
        }

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        public event EventHandler<TreeModelEventArgs> StructureChanged;

        /// <summary>Gets the node above the fields.</summary>
        public FolderItem Root { get; }

        /// <summary>Gets or sets whether values are shown and can be edited (they are hidden while fields are masked).</summary>
        public bool ValuesVisible
        {
            get { return _valuesVisible; }
            set
            {
                _valuesVisible = value;
                NodesChanged?.Invoke(this, new TreeModelEventArgs(TreePath.Empty));
            }
        }

        /// <summary>Fills the tree with the fields of <paramref name="segments"/>: those with a value, or with <paramref name="allFields"/> every defined field.</summary>
        public void Populate(IDocumentationProvider documentation, List<HL7Segment> segments, bool allFields)
        {
            Root.Children.Clear();
            foreach (HL7Segment segment in segments)
            {
                Segment definition = documentation?.GetSegment(segment.SegmentName);
                int last = segment.Fields.Select(f => f.Index).DefaultIfEmpty(0).Max();
                if (allFields && definition != null)
                {
                    last = Math.Max(last, definition.Fields.Select(f => (int)f.Sequence).DefaultIfEmpty(0).Max());
                }

                for (int index = 1; index <= last; index++)
                {
                    HL7Field field = segment.GetOrCreate(index, false);
                    Field info = documentation?.GetField(segment.SegmentName, index);
                    int repeats = Math.Max(field?.Repeats.Count ?? 0, allFields ? 1 : 0);
                    for (int repeat = 1; repeat <= repeats; repeat++)
                    {
                        HL7Repeat subject = field?.Repeats.GetOrCreate(repeat, false);
                        if (!allFields && string.IsNullOrEmpty(subject?.ToString()))
                        {
                            continue;
                        }

                        var item = new FolderItem(this, Root, segment, new HL7Path(segment.SegmentName, segment.Repeat, index, repeat, 0, 0), subject, info);
                        AddComponents(item, segment, subject, info?.DataType);
                        Root.Children.Add(item);
                    }
                }
            }

            StructureChanged?.Invoke(this, new TreeModelEventArgs(TreePath.Empty));
        }

        private void AddComponents(FolderItem parent, HL7Segment segment, HL7Repeat repeat, DataType dataType)
        {
            int count = Math.Max(MemberCount(dataType), PartCount(repeat?.Components.Count ?? 0));
            for (int index = 1; index <= count; index++)
            {
                HL7Component component = repeat?.Components.GetOrCreate(index, false);
                DataTypeMember info = dataType?.GetTypeMemberByIndex(index);
                HL7Path path = parent.Path;
                var item = new FolderItem(this, parent, segment, new HL7Path(path.Segment, path.SegmentRepeat, path.Field, path.Repeat, index, 0), component, info);
                int subcomponents = Math.Max(MemberCount(info?.DataType), PartCount(component?.Subcomponents.Count ?? 0));
                for (int sub = 1; sub <= subcomponents; sub++)
                {
                    item.Children.Add(new FolderItem(this, item, segment, new HL7Path(path.Segment, path.SegmentRepeat, path.Field, path.Repeat, index, sub),
                        component?.Subcomponents.GetOrCreate(sub, false), info?.DataType?.GetTypeMemberByIndex(sub)));
                }

                parent.Children.Add(item);
            }
        }

        private static int MemberCount(DataType dataType)
        {
            return dataType == null || dataType.IsPrimitive ? 0 : dataType.DataMembers.Count;
        }

        /// <summary>A value split in parts has one child per part; a single part is the value itself.</summary>
        private static int PartCount(int count)
        {
            return count > 1 ? count : 0;
        }

        /// <summary>Gets the path of <paramref name="item"/> from the top of the tree.</summary>
        public TreePath GetPath(FolderItem item)
        {
            var items = new List<object>();
            for (FolderItem next = item; next != null && next != Root; next = next.Parent)
            {
                items.Insert(0, next);
            }

            return new TreePath(items.ToArray());
        }

        public IEnumerable GetChildren(TreePath treePath)
        {
            return treePath.IsEmpty() ? Root.Children : ((FolderItem)treePath.LastNode).Children;
        }

        public bool IsLeaf(TreePath treePath)
        {
            return !treePath.IsEmpty() && ((FolderItem)treePath.LastNode).ChildCount == 0;
        }
    }
}
