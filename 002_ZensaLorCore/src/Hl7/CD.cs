/*
 * Models a node with six child components, each created on first read of its property and then
 * cached in a private field. Every child gets this node as Parent and its one-based slot as
 * Position, so it can be located relative to the CD that owns it. Nothing is created in the
 * constructor, so an untouched CD holds no children at all.
 */
namespace ZensaLor.Core.Hl7
{
    public class CD : HL7Node
    {
        /// <summary>
        /// Backing fields stay null until the matching getter runs. No shown code sets them back to
        /// null and there are no setters, so a child can be reached and changed but not swapped
        /// out.
        /// </summary>
        private WVI _channelIdentifier_01;
        private WVS _waveformSource_02;
        private CSU _channelSensitivityAndUnits_03;
        private CCP _channelCalibrationParameters_04;
        private NM _channelSamplingFrequency_05;
        private NR _minimumAndMaximumDataValues_06;

        public WVI ChannelIdentifier_01
        {
            get {
                if (_channelIdentifier_01 == null)
                {
                    _channelIdentifier_01 = new WVI { Parent = this, Position = 1 };
                }
                return _channelIdentifier_01;
            }
        }

        public WVS WaveformSource_02
        {
            get {
                if (_waveformSource_02 == null)
                {
                    _waveformSource_02 = new WVS { Parent = this, Position = 2 };
                }
                return _waveformSource_02;
            }
        }

        public CSU ChannelSensitivityAndUnits_03
        {
            get {
                if (_channelSensitivityAndUnits_03 == null)
                {
                    // The first read builds a CSU with Parent this and Position 3, and a second
                    // read returns that same CSU.
                    _channelSensitivityAndUnits_03 = new CSU { Parent = this, Position = 3 };
                }
                return _channelSensitivityAndUnits_03;
            }
        }

        public CCP ChannelCalibrationParameters_04
        {
            get {
                if (_channelCalibrationParameters_04 == null)
                {
                    _channelCalibrationParameters_04 = new CCP { Parent = this, Position = 4 };
                }
                return _channelCalibrationParameters_04;
            }
        }

        public NM ChannelSamplingFrequency_05
        {
            get {
                if (_channelSamplingFrequency_05 == null)
                {
                    _channelSamplingFrequency_05 = new NM { Parent = this, Position = 5 };
                }
                return _channelSamplingFrequency_05;
            }
        }

        public NR MinimumAndMaximumDataValues_06
        {
            get {
                if (_minimumAndMaximumDataValues_06 == null)
                {
                    _minimumAndMaximumDataValues_06 = new NR { Parent = this, Position = 6 };
                }
                return _minimumAndMaximumDataValues_06;
            }
        }

    }
}
