
/*
 * Exposes the seven fields of an EVN segment as typed wrappers. Each wrapper is created on first
 * read, cached in a private field, and bound to the inherited Segment node and to the field
 * position given by its property's numeric suffix.
 */
namespace ZensaLor.Core.Hl7
{
    public class EVN : BaseSegment
    {
        private ID _eventTypeCode_01;
        private DTM _recordedDateTime_02;
        private DTM _dateTimePlannedEvent_03;
        private IS _eventReasonCode_04;
        private FieldNodeList<XCN> _operatorID_05;
        private DTM _eventOccurred_06;
        private HD _eventFacility_07 ;

        public EVN() : base("EVN")
        {
        }

        public ID EventTypeCode_01
        {
            get { return this._eventTypeCode_01 ?? (this._eventTypeCode_01 = new ID {Ordinal = 1, Node = this.Segment}); }
        }

        /// <summary>
        /// The three DTM fields, at positions 2, 3 and 6, each keep their own wrapper and ordinal.
        /// </summary>
        public DTM RecordedDateTime_02
        {
            get { return this._recordedDateTime_02 ?? (this._recordedDateTime_02 = new DTM {Ordinal = 2, Node = this.Segment}); }
        }

        public DTM DateTimePlannedEvent_03
        {
            get { return this._dateTimePlannedEvent_03 ?? (this._dateTimePlannedEvent_03 = new DTM { Ordinal = 3, Node = this.Segment }); }
        }

        public IS EventReasonCode_04
        {
            get { return this._eventReasonCode_04 ?? (this._eventReasonCode_04 = new IS { Ordinal = 4, Node = this.Segment }); }
        }

        /// <summary>
        /// OperatorID_05 is the only FieldNodeList in this segment, so its position goes to the
        /// list constructor rather than to the Ordinal initializer used by the other six.
        /// </summary>
        public FieldNodeList<XCN> OperatorID_05
        {
            get { return this._operatorID_05 ?? (this._operatorID_05 = new FieldNodeList<XCN>(this.Segment, 5)); }
        }

        public DTM EventOccurred_06
        {
            get { return this._eventOccurred_06 ?? (this._eventOccurred_06 = new DTM { Ordinal = 6, Node = this.Segment }); }
        }

        public HD EventFacility_07
        {
            get { return this._eventFacility_07 ?? (this._eventFacility_07 = new HD { Ordinal = 7, Node = this.Segment }); }
        }


    }
}
