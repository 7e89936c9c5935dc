/*
 * Adapts several HL7-to-XML builders to IHL7ToXmlConverter so callers can pick an output format
 * through one interface. Each Convert passes the message and removeEmptyFields straight to a
 * static Create method, and ToString supplies the name shown for that format.
 */
using ZensaLor.Core.Hl7;
using ZensaLor.Core.Interface;
using System.Xml;

namespace ZensaLor.Profile
{

    public class HL7ToLazyXmlConverter : IHL7ToXmlConverter
    {
        public XmlDocument Convert(HL7Message message, bool removeEmptyFields)
        {
            return HL7ToLazyXml.Create(message, removeEmptyFields);
        }

        public override string ToString()
        {
            return "HL7 to Lazy XML";
        }
    }

    public class HL7ToMirthXmlConverter : IHL7ToXmlConverter
    {
        public XmlDocument Convert(HL7Message message, bool removeEmptyFields)
        {
            return HL7ToMirthXml.Create(message, removeEmptyFields);
        }

        public override string ToString()
        {
            return "HL7 to Mirth XML";
        }
    }

    public class HL7ToSimplifiedXmlConverter : IHL7ToXmlConverter
    {
        public XmlDocument Convert(HL7Message message, bool removeEmptyFields)
        {
            return HL7ToSimplifiedXml.Create(message, removeEmptyFields);
        }

        public override string ToString()
        {
            return "HL7 to Simplified XML";
        }
    }

    public class HL7ToXmlProfileConverter : IHL7ToXmlConverter
    {
        private readonly string _profileName;
        private readonly string _description;

        /// <summary>
        /// Loaded from ProfileFactory on the first Convert and reused afterward, so constructing
        /// the converter does no profile lookup.
        /// </summary>
        private HL7Profile _hl7Profile;

        public HL7ToXmlProfileConverter(string profileName)
        {
            _profileName = profileName;
            // Example: profile name v25 gives HL7 to profile XML: 'v25'.
            _description = $"HL7 to profile XML: '{_profileName}'";
        }

        public XmlDocument Convert(HL7Message message, bool removeEmptyFields)
        {
            return HL7Xml.Create(message, _hl7Profile ?? (_hl7Profile = ProfileFactory.GetProfile(_profileName)), removeEmptyFields);
        }

        public override string ToString()
        {
            return _description;
        }
    }
}
