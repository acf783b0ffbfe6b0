// Stand-in for the PDFTron SDK's native verification options: the object behind a VerificationOptions handle.
using System.Collections.Generic;

namespace pdftron.Native
{
    public class VerificationSettings
    {
        public VerificationSettings(int securityLevel)
        {
            SecurityLevel = securityLevel;
        }

        public int SecurityLevel { get; }

        public List<TrustedCertificate> TrustedCertificates { get; } = new List<TrustedCertificate>();

        public bool ModificationVerification { get; set; } = true;

        public bool DigestVerification { get; set; } = true;

        public bool TrustVerification { get; set; } = true;

        public bool OnlineCRLRevocationChecking { get; set; }

        public bool OnlineOCSPRevocationChecking { get; set; }
    }
}
