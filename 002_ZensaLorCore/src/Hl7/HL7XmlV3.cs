/*
 * Converts a raw HL7 message into a string of nested XML elements. SetMessage hands the text to an
 * HL7Parser and rebuilds Xml by walking the parser's states in order. A depth counter opens and
 * closes elements so that each segment, field, component and subcomponent nests at its own level
 * under an hl7 root.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using NLog;

namespace ZensaLor.Core.Hl7
{
    public class HL7XmlV3
    {
        private const string root = "hl7";
        private const string FIELD = "F";
        private const string COMPONENT = "C";
        private const string SUBCOMPONENT = "S";
        /// <summary>
        /// Asks the parser to report empty fields too, so they still produce elements.
        /// </summary>
        private readonly HL7Parser reader = new HL7Parser {ReturnEmptyFields = true};
        private string xml;
        private bool indent;
        /// <summary>
        /// Count of currently open elements, the hl7 root included: 1 for root, 2 for segment, 3
        /// for field, 4 for component, 5 for subcomponent.
        /// </summary>
        private int depth;

        public HL7XmlV3()
        {
        }

        public HL7XmlV3(string data, bool indent = false)
            : this()
        {
            Indent = indent;
            SetMessage(data);
        }

        public string Xml
        {
            get { return xml; }
            private set { xml = value; }
        }

        public bool Indent
        {
            get { return indent; }
            set { indent = value; }
        }

        public void SetMessage(string message)
        {
            reader.SetMessageData(message, -1);
            BuildXmlSegments();
        }

        private void BuildXmlSegments()
        {
            // Cleared first so a build that throws leaves Xml null rather than holding the
            // previous message's XML.
            Xml = null;
            var size = reader.Message.Length * 4;
            var sb = new StringBuilder(size);
            var writer = new XmlTextWriter(new StringWriter(sb));
            depth = 0;

            writer.WriteStartElement(root);
            depth++;

            // write values
            foreach (var state in reader)
            {
                string inner;
                int levelCompare;

                switch (state.CurrentState)
                {
                    case State.Segment:
                        levelCompare = 1;
                        inner = state.Segment;
                        break;
                    case State.Field:
                    case State.Repeat:
                        levelCompare = 2;
                        // Repeats reuse the field element name, so field 3 and each of its
                        // repetitions all become F03 siblings.
                        inner = string.Format("{0}{1:d2}", FIELD, state.Field);
                        break;
                    case State.Component:
                        levelCompare = 3;
                        inner = COMPONENT;
                        break;
                    case State.SubComponent:
                        // Opens C wrappers until depth 4, so a subcomponent arriving directly
                        // after a field (depth 3) gets a component parent; later subcomponents
                        // find depth 5 and only close the previous S.
                        while (depth < 4)
                        {
                            writer.WriteStartElement(COMPONENT);
                            depth++;
                        }
                        levelCompare = 4;
                        inner = SUBCOMPONENT;
                        break;
                    default:
                        throw new InvalidOperationException(string.Format("unknown currentState {0}", state.CurrentState));
                }

                // Closes elements down to the parent level of the new item; a segment at level 1
                // closes everything back to the root.
                while (depth > levelCompare)
                {
                    writer.WriteEndElement();
                    depth--;
                }

                if (levelCompare == 1)
                    writer.WriteRaw("\r");

                writer.WriteStartElement(inner);
                // Text is written only when the field number is positive, so items with field 0
                // produce an element without text.
                if (state.Field > 0)
                    writer.WriteString(state.Value);
                depth++;
            }

            while (depth > 1)
            {
                writer.WriteEndElement();
                depth--;
            }

            writer.WriteRaw("\r");
            writer.WriteEndElement();
            writer.Flush();

            Xml = sb.ToString();
        }
    }
}
