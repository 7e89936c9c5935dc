/*
 * Maps the seven fields of an SDD segment onto typed wrappers. Each wrapper is created on first
 * access with its field position and this.Segment as root, then cached so repeated reads share one
 * object.
 */
namespace ZensaLor.Core.Hl7
{
    public class SDD : BaseSegment
    {
        /// <summary>
        /// Only the segment ID "SDD" is handed to BaseSegment; the field wrappers stay unbuilt
        /// until they are read.
        /// </summary>
        public SDD()
            : base("SDD")
        { }

        private EI lotNumber;

        public EI LotNumber_01
        {
            get
            {
                // The first read of LotNumber_01 builds an EI with FieldIndex 1; a second read
                // finds the field non-null and returns the same EI without reading this.Segment
                // again.
                return this.lotNumber ?? (this.lotNumber = new EI { FieldIndex = 1, Root = this.Segment });
            }
        }

        private EI deviceNumber;

        public EI DeviceNumber_02
        {
            get
            {
                return this.deviceNumber ?? (this.deviceNumber = new EI { FieldIndex = 2, Root = this.Segment });
            }
        }

        private ST deviceName;

        public ST DeviceName_03
        {
            get
            {
                return this.deviceName ?? (this.deviceName = new ST { FieldIndex = 3, Root = this.Segment });
            }
        }

        private IS deviceDataState;

        public IS DeviceDataState_04
        {
            get
            {
                return this.deviceDataState ?? (this.deviceDataState = new IS { FieldIndex = 4, Root = this.Segment });
            }
        }

        private IS loadStatus;

        public IS LoadStatus_05
        {
            get
            {
                return this.loadStatus ?? (this.loadStatus = new IS { FieldIndex = 5, Root = this.Segment });
            }
        }

        private NM controlCode;

        public NM ControlCode_06
        {
            get
            {
                // The private field, the property type and the new expression all name NM, so
                // changing the wrapper type for field 6 has to touch all three.
                return this.controlCode ?? (this.controlCode = new NM { FieldIndex = 6, Root = this.Segment });
            }
        }

        private ST operatorName;

        public ST OperatorName_07
        {
            get
            {
                return this.operatorName ?? (this.operatorName = new ST { FieldIndex = 7, Root = this.Segment });
            }
        }
    }
}
