/*
 * Holds seven child components at positions 1 to 7, each created on first read with this CSU as
 * Parent and cached afterwards. CD creates a CSU as its third component, so a CSU reached through
 * CD.ChannelSensitivityAndUnits_03 sits one level below that CD. After the first slot come two
 * groups of three, identifier, description and coding system, typed ST, ST and ID in each group.
 */
namespace ZensaLor.Core.Hl7
{
    public class CSU : HL7Node
    {
        /// <summary>
        /// Slot 1 is the only NM here. All seven fields start null, and there are no setters to
        /// replace them.
        /// </summary>
        private NM _channelSensitivity_01;
        private ST _unitOfMeasureIdentifier_02;
        private ST _unitOfMeasureDescription_03;
        private ID _unitOfMeasureCodingSystem_04;
        private ST _alternateUnitOfMeasureIdentifier_05;
        private ST _alternateUnitOfMeasureDescription_06;
        private ID _alternateUnitOfMeasureCodingSystem_07;

        public NM ChannelSensitivity_01
        {
            get {
                if (_channelSensitivity_01 == null)
                {
                    // The numeric child at Position 1 comes before the two three-slot groups.
                    _channelSensitivity_01 = new NM { Parent = this, Position = 1 };
                }
                return _channelSensitivity_01;
            }
        }

        public ST UnitOfMeasureIdentifier_02
        {
            get {
                if (_unitOfMeasureIdentifier_02 == null)
                {
                    _unitOfMeasureIdentifier_02 = new ST { Parent = this, Position = 2 };
                }
                return _unitOfMeasureIdentifier_02;
            }
        }

        public ST UnitOfMeasureDescription_03
        {
            get {
                if (_unitOfMeasureDescription_03 == null)
                {
                    _unitOfMeasureDescription_03 = new ST { Parent = this, Position = 3 };
                }
                return _unitOfMeasureDescription_03;
            }
        }

        public ID UnitOfMeasureCodingSystem_04
        {
            get {
                if (_unitOfMeasureCodingSystem_04 == null)
                {
                    _unitOfMeasureCodingSystem_04 = new ID { Parent = this, Position = 4 };
                }
                return _unitOfMeasureCodingSystem_04;
            }
        }

        public ST AlternateUnitOfMeasureIdentifier_05
        {
            get {
                if (_alternateUnitOfMeasureIdentifier_05 == null)
                {
                    // Position 5 starts the second group, which mirrors positions 2 to 4 in the
                    // same ST, ST, ID order.
                    _alternateUnitOfMeasureIdentifier_05 = new ST { Parent = this, Position = 5 };
                }
                return _alternateUnitOfMeasureIdentifier_05;
            }
        }

        public ST AlternateUnitOfMeasureDescription_06
        {
            get {
                if (_alternateUnitOfMeasureDescription_06 == null)
                {
                    _alternateUnitOfMeasureDescription_06 = new ST { Parent = this, Position = 6 };
                }
                return _alternateUnitOfMeasureDescription_06;
            }
        }

        public ID AlternateUnitOfMeasureCodingSystem_07
        {
            get {
                if (_alternateUnitOfMeasureCodingSystem_07 == null)
                {
                    // Position 7 closes the second group and is the last slot.
                    _alternateUnitOfMeasureCodingSystem_07 = new ID { Parent = this, Position = 7 };
                }
                return _alternateUnitOfMeasureCodingSystem_07;
            }
        }

    }
}
