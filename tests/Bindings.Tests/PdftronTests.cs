/*
 * Exercises the pdftron.* wrappers against a certificate generated in-process. The tests read its
 * subject, issuer, serial, raw data, fingerprint and extensions, and walk distinguished-name
 * attributes by object identifier. They also set up verification and timestamping options, and
 * drive the viewer control's page and view-mode state through open, pause, resume and destroy.
 * Licence setup, bad input and use after Destroy must raise PDFNetException. A certificate reaches
 * the wrappers through HandleTable.Add, whose returned handle goes to the X509Certificate
 * constructor.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using pdftron.Common;
using pdftron.Crypto;
using pdftron.Native;
using pdftron.PDF;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// 005's pdftron.* wrappers over the PDFNetPINVOKE stand-in, and the PDFNet licence check.
    /// </summary>
    public class PdftronTests
    {
        /// <summary>
        /// Builds a new 2048-bit RSA key and a self-signed SHA-256 certificate, valid from one day
        /// before now to one year after. It carries one critical basic-constraints extension
        /// marking it as a CA with no path-length limit. Since subject and issuer are the same
        /// name, issuer fields read the subject's values.
        /// </summary>
        static X509Certificate2 SelfSigned(string subject)
        {
            using (RSA key = RSA.Create(2048))
            {
                var request = new CertificateRequest(subject, key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
                return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
            }
        }

        [Fact]
        public void CertificateFieldsAndTrustSettingsReadThroughTheWrappers()
        {
            X509Certificate2 issued = SelfSigned("CN=Lorvora Signing CA, O=Lorvora, C=DE");
            var commonName = new ObjectIdentifier(ObjectIdentifier.Predefined.e_common_name);
            var organization = new ObjectIdentifier(new[] { 2, 5, 4, 10 });
            // The predefined common-name entry and an explicit int array both read back as
            // unsigned arc sequences.
            Assert.Equal(new uint[] { 2, 5, 4, 3 }, commonName.GetRawValue());
            Assert.Equal(new uint[] { 2, 5, 4, 10 }, organization.GetRawValue());

            // The certificate handle is what the engine hands over for a certificate in a trust path.
            var certificate = new pdftron.Crypto.X509Certificate(HandleTable.Add(X509CertificateLoader.LoadCertificate(issued.RawData)));
            X501DistinguishedName subject = certificate.GetSubjectField();
            Assert.True(subject.HasAttribute(commonName));
            Assert.Equal(new[] { "Lorvora Signing CA" }, subject.GetStringValuesForAttribute(commonName));
            // Each attribute becomes its OID arcs joined by dots, then an equals sign and its
            // value. The expected list therefore fixes both the order and the text of all three
            // attributes.
            Assert.Equal(new[] { "2.5.4.3=Lorvora Signing CA", "2.5.4.10=Lorvora", "2.5.4.6=DE" },
                subject.GetAllAttributesAndValues().Select(a => string.Join(".", a.GetAttributeTypeOID().GetRawValue()) + "=" + a.GetStringValue()));
            Assert.Equal(new[] { "Lorvora" }, certificate.GetIssuerField().GetStringValuesForAttribute(organization));
            // The raw version number is zero-based, so 2 is the encoding for an X.509 v3
            // certificate.
            Assert.Equal(2, certificate.GetRawX509VersionNumber());
            Assert.Equal(issued.SerialNumberBytes.ToArray(), certificate.GetSerialNumber());
            Assert.Equal(issued.RawData, certificate.GetData());
            // GetCertHashString gives uppercase hex, so the wrapper's SHA-256 fingerprint must use
            // that exact format.
            Assert.Equal(issued.GetCertHashString(HashAlgorithmName.SHA256), certificate.GetFingerprint(DigestAlgorithm.Type.e_sha256));
            // Single throws unless exactly one extension is present, matching the one
            // basic-constraints extension SelfSigned adds.
            pdftron.Crypto.X509Extension basicConstraints = certificate.GetExtensions().Single();
            Assert.True(basicConstraints.IsCritical());
            Assert.Equal(new uint[] { 2, 5, 29, 19 }, basicConstraints.GetObjectIdentifier().GetRawValue());

            var options = new VerificationOptions(VerificationOptions.SignatureVerificationSecurityLevel.e_compatibility_and_archiving);
            options.AddTrustedCertificate(issued.RawData);
            options.EnableOnlineRevocationChecking(false);
            var timestamping = new TimestampingConfiguration("http://127.0.0.1:9/tsa");
            timestamping.SetUseNonce(true);
            // The configuration test is expected to fail with no response verification result, and
            // its message must name the host and port it was given.
            TimestampingTestResult result = timestamping.TestConfiguration(options);
            Assert.False(result.GetStatus());
            Assert.False(result.HasResponseVerificationResult());
            Assert.Contains("127.0.0.1:9", result.GetString());
        }

        [Fact]
        public void ViewerKeepsTheDocumentPageAndViewModeAsTheViewerScreensUseIt()
        {
            // The view mode is set before any document is open, while CurrentPage still reads 0.
            var viewer = new pdftron.PDF.PDFViewCtrl(new Android.App.Application(), null);
            viewer.PageViewMode = pdftron.PDF.PDFViewCtrl.PageViewModes.FitWidth;
            Assert.Equal(0, viewer.CurrentPage);
            viewer.OpenPDFUri(Android.Net.Uri.Parse("file:///data/certificate.pdf"), "secret");
            viewer.SetClientBackgroundColor(255, 255, 255, false);
            Assert.Equal(1, viewer.CurrentPage);
            Assert.Same(pdftron.PDF.PDFViewCtrl.PageViewModes.FitWidth, viewer.PageViewMode);
            viewer.Pause();
            viewer.Resume();
            // Destroy resets the current page to 0. A later OpenUrlAsync has the page back at 1 by
            // the time the call returns, so the control remains usable after Destroy.
            viewer.Destroy();
            Assert.Equal(0, viewer.CurrentPage);
            viewer.OpenUrlAsync("https://lms.example/certificate.pdf", null, "secret", null);
            Assert.Equal(1, viewer.CurrentPage);
        }

        [Fact]
        public void InitializeRefusesTheAppsKey()
        {
            // Initialize rejects this key string, and constructing PDFDraw raises the same
            // exception type.
            Assert.Throws<PDFNetException>(() => pdftron.PDFNet.Initialize(null, 0, "YOUR_PDFTRON_LICENSE_KEY"));
            Assert.Throws<PDFNetException>(() => new PDFDraw());
        }

        [Fact]
        public void NameWithoutTheAttributeGivesNoValues()
        {
            var certificate = new pdftron.Crypto.X509Certificate(HandleTable.Add(X509CertificateLoader.LoadCertificate(SelfSigned("CN=Only Name").RawData)));
            var surname = new ObjectIdentifier(ObjectIdentifier.Predefined.e_surname);
            X501DistinguishedName subject = certificate.GetSubjectField();
            // With no surname in the subject, HasAttribute is false and the value list is empty
            // rather than null.
            Assert.False(subject.HasAttribute(surname));
            Assert.Empty(subject.GetStringValuesForAttribute(surname));
        }

        [Fact]
        public void BadInputRaisesPDFNetException()
        {
            // An empty arc array and a three-byte array that is not a certificate must both raise
            // exactly PDFNetException, since Assert.Throws rejects derived types.
            Assert.Throws<PDFNetException>(() => new ObjectIdentifier(new int[0]));
            var options = new VerificationOptions(VerificationOptions.SignatureVerificationSecurityLevel.e_maximum);
            Assert.Throws<PDFNetException>(() => options.AddTrustedCertificate(new byte[] { 1, 2, 3 }));
        }

        [Fact]
        public void DestroyFreesTheHandleOnce()
        {
            var oid = new ObjectIdentifier(ObjectIdentifier.Predefined.e_country_name);
            // Destroying twice and then disposing raise nothing; only a later read from the freed
            // identifier throws.
            oid.Destroy();
            oid.Destroy();
            oid.Dispose();
            Assert.Throws<PDFNetException>(() => oid.GetRawValue());
        }
    }
}
