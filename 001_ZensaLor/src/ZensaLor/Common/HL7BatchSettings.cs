namespace ZensaLor.Common
{
    /// <summary>
    /// The batch headers written around exported messages: the FHS and BHS templates, and which segments
    /// BTS-3 counts.
    /// </summary>
    public class HL7BatchSettings
    {
        public string FhsTemplate { get; set; } = "FHS|^~\\&|";

        public string BhsTemplate { get; set; } = "BHS|^~\\&|";

        public string SegmentsToCountForBts3 { get; set; }
    }
}
