/*
 * Exposes the single field of an HL7 v2 NCK segment as a DTM accessor created on first read and
 * then cached.
 */
namespace ZensaLor.Core.Hl7
{
    public class NCK : BaseSegment
    {
        public NCK() : base("NCK") { }
        
        private DTM _systemDateTime_01;
        public DTM SystemDateTime_01
        {
            get
            {
                return _systemDateTime_01 ?? (_systemDateTime_01 = new DTM{FieldNumber=1, Segment=Segment});
            }
        }
    }
}
