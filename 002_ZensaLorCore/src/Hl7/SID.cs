/*
 * Wraps the four fields of an SID segment in typed objects; each is built on first access against
 * this.Segment at its numbered index and then cached for reuse.
 */
namespace ZensaLor.Core.Hl7
{
    public class SID : BaseSegment
    {
        /// <summary>
        /// Passes "SID" to BaseSegment; the wrappers are created later, on demand.
        /// </summary>
        public SID()
            : base("SID")
        { }

        private CWE applicationMethodIdentifier;

        public CWE ApplicationMethodIdentifier_01
        {
            get
            {
                return this.applicationMethodIdentifier ?? (this.applicationMethodIdentifier = new CWE { FieldIndex = 1, Root = this.Segment });
            }
        }

        private ST substanceLotNumber;

        public ST SubstanceLotNumber_02
        {
            get
            {
                // Fields 2 and 3 are both ST, and only FieldIndex tells them apart, so each index
                // must stay equal to its property's suffix or both would read the same field.
                return this.substanceLotNumber ?? (this.substanceLotNumber = new ST { FieldIndex = 2, Root = this.Segment });
            }
        }

        private ST substanceContainerIdentifier;

        public ST SubstanceContainerIdentifier_03
        {
            get
            {
                return this.substanceContainerIdentifier ?? (this.substanceContainerIdentifier = new ST { FieldIndex = 3, Root = this.Segment });
            }
        }

        private CWE substanceManufacturerIdentifier;

        public CWE SubstanceManufacturerIdentifier_04
        {
            get
            {
                return this.substanceManufacturerIdentifier ?? (this.substanceManufacturerIdentifier = new CWE { FieldIndex = 4, Root = this.Segment });
            }
        }
    }
}
