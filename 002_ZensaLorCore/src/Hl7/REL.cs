using ZensaLor.Core.Base;

namespace ZensaLor.Core.Hl7
{
    public class REL : BaseSegment
    {

        private Hl7.DataType.SI setId;
        private Hl7.DataType.CWE relationshipType;
        private Hl7.DataType.EI thisRelationshipInstanceIdentifier;
        private Hl7.DataType.EI sourceInformationInstanceIdentifier;
        private Hl7.DataType.EI targetInformationInstanceIdentifier;
        private Hl7.DataType.EI assertingEntityInstanceId;
        private Hl7.DataType.XCN assertingPerson;
        private Hl7.DataType.XON assertingOrganization;
        private Hl7.DataType.XAD assertorAddress;
        private Hl7.DataType.XTN assertorContact;
        private Hl7.DataType.DR assertionDateRange;
        private Hl7.DataType.ID negationIndicator;
        private Hl7.DataType.CWE certaintyOfRelationship;
        private Hl7.DataType.NM priorityNo;
        private Hl7.DataType.NM prioritySequenceNo;
        private Hl7.DataType.ID separabilityIndicator;

        public REL() : base(Hl7.DataType.Hl7Strings.Rel)
        {
        }

        public Hl7.DataType.SI SetID_REL_01 => setId ?? (setId = new Hl7.DataType.SI { Position = 1, Segment = Segment });
        public Hl7.DataType.CWE RelationshipType_02 => relationshipType ?? (relationshipType = new Hl7.DataType.CWE { Position = 2, Segment = Segment });
        public Hl7.DataType.EI ThisRelationshipInstanceIdentifier_03 => thisRelationshipInstanceIdentifier ?? (thisRelationshipInstanceIdentifier = new Hl7.DataType.EI { Position = 3, Segment = Segment });
        public Hl7.DataType.EI SourceInformationInstanceIdentifier_04 => sourceInformationInstanceIdentifier ?? (sourceInformationInstanceIdentifier = new Hl7.DataType.EI { Position = 4, Segment = Segment });
        public Hl7.DataType.EI TargetInformationInstanceIdentifier_05 => targetInformationInstanceIdentifier ?? (targetInformationInstanceIdentifier = new Hl7.DataType.EI { Position = 5, Segment = Segment });
        public Hl7.DataType.EI AssertingEntityInstanceID_06 => assertingEntityInstanceId ?? (assertingEntityInstanceId = new Hl7.DataType.EI { Position = 6, Segment = Segment });
        public Hl7.DataType.XCN AssertingPerson_07 => assertingPerson ?? (assertingPerson = new Hl7.DataType.XCN { Position = 7, Segment = Segment });
        public Hl7.DataType.XON AssertingOrganization_08 => assertingOrganization ?? (assertingOrganization = new Hl7.DataType.XON { Position = 8, Segment = Segment });
        public Hl7.DataType.XAD AssertorAddress_09 => assertorAddress ?? (assertorAddress = new Hl7.DataType.XAD { Position = 9, Segment = Segment });
        public Hl7.DataType.XTN AssertorContact_10 => assertorContact ?? (assertorContact = new Hl7.DataType.XTN { Position = 10, Segment = Segment });
        public Hl7.DataType.DR AssertionDateRange_11 => assertionDateRange ?? (assertionDateRange = new Hl7.DataType.DR { Position = 11, Segment = Segment });
        public Hl7.DataType.ID NegationIndicator_12 => negationIndicator ?? (negationIndicator = new Hl7.DataType.ID { Position = 12, Segment = Segment });
        public Hl7.DataType.CWE CertaintyOfRelationship_13 => certaintyOfRelationship ?? (certaintyOfRelationship = new Hl7.DataType.CWE { Position = 13, Segment = Segment });
        public Hl7.DataType.NM PriorityNo_14 => priorityNo ?? (priorityNo = new Hl7.DataType.NM { Position = 14, Segment = Segment });
        public Hl7.DataType.NM PrioritySequenceNo_15 => prioritySequenceNo ?? (prioritySequenceNo = new Hl7.DataType.NM { Position = 15, Segment = Segment });
        public Hl7.DataType.ID SeparabilityIndicator_16 => separabilityIndicator ?? (separabilityIndicator = new Hl7.DataType.ID { Position = 16, Segment = Segment });
    }
}
