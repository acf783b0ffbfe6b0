// Stand-in for the PDFTron SDK's native trust store entry: a certificate and what it is trusted for.
using System.Security.Cryptography.X509Certificates;

namespace pdftron.Native
{
    public class TrustedCertificate
    {
        public TrustedCertificate(X509Certificate2 certificate, ushort trustFlags)
        {
            Certificate = certificate;
            TrustFlags = trustFlags;
        }

        public X509Certificate2 Certificate { get; }

        /// <summary>
        /// VerificationOptions.CertificateTrustFlag bits.
        /// </summary>
        public ushort TrustFlags { get; }
    }
}
