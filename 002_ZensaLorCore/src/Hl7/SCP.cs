/*
 * Exposes the eight numbered fields of an SCP segment as typed wrapper objects on top of
 * BaseSegment. Each property builds its wrapper on first read, binds it to this.Segment at the
 * field's position, and keeps it in a private field, so the same instance comes back on every
 * later read. The number in each property name matches its FieldIndex, so DeviceType_07 reads
 * field 7.
 */
namespace ZensaLor.Core.Hl7
{
    public class SCP : BaseSegment
    {
        /// <summary>
        /// Passes "SCP" to BaseSegment; nothing else is set here, because every field wrapper is
        /// created lazily.
        /// </summary>
        public SCP()
            : base("SCP")
        { }

        private NM numberOfDecontaminationSterilizationDevices;

        public NM NumberOfDecontaminationSterilizationDevices_01
        {
            get
            {
                // The assignment inside the ?? both stores and returns the new wrapper, so the
                // first read creates it and later reads reuse it; Root is taken from this.Segment
                // at that first read.
                return this.numberOfDecontaminationSterilizationDevices ?? (this.numberOfDecontaminationSterilizationDevices = new NM { FieldIndex = 1, Root = this.Segment });
            }
        }

        private CWE laborCalculationType;

        public CWE LaborCalculationType_02
        {
            get
            {
                return this.laborCalculationType ?? (this.laborCalculationType = new CWE { FieldIndex = 2, Root = this.Segment });
            }
        }

        private CWE dateFormat;

        public CWE DateFormat_03
        {
            get
            {
                return this.dateFormat ?? (this.dateFormat = new CWE { FieldIndex = 3, Root = this.Segment });
            }
        }

        private EI deviceNumber;

        public EI DeviceNumber_04
        {
            get
            {
                // deviceNumber sits at index 4 here but at 2 in SDD and 1 in SLT, so a property
                // copied between segment classes must get its FieldIndex changed.
                return this.deviceNumber ?? (this.deviceNumber = new EI { FieldIndex = 4, Root = this.Segment });
            }
        }

        private ST deviceName;

        public ST DeviceName_05
        {
            get
            {
                return this.deviceName ?? (this.deviceName = new ST { FieldIndex = 5, Root = this.Segment });
            }
        }

        private ST deviceModelName;

        public ST DeviceModelName_06
        {
            get
            {
                return this.deviceModelName ?? (this.deviceModelName = new ST { FieldIndex = 6, Root = this.Segment });
            }
        }

        private CWE deviceType;

        public CWE DeviceType_07
        {
            get
            {
                return this.deviceType ?? (this.deviceType = new CWE { FieldIndex = 7, Root = this.Segment });
            }
        }

        private CWE lotControl;

        public CWE LotControl_08
        {
            get
            {
                return this.lotControl ?? (this.lotControl = new CWE { FieldIndex = 8, Root = this.Segment });
            }
        }
    }
}
