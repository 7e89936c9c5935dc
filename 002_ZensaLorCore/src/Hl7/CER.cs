namespace ZensaLor.Core.Hl7
{
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The Certificate Detail (CER) segment is used to contain detail required to record
    ///            or transmit the certificate for an X.509 certificate, or to transmit information
    ///            relating to certificate data from an external entity (such as a certificate
    ///            authority).
    /// </summary>
    public class CER : BaseSegment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CER" /> class.
        /// </summary>
        public CER() : base("CER")
        {
            // do nothing
        }

        private SI setId;

        /// <summary>
        /// This field contains the unique number of the segment within the message.
        /// </summary>
        /// <returns>
        ///  Returns a SI.
        /// </returns>
        public SI SetID_CER_01
        {
            get
            {
                return this.setId ?? (this.setId = new SI(this.Segment, 1));
            }
         }

        private ST serialNumber;

        /// <summary>
        /// Used to uniquely identify a certificate.
        /// </summary>
        /// <returns>
        ///  Returns a ST.
        /// </returns>
        public ST SerialNumber_02
        {
            get
            {
                return this.serialNumber ?? (this.serialNumber = new ST(this.Segment, 2));
            }
         }

        private ST version;

        /// <summary>
        /// Used to uniquely identify a particular revision of a certificate.
        /// </summary>
        /// <returns>
        ///  Returns a ST.
        /// </returns>
        public ST Version_03
        {
            get
            {
                return this.version ?? (this.version = new ST(this.Segment, 3));
            }
         }

        private XON grantingAuthority;

        /// <summary>
        /// The organization that grants the certificate.
        /// </summary>
        /// <returns>
        ///  Returns a XON.
        /// </returns>
        public XON GrantingAuthority_04
        {
            get
            {
                return this.grantingAuthority ?? (this.grantingAuthority = new XON(this.Segment, 4));
            }
         }

        private XCN issuingAuthority;

        /// <summary>
        /// The individual who issues the certificate.
        /// </summary>
        /// <returns>
        ///  Returns a XCN.
        /// </returns>
        public XCN IssuingAuthority_05
        {
            get
            {
                return this.issuingAuthority ?? (this.issuingAuthority = new XCN(this.Segment, 5));
            }
         }

        private ED signatureOfIssuingAuthority;

        /// <summary>
        /// A digital signature belonging to the issuing authority.
        /// </summary>
        /// <returns>
        ///  Returns a ED.
        /// </returns>
        public ED SignatureOfIssuingAuthority_06
        {
            get
            {
                return this.signatureOfIssuingAuthority ?? (this.signatureOfIssuingAuthority = new ED(this.Segment, 6));
            }
         }

        private ID grantingCountry;

        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID GrantingCountry_07
        {
            get
            {
                return this.grantingCountry ?? (this.grantingCountry = new ID(this.Segment, 7));
            }
         }

        private CWE grantingStateProvince;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE GrantingStateProvince_08
        {
            get
            {
                return this.grantingStateProvince ?? (this.grantingStateProvince = new CWE(this.Segment, 8));
            }
         }

        private CWE grantingCountyParish;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE GrantingCountyParish_09
        {
            get
            {
                return this.grantingCountyParish ?? (this.grantingCountyParish = new CWE(this.Segment, 9));
            }
         }

        private CWE certificateType;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE CertificateType_10
        {
            get
            {
                return this.certificateType ?? (this.certificateType = new CWE(this.Segment, 10));
            }
         }

        private CWE certificateDomain;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE CertificateDomain_11
        {
            get
            {
                return this.certificateDomain ?? (this.certificateDomain = new CWE(this.Segment, 11));
            }
         }

        private ID subjectId;

        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID SubjectID_12
        {
            get
            {
                return this.subjectId ?? (this.subjectId = new ID(this.Segment, 12));
            }
         }

        private ST subjectName;

        /// <returns>
        ///  Returns a ST.
        /// </returns>
        public ST SubjectName_13
        {
            get
            {
                return this.subjectName ?? (this.subjectName = new ST(this.Segment, 13));
            }
         }

        private FieldNodeList<CWE> subjectDirectoryAttributeExtension;

        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> SubjectDirectoryAttributeExtension_14
        {
            get
            {
                return this.subjectDirectoryAttributeExtension ?? (this.subjectDirectoryAttributeExtension = new FieldNodeList<CWE>(this.Segment, 14));
            }
         }

        private CWE subjectPublicKeyInfo;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE SubjectPublicKeyInfo_15
        {
            get
            {
                return this.subjectPublicKeyInfo ?? (this.subjectPublicKeyInfo = new CWE(this.Segment, 15));
            }
         }

        private CWE authorityKeyIdentifier;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE AuthorityKeyIdentifier_16
        {
            get
            {
                return this.authorityKeyIdentifier ?? (this.authorityKeyIdentifier = new CWE(this.Segment, 16));
            }
         }

        private ID basicConstraint;

        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID BasicConstraint_17
        {
            get
            {
                return this.basicConstraint ?? (this.basicConstraint = new ID(this.Segment, 17));
            }
         }

        private FieldNodeList<CWE> crlDistributionPoint;

        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> CRLDistributionPoint_18
        {
            get
            {
                return this.crlDistributionPoint ?? (this.crlDistributionPoint = new FieldNodeList<CWE>(this.Segment, 18));
            }
         }

        private ID jurisdictionCountry;

        /// <returns>
        ///  Returns a ID.
        /// </returns>
        public ID JurisdictionCountry_19
        {
            get
            {
                return this.jurisdictionCountry ?? (this.jurisdictionCountry = new ID(this.Segment, 19));
            }
         }

        private CWE jurisdictionStateProvince;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE JurisdictionStateProvince_20
        {
            get
            {
                return this.jurisdictionStateProvince ?? (this.jurisdictionStateProvince = new CWE(this.Segment, 20));
            }
         }

        private CWE jurisdictionCountyParish;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE JurisdictionCountyParish_21
        {
            get
            {
                return this.jurisdictionCountyParish ?? (this.jurisdictionCountyParish = new CWE(this.Segment, 21));
            }
         }

        private FieldNodeList<CWE> jurisdictionBreadth;

        /// <returns>
        ///  Returns a FieldNodeList&lt;CWE&gt;.
        /// </returns>
        public FieldNodeList<CWE> JurisdictionBreadth_22
        {
            get
            {
                return this.jurisdictionBreadth ?? (this.jurisdictionBreadth = new FieldNodeList<CWE>(this.Segment, 22));
            }
         }

        private DTM grantingDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM GrantingDate_23
        {
            get
            {
                return this.grantingDate ?? (this.grantingDate = new DTM(this.Segment, 23));
            }
         }

        private DTM issuingDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM IssuingDate_24
        {
            get
            {
                return this.issuingDate ?? (this.issuingDate = new DTM(this.Segment, 24));
            }
         }

        private DTM activationDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM ActivationDate_25
        {
            get
            {
                return this.activationDate ?? (this.activationDate = new DTM(this.Segment, 25));
            }
         }

        private DTM inactivationDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM InactivationDate_26
        {
            get
            {
                return this.inactivationDate ?? (this.inactivationDate = new DTM(this.Segment, 26));
            }
         }

        private DTM expirationDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM ExpirationDate_27
        {
            get
            {
                return this.expirationDate ?? (this.expirationDate = new DTM(this.Segment, 27));
            }
         }

        private DTM renewalDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM RenewalDate_28
        {
            get
            {
                return this.renewalDate ?? (this.renewalDate = new DTM(this.Segment, 28));
            }
         }

        private DTM revocationDate;

        /// <returns>
        ///  Returns a DTM.
        /// </returns>
        public DTM RevocationDate_29
        {
            get
            {
                return this.revocationDate ?? (this.revocationDate = new DTM(this.Segment, 29));
            }
         }

        private CWE revocationReasonCode;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE RevocationReasonCode_30
        {
            get
            {
                return this.revocationReasonCode ?? (this.revocationReasonCode = new CWE(this.Segment, 30));
            }
         }

        private CWE certificateStatusCode;

        /// <returns>
        ///  Returns a CWE.
        /// </returns>
        public CWE CertificateStatusCode_31
        {
            get
            {
                return this.certificateStatusCode ?? (this.certificateStatusCode = new CWE(this.Segment, 31));
            }
         }


    }
}
