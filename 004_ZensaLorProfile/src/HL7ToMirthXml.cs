/*
 * Turns a message into Mirth-style XML by walking the positional XML from HL7ToLazyXml and
 * rebuilding each segment, field, component and subcomponent as elements named by dotted position,
 * e.g. PID.5.1. Empty elements are removed at the end from the new document, and only when asked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    /// <summary>
    /// Mirth's XML: HL7Message, then SEG, SEG.f, SEG.f.c and, where a component has subcomponents,
    /// SEG.f.c.s. Built from the positional XML of <see cref="HL7ToLazyXml"/>.
    /// </summary>
    public static class HL7ToMirthXml
    {
        public static XmlDocument Create(HL7Message message, bool removeEmptyFields)
        {
            // Passing false keeps empty C and S elements, whose removal would shift the numbers of
            // later components.
            var lazy = HL7ToLazyXml.Create(message, false);
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("HL7Message"));

            foreach (var segment in lazy.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                var segmentElement = root.AppendChild(doc.CreateElement(segment.Name));

                foreach (var field in segment.ChildNodes.OfType<XmlElement>())
                {
                    // Lazy field names are F plus digits; parsing drops leading zeros, so F05 in
                    // PID gives PID.5.
                    var name = segment.Name + "." + int.Parse(field.Name.Substring(1));
                    var fieldElement = segmentElement.AppendChild(doc.CreateElement(name));

                    // MSH-1 and MSH-2 hold the separators themselves
                    if (name == "MSH.1" || name == "MSH.2")
                    {
                        fieldElement.InnerText = Text(field);
                        continue;
                    }

                    // the field's own text and S are its first component; each C is the next one
                    var components = new[] { field }.Concat(Children(field, "C")).ToList();

                    // E.g. a field with its own text and two C children gives .1, .2 and .3.
                    for (var c = 0; c < components.Count; c++)
                    {
                        var componentName = name + "." + (c + 1);
                        var componentElement = fieldElement.AppendChild(doc.CreateElement(componentName));
                        var subcomponents = new[] { Text(components[c]) }.Concat(Children(components[c], "S").Select(Text)).ToList();

                        // A component with no S child takes its text directly, so PID.5.1 holds
                        // "Smith" rather than having a PID.5.1.1 child.
                        if (subcomponents.Count == 1)
                        {
                            componentElement.InnerText = subcomponents[0];
                            continue;
                        }

                        for (var s = 0; s < subcomponents.Count; s++)
                            componentElement.AppendChild(doc.CreateElement(componentName + "." + (s + 1))).InnerText = subcomponents[s];
                    }
                }
            }

            if (removeEmptyFields)
                HL7Xml.RemoveEmptyElements(doc.DocumentElement);

            return doc;
        }

        private static IEnumerable<XmlElement> Children(XmlElement element, string name)
        {
            return element.ChildNodes.OfType<XmlElement>().Where(e => e.Name == name);
        }

        private static string Text(XmlElement element)
        {
            // Only direct text nodes are joined, so text inside C or S children is not taken into
            // the parent's value.
            return string.Concat(element.ChildNodes.OfType<XmlText>().Select(t => t.Value));
        }
    }
}
