namespace ZensaLor.Core.Hl7
{
    /// <summary>
    /// Channel calibration parameters (CCP), a composite data type.
    /// </summary>
    public class CCP : HL7Node
    {
    }
}
