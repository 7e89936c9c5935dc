/*
 * Exposes an HL7Message as an XmlDocument. The data constructor or SetMessage loads the raw text
 * and rebuilds the document as an hl7 root holding one empty element per segment; the
 * parameterless constructor leaves the document empty until SetMessage is called. Separate
 * reflection helpers map public properties whose names end in an underscore and a number to
 * element names, and recursively copy HL7 node values into elements, caching each type's property
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace ZensaLor.Core.Hl7
{
    public class HL7XmlV4
    {
        private readonly XmlDocument doc = new XmlDocument();
        private readonly HL7Message message;
        private const string root = "hl7";
        /// <summary>
        /// Static, so lists filled through GetPropertyInfos are shared by all instances and built
        /// once per type.
        /// </summary>
        private static readonly Dictionary<Type, List<PropertyInfo>> pinfoCache = new Dictionary<Type, List<PropertyInfo>>();
        private bool excludeFieldPositionInNames;

        public HL7XmlV4()
        {
            message = new HL7Message();
        }

        public HL7XmlV4(string data, bool excludeFieldPositionInNames = false)
        {
            ExcludeFieldPositionInNames = excludeFieldPositionInNames;
            message = new HL7Message(data);
            BuildXmlSegments();
        }

        public bool ExcludeFieldPositionInNames
        {
            get { return excludeFieldPositionInNames; }
            set { excludeFieldPositionInNames = value; }
        }

        public XmlDocument Document
        {
            get { return doc; }
        }

        public string EventType
        {
            get { return message.MessageType; }
        }

        public void SetMessage(string message)
        {
            this.message.RawMessage = message;
            BuildXmlSegments();
        }

        private string ConvertNameToXml(PropertyInfo pi)
        {
            return ConvertNameToXml(pi, ExcludeFieldPositionInNames);
        }

        private string ConvertNameToXml(PropertyInfo pi, bool stripFieldName)
        {
            var name = pi.Name;
            // LastIndexOf returns -1 when there is no underscore, making idx 0; a name ending in
            // an underscore makes idx equal to the length. Both cases return null.
            var idx = name.LastIndexOf('_') + 1;

            if (idx <= 0 || idx == name.Length)
                return null;

            int position;
            if (!int.TryParse(name.Substring(idx), out position))
                return null;

            // Stripping keeps the trailing underscore: Name_5 becomes Name_, and without stripping
            // it stays Name_5.
            if (stripFieldName)
                return name.Substring(0, idx);
            else
                return name;
        }

        private bool SetValues(object value, XmlNode node)
        {
            var valueNode = value as HL7ValueNode;
            if (valueNode != null)
            {
                var s = valueNode.Value;
                // Empty values add nothing and report false, so the caller drops the element.
                if (s.Length > 0)
                {
                    node.AppendChild(doc.CreateTextNode(s));
                    return true;
                }
                return false;
            }

            if (!(value is HL7Node))
                return false;

            foreach (var property in GetPropertyInfos(value.GetType()))
            {
                var x = ConvertNameToXml(property);
                if (x == null)
                    continue;

                var val = doc.CreateElement(x);
                // Recurses into the property value; the child element is appended only when it
                // ended up with text or children.
                if (SetValues(property.GetValue(value, null), val))
                    node.AppendChild(val);
            }

            return node.HasChildNodes;
        }

        private List<PropertyInfo> GetPropertyInfos(Type type)
        {
            List<PropertyInfo> list;

            if (!pinfoCache.TryGetValue(type, out list))
            {
                list = type
                    .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => ConvertNameToXml(p, false) != null)
                    .ToList();

                pinfoCache.Add(type, list);
            }

            return list;
        }

        private static string ToCamelCase(string s)
        {
            var sb = new StringBuilder();

            var nextUpper = true;
            for (var i = 0; i < s.Length; i++)
            {
                var c = s[i];

                // For example, patient id-x becomes PatientId_X: a letter after any
                // non-alphanumeric is upper-cased, dashes and underscores become underscores, and
                // other separators are dropped.
                if (char.IsLetterOrDigit(c))
                {
                    if (nextUpper)
                        sb.Append(char.ToUpper(c));
                    else
                        sb.Append(c);

                    nextUpper = false;
                }
                else
                {
                    nextUpper = true;

                    if (c == '-' || c == '_')
                        sb.Append('_');
                }
            }

            return sb.ToString();
        }

        private void BuildXmlSegments()
        {
            // Clears the previous message's nodes so repeated SetMessage calls rebuild from an
            // empty document.
            doc.RemoveAll();
            var root = doc.AppendChild(doc.CreateElement("hl7"));

            foreach (var segment in message.Segments)
            {
                // Each segment becomes an empty element named after the segment, in message order;
                // duplicate names give duplicate siblings.
                root.AppendChild(doc.CreateElement(segment.SegmentName));
            }
        }
    }
}
