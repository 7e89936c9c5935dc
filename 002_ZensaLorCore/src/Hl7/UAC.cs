/*
 * Provides the two fields of a UAC segment as lazily created wrappers: position 1 as CWE and
 * position 2 as ED. Each is built on first read with this.Segment as owner and cached for later
 * reads.
 */
namespace ZensaLor.Core.Hl7
{
    public class UAC : BaseSegment
    {
        public UAC()
            : base("UAC")
        {
        }

        CWE credentialTypeCode;

        public CWE UserAuthenticationCredentialTypeCode_01
        {
            get
            {
                if (this.credentialTypeCode != null)
                    return this.credentialTypeCode;
                this.credentialTypeCode = new CWE { FieldIndex = 1, OwnerSegment = this.Segment };
                return this.credentialTypeCode;
            }
        }

        ED credential;

        public ED UserAuthenticationCredential_02
        {
            get
            {
                if (this.credential != null)
                    return this.credential;
                // Cached after the first read, so repeated calls share one ED object.
                this.credential = new ED { FieldIndex = 2, OwnerSegment = this.Segment };
                return this.credential;
            }
        }
    }
}
