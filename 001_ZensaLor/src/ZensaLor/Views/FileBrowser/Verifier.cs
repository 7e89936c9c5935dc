/*
 * Decides whether a TLS server certificate is accepted while a connection is being set up. A valid
 * chain is accepted at once. Otherwise the leaf certificate's hash is looked up in a saved set of
 * hashes the user accepted earlier. If it is not there, each failed check becomes a line of text,
 * and a modal dialog shows it with the certificate details. The user may add the chain's root to
 * the trusted root store, accept the certificate (which saves its hash), or decline; on decline,
 * the validation flags choose the rejection reason.
 */
using ZensaLor.Common;
using ZensaLor.Core;
using Rebex.Net;
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ZensaLor.Views.FileBrowser
{
    public class Verifier : ICertificateVerifier
    {
        /// <summary>
        /// Holds the hash strings of leaf certificates the user chose to accept, read and written
        /// through the app settings.
        /// </summary>
        private static readonly Setting<HashSet<string>> _acceptedCertificatesSetting = new Setting<HashSet<string>>("AcceptCertificates", new HashSet<string>());
        private readonly AppContext _appContext;

        public Verifier()
        {
            // The app context is resolved once per verifier; its Settings hold the accepted
            // hashes.
            _appContext = ServiceLocator.GetInstance<AppContext>();
        }

        public TlsCertificateAcceptance Verify(TlsSocket socket, string commonName, CertificateChain certificateChain)
        {
            // The chain is checked against commonName as the expected host; a valid chain skips
            // both the saved list and the dialog.
            ValidationResult status = certificateChain.Validate(commonName, ValidationOptions.None);
            if (status.Valid)
            {
                return TlsCertificateAcceptance.Accept;
            }

            // Access the certificates information
            Certificate cert = certificateChain.LeafCertificate;
            // BitConverter.ToString joins hex pairs with dashes, so bytes 0x1A, 0x2B become
            // "1A-2B"; this string is the key in the saved set.
            string hash = BitConverter.ToString(cert.GetCertHash());

            // The set is read on every call and is changed and saved back only when the user
            // accepts.
            HashSet<string> acceptedCertificates = _appContext.Settings.GetValue(_acceptedCertificatesSetting, false);
            if (acceptedCertificates.Contains(hash))
            {
                return TlsCertificateAcceptance.Accept;
            }

            ValidationStatus statusFlags = status.Status;
            // Every defined enum value is tested against the flags, so each set flag adds one line
            // of text.
            ValidationStatus[] statusValues = (ValidationStatus[])Enum.GetValues(typeof(ValidationStatus));
            bool showAddIssuer = false;

            StringBuilder sb = new StringBuilder();
            foreach (ValidationStatus statusValue in statusValues)
            {
                if ((statusFlags & statusValue) != 0)
                {
                    // remove status valid to see what is left
                    statusFlags ^= statusValue;
                    string problem;

                    switch (statusValue)
                    {
                        case ValidationStatus.TimeNotValid:
                            problem = "Certificate is not yet valid or has expired";
                            break;
                        case ValidationStatus.Revoked:
                            problem = "The certificate has been revoked";
                            break;
                        case ValidationStatus.RootNotTrusted:
                            problem = "The certificate issuer is unknown";

                            // The add-issuer option needs a root certificate in the chain, because
                            // that root is what gets added to the store.
                            if (certificateChain.RootCertificate != null)
                            {
                                showAddIssuer = true;
                            }
                            break;
                        case ValidationStatus.IncompleteChain:
                            problem = "The certificate chain is incomplete";
                            break;
                        case ValidationStatus.UnknownError:
                            problem = string.Format("Unknown error {0} while validating the certificate", status.ErrorCode);
                            break;
                        case ValidationStatus.UnknownCa:
                            problem = "The certificate was issued by an unknown authority";
                            break;
                        case ValidationStatus.CnNotMatch:
                            problem = "The common name defined in the certificate does not match the host name to which the connection has been established";

                            if (certificateChain.RootCertificate != null)
                            {
                                showAddIssuer = true;
                            }
                            break;
                        case ValidationStatus.Malformed:
                            problem = "The certificate is malformed";
                            break;
                        // Flags without their own message are shown by their enum name.
                        default:
                            problem = statusValue.ToString();
                            break;
                    }

                    sb.AppendFormat("{0}" + Environment.NewLine, problem);
                }
            }

            VerifierForm dialog = new VerifierForm
            {
                Problem = sb.ToString(),
                Hostname = cert.GetCommonName(),
                Subject = cert.GetSubjectName(),
                Issuer = cert.GetIssuerName(),
                ShowAddIssuerToTrustedCaStoreButton = showAddIssuer,
                ValidFrom = cert.GetEffectiveDate().ToString(CultureInfo.InvariantCulture),
                ValidTo = cert.GetExpirationDate().ToString(CultureInfo.InvariantCulture)
            };
            // Shown modally, so Verify waits here until the user closes the dialog.
            dialog.ShowDialog();

            if (dialog.AddIssuerCertificateAuthothorityToTrustedCaStore)
            {
                // Adding the root is separate from the accept decision below; a declined
                // certificate can still have its root added.
                var store = new CertificateStore(CertificateStoreName.Root);
                var root = certificateChain.RootCertificate;
                store.AddCertificate(root);
            }

            if (dialog.Accepted)
            {
                // Saving the hash lets later connections with the same leaf certificate pass the
                // lookup above without a dialog.
                acceptedCertificates.Add(hash);
                _appContext.Settings.SetValue(_acceptedCertificatesSetting, acceptedCertificates, false);
                return TlsCertificateAcceptance.Accept;
            }

            // Unable to verify the certificatePath so the certificate used with the TLS/SSL session could
            // not be validated
            if ((status.Status & ValidationStatus.TimeNotValid) != 0)
            {
                // Reasons are tested in a fixed order, so a chain that is both expired and from an
                // unknown CA returns Expired.
                return TlsCertificateAcceptance.Expired;
            }

            if ((status.Status & ValidationStatus.Revoked) != 0)
            {
                return TlsCertificateAcceptance.Revoked;
            }

            if ((status.Status & (ValidationStatus.UnknownCa | ValidationStatus.RootNotTrusted | ValidationStatus.IncompleteChain)) != 0)
            {
                return TlsCertificateAcceptance.UnknownAuthority;
            }

            if ((status.Status & (ValidationStatus.Malformed | ValidationStatus.UnknownError)) != 0)
            {
                return TlsCertificateAcceptance.Other;
            }

            // Reached when no flag falls in the groups above, for example when CnNotMatch is the
            // only problem.
            return TlsCertificateAcceptance.Bad;
        }
    }
}
