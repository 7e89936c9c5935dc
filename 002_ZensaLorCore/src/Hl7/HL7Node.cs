using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace ZensaLor.Core.Hl7
{
    public class HL7Node
    {
        internal HL7Path path;

        /// <summary>
        /// The segment this node refers to.
        /// </summary>
        private HL7Segment segment;

        /// <summary>
        /// The parent HL7 node in the tree.
        /// </summary>
        private HL7Node parentNode;

        public HL7Node()
        {
        }

        /// <summary>
        /// Creates the node of a field of a segment.
        /// </summary>
        protected HL7Node(int field, HL7Segment segment)
        {
            // Parent is still null at this point, so the index takes the top-level field branch.
            this.Index = field;
            this.Segment = segment;
        }

        /// <summary>
        /// Stores the component number.
        /// </summary>
        private int depth;

        /// <summary>
        /// Allows constructors to create a particular node type from this one.
        /// </summary>
        /// <typeparam name="T">A type derived from HL7Node.</typeparam>
        /// <param name="parent">The parent HL7Node</param>
        /// <param name="index">The index of the field, component or subcomponent.</param>
        /// <returns>The HL7 node.</returns>
        public static T CreateType<T>(HL7Node parent, int index) where T : HL7Node, new()
        {
            // Parent must be assigned before Index, because the Index setter reads Parent to
            // choose between the top-level field branch and the component branch.
            var node = new T
            {
                Parent = parent,
                Index = index
            };

            return node;
        }

        /// <summary>
        /// Casts the current node and all it's children to a new node type.
        /// </summary>
        /// <typeparam name="T">A type derived from HL7Node.</typeparam>
        /// <returns>The converted node. </returns>
        public T Cast<T>() where T : HL7Node, new()
        {
            // Index is never assigned here, so the path and depth are carried over as they are and
            // the value-node subcomponent rule is not reapplied.
            var node = new T { Segment = this.Segment, Parent = this.Parent, path = this.Path, Depth = this.Depth };

            return node;
        }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        internal HL7Node Parent
        {
            get { return this.parentNode; }
            set
            {
                // A segment given as the parent makes this node a field of that segment.
                if (value != null && value.Depth < 0)
                {
                    this.Segment = value.Segment;
                    // The parent node is left unchanged here, so a later Index assignment sees no
                    // parent and addresses a top-level field of that segment.
                    return;
                }

                this.parentNode = value;
            }
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        internal int Index
        {
            set
            {
                if (this.Parent == null)
                {
                    // A top level field; lists of repeats address every repeat.
                    this.path.Field = value;
                    this.path.Repeat = this is IEnumerable ? 0 : 1;
                    return;
                }

                this.Segment = this.Parent.Segment;
                this.Depth = this.Parent.Depth + 1;
                // Example: a field parent at depth 0 given index 3 yields depth 1 and Component 3;
                // if this is a value node it also gets Subcomponent 1.
                this.path = this.Parent.path;

                if (this.Depth == 1)
                {
                    this.path.Component = value;
                }
                else
                {
                    this.path.Subcomponent = value;
                }

                // Only a path with no subcomponent yet is moved down to the first subcomponent.
                if (this.path.Subcomponent != 0)
                {
                    return;
                }

                // This is a value node so move down one level.
                if (this is HL7ValueNode)
                {
                    this.path.Subcomponent = 1;
                }
            }
        }

        /// <summary>
        /// Gets or sets the depth.
        /// </summary>
        /// <value>
        /// The depth.
        /// </value>
        internal int Depth
        {
            get { return this.depth; }
            set { this.depth = value; }
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <value>
        /// The path.
        /// </value>
        public HL7Path Path
        {
            get
            {
                // Refreshed on every read so the path follows the segment's current repeat.
                this.path.SegmentRepeat = this.Segment.Repeat;
                return this.path;
            }
        }

        /// <summary>
        /// Gets the segment.
        /// </summary>
        /// <value>
        /// The segment.
        /// </value>
        internal HL7Segment Segment
        {
            get { return this.segment; }
            // A null segment throws here, since SegmentName is read from the assigned value.
            set { this.path.Segment = (this.segment = value).SegmentName; }
        }

        #region Other names the typed segments and data types use for Index, Parent and Segment

        /// <summary>
        /// Every alias goes through the same setters, so the ordering rules for Parent and Index
        /// apply to them too.
        /// </summary>
        internal int FieldIndex { set { this.Index = value; } }
        internal int FieldNumber { set { this.Index = value; } }
        internal int FieldNum { set { this.Index = value; } }
        internal int Position { set { this.Index = value; } }
        internal int StartPosition { set { this.Index = value; } }
        internal int Order { set { this.Index = value; } }
        internal int Ordinal { set { this.Index = value; } }
        internal int Sequence { set { this.Index = value; } }
        internal int Id { set { this.Index = value; } }
        internal int Item { set { this.Index = value; } }
        internal int ItemNumber { set { this.Index = value; } }
        internal int ExpectNext { set { this.Index = value; } }
        internal int HL7Index { set { this.Index = value; } }
        internal int field { set { this.Index = value; } }
        internal int idx { set { this.Index = value; } }
        internal HL7Node ParentNode { set { this.Parent = value; } }
        internal HL7Node parent { set { this.Parent = value; } }
        internal HL7Segment ParentSegment { set { this.Segment = value; } }
        internal HL7Segment OwnerSegment { set { this.Segment = value; } }
        internal HL7Segment DeclaringSegment { set { this.Segment = value; } }
        internal HL7Segment SegmentManager { set { this.Segment = value; } }
        internal HL7Segment SegmentNode { set { this.Segment = value; } }
        internal HL7Segment Root { set { this.Segment = value; } }
        internal HL7Segment Node { set { this.Segment = value; } }

        #endregion

        /// <summary>
        /// Sets the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        public virtual void Set(string value)
        {
            // A null value is stored as an empty string.
            this.Segment.SetValue(this.path.Field, this.path.Repeat, this.path.Component, this.path.Subcomponent, value ?? string.Empty);
        }

        public void Set(HL7Node node)
        {
            // A null node throws here, since its string value is read.
            this.Set(node.ToString());
        }

        /// <summary>
        /// Converts this node to a different node type.
        /// </summary>
        /// <typeparam name="T">
        /// A type derived from HL7Node.
        /// </typeparam>
        /// <param name="node">The node.</param>
        /// <returns>
        /// The converted node.
        /// </returns>
        public T Convert<T>(HL7Node node) where T : HL7Node, new()
        {
            // Unlike Cast, this reads the stored path, so SegmentRepeat holds whatever the last
            // Path read left there.
            var newNode = new T { Parent = node.Parent, Segment = node.Segment, path = node.path, Depth = node.Depth };
            return newNode;
        }

        /// <summary>
        /// Converts this node to its string representation.
        /// </summary>
        /// <returns>An HL7 string.</returns>
        public override string ToString()
        {
            return this.Segment.GetValue(this.path.Field, this.path.Repeat, this.path.Component, this.path.Subcomponent);
        }

        /// <summary>
        /// Gets a human readable description of this field.
        /// </summary>
        /// <value>
        /// A human readable description.
        /// </value>
        public string Describe()
        {
            string s = this.ToString();
            // Null and empty values are both shown as "(empty)".
            return !string.IsNullOrEmpty(s) ? string.Format("{0}: {1}", this.Path, s) : string.Format("{0}: (empty)", this.Path);
        }
    }
}
