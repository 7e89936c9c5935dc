using System.Xml;
using ZensaLor.Core.Hl7;

namespace ZensaLor.Profile
{
    /// <summary>
    /// Positional XML written in one pass by Core's <see cref="HL7XmlV3"/>, one line per segment.
    /// </summary>
    public static class HL7ToSimplifiedXml
    {
        public static XmlDocument Create(HL7Message message, bool removeEmptyFields)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(new HL7XmlV3(message.ToString()).Xml);

            if (removeEmptyFields)
                HL7Xml.RemoveEmptyElements(doc.DocumentElement);

            return doc;
        }
    }
}
