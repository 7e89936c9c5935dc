using System;
using System.Collections.Generic;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;

namespace ZensaLor.Views.TreeEditor
{
    /// <summary>
    /// A node of the segment tree: a field repeat, a component or a subcomponent of a segment, with its definition.
    /// A node without children holds one value, which can be edited.
    /// </summary>
    internal sealed class FolderItem
    {
        private readonly HL7TreeModel _model;
        private readonly HL7Segment _segment;

        public FolderItem(HL7TreeModel model, FolderItem parent, HL7Segment segment, HL7Path path, object subject, IDataTypeMember info)
        {
            _model = model;
            _segment = segment;
            Parent = parent;
            Path = path;
            Subject = subject;
            Info = info;
        }

        public HL7Path Path { get; }

        /// <summary>Gets the node of the message: an HL7Repeat, HL7Component or HL7Subcomponent; null where the message has none.</summary>
        public object Subject { get; }

        /// <summary>Gets the definition: the field, or the component of its data type.</summary>
        public IDataTypeMember Info { get; }

        public FolderItem Parent { get; }

        public List<FolderItem> Children { get; } = new List<FolderItem>();

        public int ChildCount => Children.Count;

        public bool IsReadOnly => ChildCount > 0 || !_model.ValuesVisible || (Path.Segment == "MSH" && Path.Field <= 2);

        /// <summary>Gets or sets the value: a leaf's value unescaped, else the encoded text of the repeat or component.</summary>
        public string Value
        {
            get
            {
                if (_segment == null)
                {
                    return string.Empty;
                }

                return ChildCount > 0
                    ? _segment.GetValue(Path.Field, Path.Repeat, Path.Component, 0)
                    : _segment.GetValue(Path.Field, Path.Repeat, Math.Max(Path.Component, 1), Math.Max(Path.Subcomponent, 1));
            }
            set
            {
                if (_segment != null && !IsReadOnly)
                {
                    _segment.SetValue(Path.Field, Path.Repeat, Math.Max(Path.Component, 1), Math.Max(Path.Subcomponent, 1), value);
                }
            }
        }

        /// <summary>Gets the value as the tree shows it (hidden while values are masked); setting it edits the value.</summary>
        public string Name
        {
            get { return _model.ValuesVisible || Value.Length == 0 ? Value : "*****"; }
            set { Value = value; }
        }

        public string Repetitional => (Info as Field)?.Repetitional;

        public string Optionality => (Info as Field)?.Optionality;

        public int? MaxLength => Info is Field field ? field.MaxLength : Info?.DataType?.Length;

        public string DataType => Info?.DataType?.Name;

        public string Description => Info?.Description;
    }
}
