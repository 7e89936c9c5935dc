/*
 * Declares one operation, SetValue, which takes an HL7 message and returns nothing.
 */
using ZensaLor.Core.Hl7;

namespace ZensaLor.Core
{
    public interface ITranslator
    {
        void SetValue(HL7Message message);
    }
}
