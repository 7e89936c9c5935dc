namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Address (AD), a composite data type.
    /// </summary>
    public class AD : HL7Node
    {
    }
}
