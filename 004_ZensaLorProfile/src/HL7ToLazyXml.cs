using System.Xml;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    /// <summary>
    /// Positional XML with no definitions, Core's <see cref="HL7XmlV1"/>: fields F01…, further
    /// components C and subcomponents S; a field's text is its first value.
    /// </summary>
    public static class HL7ToLazyXml
    {
        public static XmlDocument Create(HL7Message message, bool removeEmptyFields)
        {
            var doc = new HL7XmlV1(message.ToString()).Document;

            if (removeEmptyFields)
                HL7Xml.RemoveEmptyElements(doc.DocumentElement);

            return doc;
        }
    }
}
