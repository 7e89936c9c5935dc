namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Charge code and date (CCD), a composite data type.
    /// </summary>
    public class CCD : HL7Node
    {
    }
}
