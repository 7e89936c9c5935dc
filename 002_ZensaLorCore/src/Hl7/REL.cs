
/*
 * Exposes the sixteen fields of the segment coded "REL" as properties that build their field
 * object on the first read. Each property sets the object's position to the number in its name
 * suffix, passes the inherited Segment, and caches the object so later reads return it. None of
 * these fields repeats, so none uses FieldNodeList.
 */
namespace ZensaLor.Core.Hl7
{
    public class REL : BaseSegment
    {

        private SI setId;
        private CWE relationshipType;
        private EI thisRelationshipInstanceIdentifier;
        private EI sourceInformationInstanceIdentifier;
        private EI targetInformationInstanceIdentifier;
        private EI assertingEntityInstanceId;
        private XCN assertingPerson;
        private XON assertingOrganization;
        private XAD assertorAddress;
        private XTN assertorContact;
        private DR assertionDateRange;
        private ID negationIndicator;
        private CWE certaintyOfRelationship;
        private NM priorityNo;
        private NM prioritySequenceNo;
        private ID separabilityIndicator;

        public REL() : base("REL")
        {
        }

        /// <summary>
        /// SetID_REL_01 keeps the segment code in its name, but it follows the same pattern as the
        /// others, with Position 1.
        /// </summary>
        public SI SetID_REL_01 => setId ?? (setId = new SI { Position = 1, Segment = Segment });
        public CWE RelationshipType_02 => relationshipType ?? (relationshipType = new CWE { Position = 2, Segment = Segment });
        public EI ThisRelationshipInstanceIdentifier_03 => thisRelationshipInstanceIdentifier ?? (thisRelationshipInstanceIdentifier = new EI { Position = 3, Segment = Segment });
        public EI SourceInformationInstanceIdentifier_04 => sourceInformationInstanceIdentifier ?? (sourceInformationInstanceIdentifier = new EI { Position = 4, Segment = Segment });
        public EI TargetInformationInstanceIdentifier_05 => targetInformationInstanceIdentifier ?? (targetInformationInstanceIdentifier = new EI { Position = 5, Segment = Segment });
        public EI AssertingEntityInstanceID_06 => assertingEntityInstanceId ?? (assertingEntityInstanceId = new EI { Position = 6, Segment = Segment });
        /// <summary>
        /// Fields 7 to 10 use person, organization, address and contact types. Each is still a
        /// single object at its own position, so a second value cannot be added through these
        /// properties.
        /// </summary>
        public XCN AssertingPerson_07 => assertingPerson ?? (assertingPerson = new XCN { Position = 7, Segment = Segment });
        public XON AssertingOrganization_08 => assertingOrganization ?? (assertingOrganization = new XON { Position = 8, Segment = Segment });
        public XAD AssertorAddress_09 => assertorAddress ?? (assertorAddress = new XAD { Position = 9, Segment = Segment });
        public XTN AssertorContact_10 => assertorContact ?? (assertorContact = new XTN { Position = 10, Segment = Segment });
        public DR AssertionDateRange_11 => assertionDateRange ?? (assertionDateRange = new DR { Position = 11, Segment = Segment });
        public ID NegationIndicator_12 => negationIndicator ?? (negationIndicator = new ID { Position = 12, Segment = Segment });
        public CWE CertaintyOfRelationship_13 => certaintyOfRelationship ?? (certaintyOfRelationship = new CWE { Position = 13, Segment = Segment });
        public NM PriorityNo_14 => priorityNo ?? (priorityNo = new NM { Position = 14, Segment = Segment });
        public NM PrioritySequenceNo_15 => prioritySequenceNo ?? (prioritySequenceNo = new NM { Position = 15, Segment = Segment });
        /// <summary>
        /// The last field is position 16. A field beyond it has no accessor in this class.
        /// </summary>
        public ID SeparabilityIndicator_16 => separabilityIndicator ?? (separabilityIndicator = new ID { Position = 16, Segment = Segment });
    }
}
