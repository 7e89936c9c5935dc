namespace ZensaLor.Views.HL7StandardView
{
    /// <summary>What the HL7 standard view searches: segments, fields or components.</summary>
    internal enum SearchType
    {
        Segments,
        Fields,
        Components
    }
}
