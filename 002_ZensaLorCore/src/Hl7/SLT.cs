/*
 * Presents the five fields of an SLT segment as typed wrappers, created lazily from this.Segment
 * with the field's index and cached on the instance.
 */
namespace ZensaLor.Core.Hl7
{
    public class SLT : BaseSegment
    {
        /// <summary>
        /// Hands the ID "SLT" to BaseSegment; no wrapper is built here.
        /// </summary>
        public SLT()
            : base("SLT")
        { }

        private EI deviceNumber;

        public EI DeviceNumber_01
        {
            get
            {
                return this.deviceNumber ?? (this.deviceNumber = new EI { FieldIndex = 1, Root = this.Segment });
            }
        }

        private ST deviceName;

        public ST DeviceName_02
        {
            get
            {
                return this.deviceName ?? (this.deviceName = new ST { FieldIndex = 2, Root = this.Segment });
            }
        }

        private EI lotNumber;

        public EI LotNumber_03
        {
            get
            {
                // Three of the five fields are EI (indexes 1, 3 and 4); FieldIndex is the only
                // thing separating them, and it must match the _NN suffix.
                return this.lotNumber ?? (this.lotNumber = new EI { FieldIndex = 3, Root = this.Segment });
            }
        }

        private EI itemIdentifier;

        public EI ItemIdentifier_04
        {
            get
            {
                return this.itemIdentifier ?? (this.itemIdentifier = new EI { FieldIndex = 4, Root = this.Segment });
            }
        }

        private ST barCode;

        public ST BarCode_05
        {
            get
            {
                return this.barCode ?? (this.barCode = new ST { FieldIndex = 5, Root = this.Segment });
            }
        }
    }
}
