/*
 * Turns a parsed HL7 message into an XmlDocument whose element names come from a profile's field
 * and data-type definitions. Create walks segments, fields, repeats and components.
 * AddSubcomponents writes each component's value, and Name picks either the data type's name or
 * the positional parent name as the prefix. RootName derives the root from MSH-9, and
 * RemoveEmptyElements, which the simplified builder also calls, prunes text-less elements last.
 */
using System.Linq;
using System.Xml;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    /// <summary>
    /// HL7 v2 XML by a profile: the root is the message structure (ADT_A01), a field is SEG.n and a
    /// component or subcomponent is named after its data type (XPN.1, FN.1). Where the profile has no
    /// definition the names are positional (ZPI.1.2).
    /// </summary>
    public static class HL7Xml
    {
        public static XmlDocument Create(HL7Message message, HL7Profile profile, bool removeEmptyFields)
        {
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement(RootName(message)));

            foreach (var segment in message.Segments)
            {
                var segmentElement = root.AppendChild(doc.CreateElement(segment.SegmentName));

                foreach (var field in segment.Fields.Where(f => f.Index > 0))
                {
                    var name = segment.SegmentName + "." + field.Index;
                    // Null when the profile has no such field, and then every name below stays
                    // positional.
                    var fieldType = profile.Definitions.GetField(segment.SegmentName, field.Index)?.DataType;

                    foreach (var repeat in field.Repeats)
                    {
                        // One element per repeat, all with the same name, so a field repeated
                        // twice gives two sibling elements such as PID.3.
                        var fieldElement = segmentElement.AppendChild(doc.CreateElement(name));
                        var components = repeat.Components.ToList();

                        // A single component of a primitive or unknown type goes straight into the
                        // field element with no component level. A composite type keeps its
                        // component element even when it has only one component.
                        if (components.Count == 1 && (fieldType == null || fieldType.IsPrimitive))
                        {
                            AddSubcomponents(doc, fieldElement, name, null, components[0]);
                            continue;
                        }

                        foreach (var component in components)
                        {
                            var member = fieldType?.GetTypeMemberByIndex(component.Index);
                            // With field type XPN, component 1 of PID.5 is named XPN.1; with no
                            // type it is PID.5.1.
                            var componentName = Name(fieldType, name, component.Index);
                            var componentElement = fieldElement.AppendChild(doc.CreateElement(componentName));
                            AddSubcomponents(doc, componentElement, componentName, member?.DataType, component);
                        }
                    }
                }
            }

            if (removeEmptyFields)
                RemoveEmptyElements(doc.DocumentElement);

            return doc;
        }

        private static void AddSubcomponents(XmlDocument doc, XmlNode parent, string parentName, DataType type, HL7Component component)
        {
            var subcomponents = component.Subcomponents.ToList();

            if (subcomponents.Count == 1 && (type == null || type.IsPrimitive))
            {
                parent.AppendChild(doc.CreateTextNode(subcomponents[0].Value));
                return;
            }

            // A single subcomponent of a primitive or unknown type became the parent's text above.
            // Here each subcomponent gets its own element, e.g. FN.1 under a component of type FN,
            // or XPN.1.1 when that component's type is unknown.
            foreach (var subcomponent in subcomponents)
                parent.AppendChild(doc.CreateElement(Name(type, parentName, subcomponent.Index))).AppendChild(doc.CreateTextNode(subcomponent.Value));
        }

        private static string Name(DataType type, string parentName, int index)
        {
            return (type != null && !type.IsPrimitive ? type.Name : parentName) + "." + index;
        }

        /// <summary>
        /// MSH-9.3 (ADT_A01), else MSH-9.1 and 9.2 joined by '_', else "HL7Message".
        /// </summary>
        private static string RootName(HL7Message message)
        {
            var structure = message[new HL7Path("MSH", 1, 9, 1, 3, 1)];
            if (string.IsNullOrEmpty(structure))
                structure = string.Join("_", new[] { message[new HL7Path("MSH", 1, 9, 1, 1, 1)], message[new HL7Path("MSH", 1, 9, 1, 2, 1)] }.Where(s => !string.IsNullOrEmpty(s)));

            // A structure that is not a valid XML name makes VerifyName throw XmlException, and
            // the fixed root name is used instead.
            try
            {
                return XmlConvert.VerifyName(structure);
            }
            catch (XmlException)
            {
                return "HL7Message";
            }
        }

        /// <summary>
        /// Removes the elements that hold no text, bottom up.
        /// </summary>
        internal static void RemoveEmptyElements(XmlNode node)
        {
            // ToList copies the children first, because removing from the live ChildNodes list
            // while looping over it would change the list under the loop. An element whose whole
            // subtree holds no text is removed at once; otherwise its own children are checked, so
            // a field with one empty component keeps the field but loses that component.
            foreach (var child in node.ChildNodes.OfType<XmlElement>().ToList())
            {
                if (child.InnerText.Length == 0)
                    node.RemoveChild(child);
                else
                    RemoveEmptyElements(child);
            }
        }
    }
}
