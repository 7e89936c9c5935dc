/*
 * Maps an HL7 v2 MSH segment to 25 typed accessors, one property per field position from 1 to 25.
 * Each getter lazily creates its accessor the first time it is read, binds it to the inherited
 * Segment and its position, and caches it in the matching private field so later reads share the
 * instance. Positions 18 and 21 are FieldNodeList collections; all others use single accessors
 * built through object initializers. Several field types recur across positions, so the number
 * passed is what ties each property to its slot.
 */
namespace ZensaLor.Core.Hl7
{
    public class MSH : BaseSegment
    {
        public MSH() : base("MSH") { }
        
        /// <summary>
        /// Under the HL7 v2 standard, MSH-1 is the field separator character itself and MSH-2 holds
        /// the encoding characters, so MSH numbering counts the separator as a field; any mapping
        /// from FieldNumber to a split position has to allow for that offset in this segment.
        /// </summary>
        private ST _fieldSeparator_01;
        public ST FieldSeparator_01
        {
            get
            {
                return _fieldSeparator_01 ?? (_fieldSeparator_01 = new ST{FieldNumber=1, Segment=Segment});
            }
        }
        private ST _encodingCharacters_02;
        public ST EncodingCharacters_02
        {
            get
            {
                return _encodingCharacters_02 ?? (_encodingCharacters_02 = new ST{FieldNumber=2, Segment=Segment});
            }
        }
        /// <summary>
        /// Positions 3 to 6 all use HD, and only the FieldNumber and backing field differ between
        /// them, so a slip in either would silently point two properties at one position.
        /// </summary>
        private HD _sendingApplication_03;
        public HD SendingApplication_03
        {
            get
            {
                return _sendingApplication_03 ?? (_sendingApplication_03 = new HD{FieldNumber=3, Segment=Segment});
            }
        }
        private HD _sendingFacility_04;
        public HD SendingFacility_04
        {
            get
            {
                return _sendingFacility_04 ?? (_sendingFacility_04 = new HD{FieldNumber=4, Segment=Segment});
            }
        }
        private HD _receivingApplication_05;
        public HD ReceivingApplication_05
        {
            get
            {
                return _receivingApplication_05 ?? (_receivingApplication_05 = new HD{FieldNumber=5, Segment=Segment});
            }
        }
        private HD _receivingFacility_06;
        public HD ReceivingFacility_06
        {
            get
            {
                return _receivingFacility_06 ?? (_receivingFacility_06 = new HD{FieldNumber=6, Segment=Segment});
            }
        }
        private DTM _dateTimeOfMessage_07;
        public DTM DateTimeOfMessage_07
        {
            get
            {
                return _dateTimeOfMessage_07 ?? (_dateTimeOfMessage_07 = new DTM{FieldNumber=7, Segment=Segment});
            }
        }
        private ST _security_08;
        public ST Security_08
        {
            get
            {
                return _security_08 ?? (_security_08 = new ST{FieldNumber=8, Segment=Segment});
            }
        }
        /// <summary>
        /// Position 9 is the only field here typed as MSG, and position 12 the only one typed as
        /// VID.
        /// </summary>
        private MSG _messageType_09;
        public MSG MessageType_09
        {
            get
            {
                return _messageType_09 ?? (_messageType_09 = new MSG{FieldNumber=9, Segment=Segment});
            }
        }
        /// <summary>
        /// This accessor at position 10 is separate from MSA's MessageControlID_02; each class
        /// caches its own instance bound to its own segment.
        /// </summary>
        private ST _messageControlID_10;
        public ST MessageControlID_10
        {
            get
            {
                return _messageControlID_10 ?? (_messageControlID_10 = new ST{FieldNumber=10, Segment=Segment});
            }
        }
        private PT _processingID_11;
        public PT ProcessingID_11
        {
            get
            {
                return _processingID_11 ?? (_processingID_11 = new PT{FieldNumber=11, Segment=Segment});
            }
        }
        private VID _versionID_12;
        public VID VersionID_12
        {
            get
            {
                return _versionID_12 ?? (_versionID_12 = new VID{FieldNumber=12, Segment=Segment});
            }
        }
        /// <summary>
        /// SequenceNumber_13 here and ExpectedSequenceNumber_04 in MSA both use NM, but each is
        /// bound to its own class's segment and position.
        /// </summary>
        private NM _sequenceNumber_13;
        public NM SequenceNumber_13
        {
            get
            {
                return _sequenceNumber_13 ?? (_sequenceNumber_13 = new NM{FieldNumber=13, Segment=Segment});
            }
        }
        private ST _continuationPointer_14;
        public ST ContinuationPointer_14
        {
            get
            {
                return _continuationPointer_14 ?? (_continuationPointer_14 = new ST{FieldNumber=14, Segment=Segment});
            }
        }
        private ID _acceptAcknowledgmentType_15;
        public ID AcceptAcknowledgmentType_15
        {
            get
            {
                return _acceptAcknowledgmentType_15 ?? (_acceptAcknowledgmentType_15 = new ID{FieldNumber=15, Segment=Segment});
            }
        }
        private ID _applicationAcknowledgmentType_16;
        public ID ApplicationAcknowledgmentType_16
        {
            get
            {
                return _applicationAcknowledgmentType_16 ?? (_applicationAcknowledgmentType_16 = new ID{FieldNumber=16, Segment=Segment});
            }
        }
        private ID _countryCode_17;
        public ID CountryCode_17
        {
            get
            {
                return _countryCode_17 ?? (_countryCode_17 = new ID{FieldNumber=17, Segment=Segment});
            }
        }
        /// <summary>
        /// Built as FieldNodeList&lt;ID&gt;(Segment, 18): the segment comes first and the position
        /// second, unlike the object initializers used for single fields.
        /// </summary>
        private FieldNodeList<ID> _characterSet_18;
        public FieldNodeList<ID> CharacterSet_18
        {
            get
            {
                return _characterSet_18 ?? (_characterSet_18 = new FieldNodeList<ID>(Segment, 18));
            }
        }
        private CWE _principalLanguageOfMessage_19;
        public CWE PrincipalLanguageOfMessage_19
        {
            get
            {
                return _principalLanguageOfMessage_19 ?? (_principalLanguageOfMessage_19 = new CWE{FieldNumber=19, Segment=Segment});
            }
        }
        private ID _alternateCharacterSetHandlingScheme_20;
        public ID AlternateCharacterSetHandlingScheme_20
        {
            get
            {
                return _alternateCharacterSetHandlingScheme_20 ?? (_alternateCharacterSetHandlingScheme_20 = new ID{FieldNumber=20, Segment=Segment});
            }
        }
        /// <summary>
        /// Like position 18, position 21 is a collection; these are the only two FieldNodeList
        /// properties in this segment.
        /// </summary>
        private FieldNodeList<EI> _messageProfileIdentifier_21;
        public FieldNodeList<EI> MessageProfileIdentifier_21
        {
            get
            {
                return _messageProfileIdentifier_21 ?? (_messageProfileIdentifier_21 = new FieldNodeList<EI>(Segment, 21));
            }
        }
        private XON _sendingResponsibleOrganization_22;
        public XON SendingResponsibleOrganization_22
        {
            get
            {
                return _sendingResponsibleOrganization_22 ?? (_sendingResponsibleOrganization_22 = new XON{FieldNumber=22, Segment=Segment});
            }
        }
        private XON _receivingResponsibleOrganization_23;
        public XON ReceivingResponsibleOrganization_23
        {
            get
            {
                return _receivingResponsibleOrganization_23 ?? (_receivingResponsibleOrganization_23 = new XON{FieldNumber=23, Segment=Segment});
            }
        }
        /// <summary>
        /// Positions 24 and 25 reuse HD, bringing the HD-typed fields here to six: 3, 4, 5, 6, 24
        /// and 25.
        /// </summary>
        private HD _sendingNetworkAddress_24;
        public HD SendingNetworkAddress_24
        {
            get
            {
                return _sendingNetworkAddress_24 ?? (_sendingNetworkAddress_24 = new HD{FieldNumber=24, Segment=Segment});
            }
        }
        private HD _receivingNetworkAddress_25;
        public HD ReceivingNetworkAddress_25
        {
            get
            {
                return _receivingNetworkAddress_25 ?? (_receivingNetworkAddress_25 = new HD{FieldNumber=25, Segment=Segment});
            }
        }
    }
}
