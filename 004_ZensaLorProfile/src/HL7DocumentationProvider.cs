/*
 * Builds every segment, field and data-type definition in the constructor by creating each
 * concrete typed segment class and reading its HL7Node properties through reflection.
 * GetDataType(Type) works out each field's type, recursing through composite classes and caching
 * each class, so a type used by many fields is one shared DataType. After construction the lookup
 * methods only read the dictionaries. Insert keeps fields and members sorted by sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    /// <summary>
    /// HL7 definitions read from Core's typed segments and data types: a segment class (PID) gives the
    /// segment, each of its properties a field (its position, its data type; a FieldNodeList is a
    /// repeating field), each property of a data type class (XPN) a component, and a property's name
    /// the description (PatientName_05: "Patient Name").
    /// </summary>
    public class HL7DocumentationProvider : IDocumentationProvider
    {
        /// <summary>
        /// Segment names ignore case; classes that report the same SegmentName all add fields to
        /// one entry.
        /// </summary>
        private readonly Dictionary<string, Segment> segments = new Dictionary<string, Segment>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, DataType> dataTypes = new Dictionary<string, DataType>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The cache behind GetDataType(Type); its count also gives each new DataTypeId, so ids run
        /// 1, 2, 3 in order of first use.
        /// </summary>
        private readonly Dictionary<Type, DataType> dataTypesByClass = new Dictionary<Type, DataType>();

        public HL7DocumentationProvider(string version)
        {
            Version = version;

            // Activator below needs a public parameterless constructor, so classes without one are
            // left out.
            var types = typeof(BaseSegment).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(BaseSegment)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);

            // Ordinal name order makes the result repeatable: when two classes give the same field
            // number, the class that sorts first wins.
            foreach (var type in types.OrderBy(t => t.Name, StringComparer.Ordinal))
            {
                var typed = (BaseSegment)Activator.CreateInstance(type);
                var name = typed.SegmentName ?? type.Name;

                if (!segments.TryGetValue(name, out var segment))
                    segments.Add(name, segment = new Segment { Name = name, Description = name });

                foreach (var property in NodeProperties(type))
                {
                    var node = (HL7Node)property.GetValue(typed, null);
                    var sequence = node.Path.Field;
                    // Field numbers below 1, and numbers the segment already has, are skipped.
                    if (sequence < 1 || segment.GetField(sequence) != null)
                        continue;

                    // A FieldNodeList<X> property is a repeating field, and its data type is built
                    // from X.
                    var repeating = IsRepeating(property.PropertyType);
                    var field = new Field
                    {
                        SegmentName = name,
                        Sequence = (short)sequence,
                        Description = Describe(property.Name),
                        Repetitional = repeating ? "Y" : "N",
                        DataType = GetDataType(repeating ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType),
                        Segment = segment
                    };
                    field.DataTypeId = field.DataType.DataTypeId;
                    field.DataType.Fields.Add(field);
                    Insert(segment.Fields, field, f => f.Sequence);
                }
            }
        }

        public string Version { get; }

        public IEnumerable<Segment> Segments => segments.Values.OrderBy(s => s.Name, StringComparer.Ordinal);

        public Segment GetSegment(string segmentName)
        {
            return segmentName != null && segments.TryGetValue(segmentName, out var segment) ? segment : null;
        }

        public Field GetField(string segmentName, int field)
        {
            return GetSegment(segmentName)?.GetField(field);
        }

        public DataType GetDataType(string name)
        {
            return name != null && dataTypes.TryGetValue(name, out var dataType) ? dataType : null;
        }

        /// <summary>
        /// The field of a path (no component, or a primitive field's only value), or the component or
        /// subcomponent it names.
        /// </summary>
        public IDataTypeMember GetDataTypeMember(string segmentName, int field, int component, int subComponent)
        {
            var definition = GetField(segmentName, field);
            if (definition?.DataType == null)
                return null;

            // A primitive field, or a path with no component, has only the field itself: positions
            // 0 or 1 return it, e.g. (PID, 3, 1, 0) on a primitive field, and any higher position
            // gives null.
            if (component <= 0 || definition.DataType.IsPrimitive)
                return component <= 1 && subComponent <= 1 ? definition : null;

            // With no subcomponent, the component is looked up by index in the field's data type.
            if (subComponent <= 0)
                return definition.DataType.GetTypeMemberByIndex(component);

            return definition.GetDataTypeMember(component, subComponent);
        }

        /// <summary>
        /// None: the typed segments name no code tables and no values of them.
        /// </summary>
        public CodeTable GetCodeTable(string name)
        {
            return null;
        }

        public CodeTable GetCodeTable(string seg, int field, int component, int subcomponent)
        {
            // Always null, since GetCodeTable(string) returns null.
            return GetCodeTable(GetDataTypeMember(seg, field, component, subcomponent)?.CodeTableName);
        }

        private DataType GetDataType(Type type)
        {
            if (dataTypesByClass.TryGetValue(type, out var dataType))
                return dataType;

            // The class is cached before its members are read, so a class that reaches itself
            // through its members finds the unfilled entry instead of recursing without end.
            dataType = new DataType { DataTypeId = dataTypesByClass.Count + 1, Name = type.Name, Description = type.Name };
            dataTypesByClass.Add(type, dataType);
            dataTypes[type.Name] = dataType;

            // Value-node classes are primitive: they are flagged elementary and get no members.
            if (typeof(HL7ValueNode).IsAssignableFrom(type))
            {
                dataType.Flags = (int)DataTypeFlags.IsElementary;
                return dataType;
            }

            // an instance placed as the first component of a field: its own members are subcomponents
            var field = new ST(1, new HL7Segment("ZZZ"));
            // CreateType is generic, so it is bound to the run-time type with MakeGenericMethod
            // and invoked as a static method.
            var instance = typeof(HL7Node).GetMethod(nameof(HL7Node.CreateType)).MakeGenericMethod(type).Invoke(null, new object[] { field, 1 });

            foreach (var property in NodeProperties(type))
            {
                var sequence = ((HL7Node)property.GetValue(instance, null)).Path.Subcomponent;
                if (sequence < 1 || dataType.GetTypeMemberByIndex(sequence) != null)
                    continue;

                var member = new DataTypeMember
                {
                    Sequence = (short)sequence,
                    Description = Describe(property.Name),
                    DataType = GetDataType(IsRepeating(property.PropertyType) ? property.PropertyType.GetGenericArguments()[0] : property.PropertyType),
                    Owner = dataType
                };
                Insert(dataType.DataMembers, member, m => m.Sequence);
            }

            return dataType;
        }

        private static IEnumerable<PropertyInfo> NodeProperties(Type type)
        {
            // Only readable, non-indexed public instance properties typed as HL7Node or a subclass
            // count as fields or members.
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => typeof(HL7Node).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0 && p.CanRead);
        }

        private static bool IsRepeating(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(FieldNodeList<>);
        }

        private static void Insert<T>(IList<T> list, T item, Func<T, int> sequence)
        {
            var index = 0;
            // Steps past each item with a lower sequence, so an equal sequence goes after the
            // existing one; e.g. 1, 3 plus 2 gives 1, 2, 3.
            while (index < list.Count && sequence(list[index]) < sequence(item))
                index++;
            list.Insert(index, item);
        }

        /// <summary>
        /// A description from a property name: "PatientName_05" gives "Patient Name", "SetID_PID_01"
        /// "Set ID - PID", "MotherSMaidenName_06" "Mother's Maiden Name".
        /// </summary>
        internal static string Describe(string propertyName)
        {
            var name = Regex.Replace(propertyName, @"_\d+$", string.Empty);
            // Parts split at underscores are joined with " - "; spaces go between a lowercase
            // letter or digit and a capital, and before the last capital of a run that lowercase
            // follows; a lone " S" after lowercase becomes "'s".
            var parts = name.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => Regex.Replace(part, @"(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " "))
                .Select(part => Regex.Replace(part, @"(?<=[a-z]) S\b", "'s"));
            var description = string.Join(" - ", parts);
            // A name that leaves nothing, such as "_01", is returned as it stands.
            return description.Length > 0 ? char.ToUpperInvariant(description[0]) + description.Substring(1) : propertyName;
        }
    }
}
