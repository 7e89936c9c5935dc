using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class RFI : BaseSegment
    {

        private Hl7.DataType.DTM requestDate;
        private Hl7.DataType.DTM responseDueDate;
        private Hl7.DataType.ID patientConsent;
        private Hl7.DataType.DTM dateAdditionalInformationWasSubmitted;

        public RFI() : base(Hl7.DataType.Hl7Strings.Rfi)
        {
        }

        public Hl7.DataType.DTM RequestDate_01 => requestDate ?? (requestDate = new Hl7.DataType.DTM { Position = 1, Segment = Segment });
        public Hl7.DataType.DTM ResponseDueDate_02 => responseDueDate ?? (responseDueDate = new Hl7.DataType.DTM { Position = 2, Segment = Segment });
        public Hl7.DataType.ID PatientConsent_03 => patientConsent ?? (patientConsent = new Hl7.DataType.ID { Position = 3, Segment = Segment });
        public Hl7.DataType.DTM DateAdditionalInformationWasSubmitted_04 => dateAdditionalInformationWasSubmitted ?? (dateAdditionalInformationWasSubmitted = new Hl7.DataType.DTM { Position = 4, Segment = Segment });
    }
}
