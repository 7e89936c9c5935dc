/*
 * Looks up a certificate by subject name in the local machine's personal store and checks it with
 * NT-auth chain validation, treating any validation failure as meaning the certificate is
 * self-signed.
 */
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.IdentityModel.Tokens;

namespace ZensaLor.Core
{
    public static class CertificateHelper
    {
        public static bool IsCertificateSelfSigned(string certName)
        {
            try
            {
                // Any exception from the store lookup or from validation makes this method return
                // true, not only an untrusted chain.
                X509NTAuthChainTrustValidator validator = new X509NTAuthChainTrustValidator();
                validator.Validate(GetCertificate(certName));
                return false;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the first certificate that matches the certName
        /// </summary>
        /// <param name="certName"></param>
        /// <returns></returns>
        public static X509Certificate2 GetCertificate(string certName)
        {
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadOnly);
                // Passing false for validOnly keeps expired or otherwise invalid certificates
                // among the matches.
                var certs = from X509Certificate2 cert in store.Certificates.Find(X509FindType.FindBySubjectName, certName, false) select cert;
                // Returns null when no certificate matches.
                return certs.FirstOrDefault();
            }
            finally
            {
                // Runs even when Open or Find throws.
                store.Close();
            }
        }
    }
}
