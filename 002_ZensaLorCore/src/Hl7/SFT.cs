/*
 * Gives typed, lazily created access to the six fields of an SFT segment. Each getter builds one
 * wrapper pointing at this.Segment and a fixed field index, keeps it, and hands back that same
 * instance afterwards.
 */
namespace ZensaLor.Core.Hl7
{
    public class SFT : BaseSegment
    {
        /// <summary>
        /// Registers the ID "SFT" with BaseSegment; no wrapper exists until its property is read.
        /// </summary>
        public SFT()
            : base("SFT")
        { }

        private XON softwareVendorOrganization;

        public XON SoftwareVendorOrganization_01
        {
            get
            {
                return this.softwareVendorOrganization ?? (this.softwareVendorOrganization = new XON { FieldIndex = 1, Root = this.Segment });
            }
        }

        private ST softwareCertifiedVersionOrReleaseNumber;

        public ST SoftwareCertifiedVersionOrReleaseNumber_02
        {
            get
            {
                return this.softwareCertifiedVersionOrReleaseNumber ?? (this.softwareCertifiedVersionOrReleaseNumber = new ST { FieldIndex = 2, Root = this.Segment });
            }
        }

        private ST softwareProductName;

        public ST SoftwareProductName_03
        {
            get
            {
                return this.softwareProductName ?? (this.softwareProductName = new ST { FieldIndex = 3, Root = this.Segment });
            }
        }

        private ST softwareBinaryId;

        /// <summary>
        /// The backing field is spelled softwareBinaryId while the property uses BinaryID; only the
        /// property name is public, and it still maps to field 4.
        /// </summary>
        public ST SoftwareBinaryID_04
        {
            get
            {
                return this.softwareBinaryId ?? (this.softwareBinaryId = new ST { FieldIndex = 4, Root = this.Segment });
            }
        }

        private TX softwareProductInformation;

        public TX SoftwareProductInformation_05
        {
            get
            {
                return this.softwareProductInformation ?? (this.softwareProductInformation = new TX { FieldIndex = 5, Root = this.Segment });
            }
        }

        private DTM softwareInstallDate;

        public DTM SoftwareInstallDate_06
        {
            get
            {
                // SoftwareInstallDate_06 is the last field exposed here, so reading a later index
                // would need a new field-and-property pair in the same pattern.
                return this.softwareInstallDate ?? (this.softwareInstallDate = new DTM { FieldIndex = 6, Root = this.Segment });
            }
        }
    }
}
