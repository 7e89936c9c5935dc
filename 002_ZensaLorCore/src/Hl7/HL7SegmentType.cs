/*
 * ValidSegment aliases Normal (1), so MSH is 2, BHS is 3 and FHS is 4.
 */
namespace ZensaLor.Core.Hl7
{
    public enum HL7SegmentType
    {
        Invalid,
        Normal,
        ValidSegment = Normal,
        MSH,
        BHS,
        FHS
    }
}
