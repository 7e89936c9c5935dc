/*
 * Contract for types that take in a parsed HL7 message through one SetValue call.
 */
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    public interface ITranslator
    {
        void SetValue(Hl7Message message);
    }
}
