/*
 * Declares a conversion from an HL7 message to an XmlDocument, taking a removeEmptyFields flag.
 */
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core.Interface
{
    public interface IHL7ToXmlConverter
    {
        System.Xml.XmlDocument Convert(HL7Message message, bool removeEmptyFields);
    }
}
