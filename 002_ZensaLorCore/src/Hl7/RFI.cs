
/*
 * Maps the four fields of the segment coded "RFI" to properties. Three are DTM values and one is
 * an ID at position 3. Each object is created on its first read with its position and the
 * inherited Segment, then cached for later reads.
 */
namespace ZensaLor.Core.Hl7
{
    public class RFI : BaseSegment
    {

        private DTM requestDate;
        private DTM responseDueDate;
        private ID patientConsent;
        private DTM dateAdditionalInformationWasSubmitted;

        public RFI() : base("RFI")
        {
        }

        public DTM RequestDate_01 => requestDate ?? (requestDate = new DTM { Position = 1, Segment = Segment });
        public DTM ResponseDueDate_02 => responseDueDate ?? (responseDueDate = new DTM { Position = 2, Segment = Segment });
        public ID PatientConsent_03 => patientConsent ?? (patientConsent = new ID { Position = 3, Segment = Segment });
        public DTM DateAdditionalInformationWasSubmitted_04 => dateAdditionalInformationWasSubmitted ?? (dateAdditionalInformationWasSubmitted = new DTM { Position = 4, Segment = Segment });
    }
}
