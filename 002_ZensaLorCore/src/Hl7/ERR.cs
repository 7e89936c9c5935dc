
/*
 * Gives typed, lazily built access to the twelve fields of an ERR segment. The constructor passes
 * "ERR" to BaseSegment, and each property wraps the inherited Segment node together with the
 * field's position. Fields typed as FieldNodeList<T> take node and position as constructor
 * arguments, while the CWE, ID and TX fields set Ordinal and Node through an initializer. A
 * wrapper is created on the first get and kept in its backing field, so later reads return that
 * same object and unread fields never get one.
 */
namespace ZensaLor.Core.Hl7
{
    public class ERR : BaseSegment
    {
        /// <summary>
        /// Backing fields start null and are filled only by their matching property; nothing else
        /// in this class assigns them.
        /// </summary>
        FieldNodeList<ELD> _errorCodeAndLocation_01;

        FieldNodeList<ERL> _errorLocation_02;

        CWE _hl7ErrorCode_03;

        ID _severity_04;

        CWE _applicationErrorCode_05;

        FieldNodeList<ST> _applicationErrorParameter_06;

        TX _diagnosticInformation_07;

        TX _userMessage_08;

        FieldNodeList<IS> _informPersonIndicator_09;

        CWE _overrideType_10;

        FieldNodeList<CWE> _overrideReasonCode_11;

        FieldNodeList<XTN> _helpDeskContactPoint_12;

        /// <summary>
        /// Only the segment code is passed on here; no field wrapper exists until its property is
        /// first read.
        /// </summary>
        public ERR() : base("ERR")
        {
        }

        public FieldNodeList<ELD> ErrorCodeAndLocation_01
        {
            get
            {
                // Position 1 goes to the list constructor, and two reads of this property return
                // the same list object, since the second read finds the cached field non-null.
                return this._errorCodeAndLocation_01 ?? (this._errorCodeAndLocation_01 = new FieldNodeList<ELD>(this.Segment, 1));
            }
        }

        public FieldNodeList<ERL> ErrorLocation_02
        {
            get
            {
                return this._errorLocation_02 ?? (this._errorLocation_02 = new FieldNodeList<ERL>(this.Segment, 2));
            }
        }

        public CWE HL7ErrorCode_03
        {
            get
            {
                // Single-value fields get their position through the Ordinal initializer rather
                // than a constructor argument; Ordinal 3 here selects the third field of the
                // segment node.
                return this._hl7ErrorCode_03 ?? (this._hl7ErrorCode_03 = new CWE
                {
                    Ordinal = 3,
                    Node = this.Segment
                });
            }
        }

        public ID Severity_04
        {
            get
            {
                return this._severity_04 ?? (this._severity_04 = new ID
                {
                    Ordinal = 4,
                    Node = this.Segment
                });
            }
        }

        public CWE ApplicationErrorCode_05
        {
            get
            {
                return this._applicationErrorCode_05 ?? (this._applicationErrorCode_05 = new CWE
                {
                    Ordinal = 5,
                    Node = this.Segment
                });
            }
        }

        public FieldNodeList<ST> ApplicationErrorParameter_06
        {
            get
            {
                return this._applicationErrorParameter_06 ?? (this._applicationErrorParameter_06 = new FieldNodeList<ST>(this.Segment, 6));
            }
        }

        public TX DiagnosticInformation_07
        {
            get
            {
                // DiagnosticInformation_07 and UserMessage_08 share the TX type but keep separate
                // cached wrappers, told apart only by Ordinal 7 and 8.
                return this._diagnosticInformation_07 ?? (this._diagnosticInformation_07 = new TX
                {
                    Ordinal = 7,
                    Node = this.Segment
                });
            }
        }

        public TX UserMessage_08
        {
            get
            {
                return this._userMessage_08 ?? (this._userMessage_08 = new TX
                {
                    Ordinal = 8,
                    Node = this.Segment
                });
            }
        }

        public FieldNodeList<IS> InformPersonIndicator_09
        {
            get
            {
                return this._informPersonIndicator_09 ?? (this._informPersonIndicator_09 = new FieldNodeList<IS>(this.Segment, 9));
            }
        }

        public CWE OverrideType_10
        {
            get
            {
                return this._overrideType_10 ?? (this._overrideType_10 = new CWE
                {
                    Ordinal = 10,
                    Node = this.Segment
                });
            }
        }

        public FieldNodeList<CWE> OverrideReasonCode_11
        {
            get
            {
                return this._overrideReasonCode_11 ?? (this._overrideReasonCode_11 = new FieldNodeList<CWE>(this.Segment, 11));
            }
        }

        public FieldNodeList<XTN> HelpDeskContactPoint_12
        {
            get
            {
                // The ordinal equals the numeric suffix of the property name, here 12, so
                // renumbering a field means changing both the suffix and the number passed in.
                return this._helpDeskContactPoint_12 ?? (this._helpDeskContactPoint_12 = new FieldNodeList<XTN>(this.Segment, 12));
            }
        }
    }

}
