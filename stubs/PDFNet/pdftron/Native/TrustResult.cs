// Stand-in for the PDFTron SDK's native trust verification result: the object behind a TrustVerificationResult handle.
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace pdftron.Native
{
    public class TrustResult
    {
        public bool Successful { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Seconds since the Unix epoch.
        /// </summary>
        public long TimeOfTrustVerification { get; set; }

        /// <summary>
        /// VerificationOptions.TimeMode value.
        /// </summary>
        public int TimeMode { get; set; }

        public object EmbeddedTimestamp { get; set; }

        public List<X509Certificate2> CertPath { get; } = new List<X509Certificate2>();
    }
}
