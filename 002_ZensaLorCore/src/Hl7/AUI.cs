namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Authorization information (AUI), a composite data type.
    /// </summary>
    public class AUI : HL7Node
    {
    }
}
