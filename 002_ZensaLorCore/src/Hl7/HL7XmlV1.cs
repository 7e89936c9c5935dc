/*
 * Turns an HL7 message into an XML tree under an hl7 element: one child per segment, F elements
 * numbered with two digits for fields, and C and S elements for components and subcomponents.
 * SetMessage hands the text to one shared HL7Parser and then rebuilds the single XmlDocument from
 * the parser's states, so each call replaces the previous tree.
 */
using System;
using System.Xml;
using NLog;

namespace ZensaLor.Core.Hl7
{
    public class HL7XmlV1
    {
        private const string root = "hl7";
        private const string FIELD = "F";
        private const string COMPONENT = "C";
        private const string SUBCOMPONENT = "S";
        private readonly XmlDocument doc = new XmlDocument();
        private readonly HL7Parser reader = new HL7Parser {ReturnEmptyFields = true};

        public HL7XmlV1()
        {
        }

        public HL7XmlV1(string data)
        {
            SetMessage(data);
        }

        public XmlDocument Document
        {
            get { return doc; }
        }

        public string EventType
        {
            get
            {
                // The union finds text directly under MSH field 9 and its first C element in
                // document order; when both exist they are joined with a caret, and when only one
                // exists it is returned alone.
                var names = doc.SelectNodes("hl7/MSH/F09/text()|hl7/MSH/F09/C[1]");

                if (names == null || names.Count == 0)
                    return string.Empty;

                if (names.Count == 1)
                    return names[0].InnerText;

                return string.Format("{0}^{1}", names[0].InnerText, names[1].InnerText);
            }
        }

        public void SetMessage(string message)
        {
            reader.SetMessageData(message, -1);
            BuildXmlSegments();
        }

        private void BuildXmlSegments()
        {
            doc.RemoveAll();
            var root = doc.AppendChild(doc.CreateElement("hl7"));
            // These track the last element opened at each level, so the parser must report a
            // Segment before any Field and a Field before any Component.
            XmlNode segment = null, field = null, component = null;

            foreach (var state in reader)
            {
                switch (state.CurrentState)
                {
                    case State.Segment:
                        segment = root.AppendChild(doc.CreateElement(state.Segment));
                        break;
                    case State.Field:
                    case State.Repeat:
                        // A repeat starts a new sibling with the same name; d2 pads the index, so
                        // field 9 gives F09 while field 12 gives F12.
                        field = segment.AppendChild(doc.CreateElement(string.Format("{0}{1:d2}", FIELD, state.Field)));
                        AddTextNode(field, state.Value);
                        // Clearing this sends a following subcomponent to the new field rather
                        // than to a component of the previous field.
                        component = null;
                        break;
                    case State.Component:
                        component = field.AppendChild(doc.CreateElement(COMPONENT));
                        AddTextNode(component, state.Value);
                        break;
                    case State.SubComponent:
                        var host = component ?? field;
                        var n = host.AppendChild(doc.CreateElement(SUBCOMPONENT));
                        AddTextNode(n, state.Value);
                        break;
                    default:
                        throw new InvalidOperationException(string.Format("unknown currentState {0}", state.CurrentState));
                }
            }
        }

        private void AddTextNode(XmlNode node, string value)
        {
            // An empty value leaves the element present but without text.
            if (value.Length > 0)
                node.AppendChild(doc.CreateTextNode(value));
        }
    }
}
