/*
 * Holds nine child components at positions 1 to 9, each created lazily with this CWE as Parent and
 * then reused, with the same types and slots as CNE. CP and CQ create CWE children with an object
 * initializer, which uses the parameterless constructor and then sets Parent and Position. The
 * other two constructors route a field number and an HL7Segment to the HL7Node base instead.
 */
namespace ZensaLor.Core.Hl7
{
    public class CWE : HL7Node
    {
        /// <summary>
        /// This is the constructor object initializers use, such as new CWE { Parent = this,
        /// Position = 2 } in CQ, where Parent and Position are assigned right after construction.
        /// </summary>
        public CWE()
        {
        }

        public CWE(int field, HL7Segment segment)
            : base(field, segment)
        {
        }

        /// <summary>
        /// The argument order is reversed relative to the previous overload, but both call
        /// base(field, segment) identically.
        /// </summary>
        public CWE(HL7Segment segment, int field)
            : base(field, segment)
        {
        }

        /// <summary>
        /// Fields are null until their getters run. A getter never returns null, since it creates
        /// the child whenever the field is empty.
        /// </summary>
        private ST _identifier_01;
        private ST _text_02;
        private ID _nameOfCodingSystem_03;
        private ST _alternateIdentifier_04;
        private ST _alternateText_05;
        private ID _nameOfAlternateCodingSystem_06;
        private ST _codingSystemVersionID_07;
        private ST _alternateCodingSystemVersionID_08;
        private ST _originalText_09;

        public ST Identifier_01
        {
            get {
                if (_identifier_01 == null)
                {
                    // On the first read the field is null, so a new ST with Position 1 is stored;
                    // every later read skips creation and returns that ST.
                    _identifier_01 = new ST { Parent = this, Position = 1 };
                }
                return _identifier_01;
            }
        }

        public ST Text_02
        {
            get {
                if (_text_02 == null)
                {
                    _text_02 = new ST { Parent = this, Position = 2 };
                }
                return _text_02;
            }
        }

        public ID NameOfCodingSystem_03
        {
            get {
                if (_nameOfCodingSystem_03 == null)
                {
                    _nameOfCodingSystem_03 = new ID { Parent = this, Position = 3 };
                }
                return _nameOfCodingSystem_03;
            }
        }

        public ST AlternateIdentifier_04
        {
            get {
                if (_alternateIdentifier_04 == null)
                {
                    _alternateIdentifier_04 = new ST { Parent = this, Position = 4 };
                }
                return _alternateIdentifier_04;
            }
        }

        public ST AlternateText_05
        {
            get {
                if (_alternateText_05 == null)
                {
                    _alternateText_05 = new ST { Parent = this, Position = 5 };
                }
                return _alternateText_05;
            }
        }

        public ID NameOfAlternateCodingSystem_06
        {
            get {
                if (_nameOfAlternateCodingSystem_06 == null)
                {
                    _nameOfAlternateCodingSystem_06 = new ID { Parent = this, Position = 6 };
                }
                return _nameOfAlternateCodingSystem_06;
            }
        }

        public ST CodingSystemVersionID_07
        {
            get {
                if (_codingSystemVersionID_07 == null)
                {
                    _codingSystemVersionID_07 = new ST { Parent = this, Position = 7 };
                }
                return _codingSystemVersionID_07;
            }
        }

        public ST AlternateCodingSystemVersionID_08
        {
            get {
                if (_alternateCodingSystemVersionID_08 == null)
                {
                    _alternateCodingSystemVersionID_08 = new ST { Parent = this, Position = 8 };
                }
                return _alternateCodingSystemVersionID_08;
            }
        }

        public ST OriginalText_09
        {
            get {
                if (_originalText_09 == null)
                {
                    // Position 9 is the last slot, matching OriginalText_09 in CNE.
                    _originalText_09 = new ST { Parent = this, Position = 9 };
                }
                return _originalText_09;
            }
        }

    }
}
