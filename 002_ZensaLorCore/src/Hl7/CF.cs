/*
 * Holds six lazily created child components, laid out like CE except that positions 2 and 5 are FT
 * instead of ST. Each getter builds its child on first use with this CF as Parent and a fixed
 * Position, then returns the cached object on every later read.
 */
namespace ZensaLor.Core.Hl7
{
    public class CF : HL7Node
    {
        /// <summary>
        /// All six fields start null and are filled only by their own getters; there are no
        /// setters, so once created a child stays attached to this CF.
        /// </summary>
        private ST _identifier_01;
        private FT _formattedText_02;
        private ID _nameOfCodingSystem_03;
        private ST _alternateIdentifier_04;
        private FT _alternateFormattedText_05;
        private ID _nameOfAlternateCodingSystem_06;

        public ST Identifier_01
        {
            get {
                if (_identifier_01 == null)
                {
                    _identifier_01 = new ST { Parent = this, Position = 1 };
                }
                return _identifier_01;
            }
        }

        public FT FormattedText_02
        {
            get {
                if (_formattedText_02 == null)
                {
                    // The first read creates an FT at Position 2; a second read finds the field
                    // non-null and returns that same FT.
                    _formattedText_02 = new FT { Parent = this, Position = 2 };
                }
                return _formattedText_02;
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

        public FT AlternateFormattedText_05
        {
            get {
                if (_alternateFormattedText_05 == null)
                {
                    _alternateFormattedText_05 = new FT { Parent = this, Position = 5 };
                }
                return _alternateFormattedText_05;
            }
        }

        public ID NameOfAlternateCodingSystem_06
        {
            get {
                if (_nameOfAlternateCodingSystem_06 == null)
                {
                    // Position 6 is the last slot, and the positions run 1 to 6 with no gaps.
                    _nameOfAlternateCodingSystem_06 = new ID { Parent = this, Position = 6 };
                }
                return _nameOfAlternateCodingSystem_06;
            }
        }

    }
}
