// Stand-in for the PDFTron SDK's PDFNetPINVOKE: signature verification options, timestamping, trust
// verification results, reflow and shaped text, on the plain objects in pdftron.Native.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using pdftron.Common;
using pdftron.Native;

public static partial class PDFNetPINVOKE
{
    /// <summary>
    /// VerificationOptions.CertificateTrustFlag.e_default_trust.
    /// </summary>
    private const ushort DefaultTrust = 97;

    private static VerificationSettings Options(IntPtr options)
    {
        return HandleTable.Get<VerificationSettings>(options);
    }

    private static byte[] Bytes(IntPtr data, IntPtr length)
    {
        byte[] bytes = new byte[length.ToInt32()];
        Marshal.Copy(data, bytes, 0, bytes.Length);
        return bytes;
    }

    public static IntPtr TRN_VerificationOptionsCreate<TLevel>(TLevel in_level, ref IntPtr result) where TLevel : struct, Enum
    {
        return Run(() => HandleTable.Add(new VerificationSettings(Convert.ToInt32(in_level))), ref result);
    }

    public static IntPtr TRN_VerificationOptionsDestroy(IntPtr options)
    {
        return Destroy<VerificationSettings>(options);
    }

    /// <summary>
    /// Takes one DER or PEM certificate from memory; data that is no certificate is an error.
    /// </summary>
    public static IntPtr TRN_VerificationOptionsAddTrustedCertificate(IntPtr options, IntPtr data, IntPtr length, ushort flags)
    {
        return Run(() => Options(options).TrustedCertificates.Add(new TrustedCertificate(X509CertificateLoader.LoadCertificate(Bytes(data, length)), flags)));
    }

    public static IntPtr TRN_VerificationOptionsAddTrustedCertificateUString(IntPtr options, IntPtr path, ushort flags)
    {
        return Run(() => Options(options).TrustedCertificates.Add(new TrustedCertificate(X509CertificateLoader.LoadCertificateFromFile(HandleTable.Get<string>(path)), flags)));
    }

    /// <summary>
    /// Takes every certificate of a P7C (PKCS #7) bundle, with the default trust.
    /// </summary>
    public static IntPtr TRN_VerificationOptionsAddTrustedCertificates(IntPtr options, IntPtr data, IntPtr length)
    {
        return Run(() =>
        {
            SignedCms bundle = new SignedCms();
            bundle.Decode(Bytes(data, length));
            Options(options).TrustedCertificates.AddRange(bundle.Certificates.Select(certificate => new TrustedCertificate(certificate, DefaultTrust)));
        });
    }

    public static IntPtr TRN_VerificationOptionsLoadTrustList(IntPtr options, IntPtr fdf)
    {
        // The handle must hold a list of trusted certificates here, whereas PDFNet's LoadTrustList
        // reads the trust list out of an FDF document.
        return Run(() => Options(options).TrustedCertificates.AddRange(HandleTable.Get<List<TrustedCertificate>>(fdf)));
    }

    public static IntPtr TRN_VerificationOptionsEnableModificationVerification(IntPtr options, bool on)
    {
        return Run(() => Options(options).ModificationVerification = on);
    }

    public static IntPtr TRN_VerificationOptionsEnableDigestVerification(IntPtr options, bool on)
    {
        return Run(() => Options(options).DigestVerification = on);
    }

    public static IntPtr TRN_VerificationOptionsEnableTrustVerification(IntPtr options, bool on)
    {
        return Run(() => Options(options).TrustVerification = on);
    }

    public static IntPtr TRN_VerificationOptionsEnableOnlineCRLRevocationChecking(IntPtr options, bool on)
    {
        return Run(() => Options(options).OnlineCRLRevocationChecking = on);
    }

    public static IntPtr TRN_VerificationOptionsEnableOnlineOCSPRevocationChecking(IntPtr options, bool on)
    {
        return Run(() => Options(options).OnlineOCSPRevocationChecking = on);
    }

    /// <summary>
    /// Online revocation checking covers both CRL and OCSP.
    /// </summary>
    public static IntPtr TRN_VerificationOptionsEnableOnlineRevocationChecking(IntPtr options, bool on)
    {
        return Run(() => Options(options).OnlineCRLRevocationChecking = Options(options).OnlineOCSPRevocationChecking = on);
    }

    private static TimestampingSettings Timestamping(IntPtr configuration)
    {
        return HandleTable.Get<TimestampingSettings>(configuration);
    }

    public static IntPtr TRN_TimestampingConfigurationCreateFromURL(IntPtr url, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(new TimestampingSettings { Url = HandleTable.Get<string>(url) }), ref result);
    }

    public static IntPtr TRN_TimestampingConfigurationDestroy(IntPtr configuration)
    {
        return Destroy<TimestampingSettings>(configuration);
    }

    public static IntPtr TRN_TimestampingConfigurationSetTimestampAuthorityServerURL(IntPtr configuration, IntPtr url)
    {
        return Run(() => Timestamping(configuration).Url = HandleTable.Get<string>(url));
    }

    public static IntPtr TRN_TimestampingConfigurationSetTimestampAuthorityServerUsername(IntPtr configuration, IntPtr username)
    {
        return Run(() => Timestamping(configuration).Username = HandleTable.Get<string>(username));
    }

    public static IntPtr TRN_TimestampingConfigurationSetTimestampAuthorityServerPassword(IntPtr configuration, IntPtr password)
    {
        return Run(() => Timestamping(configuration).Password = HandleTable.Get<string>(password));
    }

    public static IntPtr TRN_TimestampingConfigurationSetUseNonce(IntPtr configuration, bool use_nonce)
    {
        return Run(() => Timestamping(configuration).UseNonce = use_nonce);
    }

    /// <summary>
    /// Sends an RFC 3161 timestamp request to the TSA and checks its answer: the token must match the
    /// request (and its nonce), its signature must hold and, with trust verification on, its signer
    /// must chain to a trusted certificate of the options.
    /// </summary>
    public static IntPtr TRN_TimestampingConfigurationTestConfiguration(IntPtr configuration, IntPtr options, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(TestTimestamping(Timestamping(configuration), Options(options))), ref result);
    }

    private static TimestampingTest TestTimestamping(TimestampingSettings settings, VerificationSettings options)
    {
        byte[] probe = Encoding.UTF8.GetBytes("PDFNet timestamping test " + DateTime.UtcNow.ToString("o"));
        Rfc3161TimestampRequest request = Rfc3161TimestampRequest.CreateFromData(probe, HashAlgorithmName.SHA256,
            nonce: settings.UseNonce ? RandomNumberGenerator.GetBytes(8) : null, requestSignerCertificates: true);
        byte[] answer;
        try
        {
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) })
            using (HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, settings.Url))
            {
                message.Content = new ByteArrayContent(request.Encode());
                message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/timestamp-query");
                if (!string.IsNullOrEmpty(settings.Username))
                {
                    message.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                        Convert.ToBase64String(Encoding.UTF8.GetBytes(settings.Username + ":" + settings.Password)));
                }
                using (HttpResponseMessage response = client.Send(message))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        return new TimestampingTest(false, "The timestamp authority answered HTTP " + (int)response.StatusCode, null);
                    }
                    answer = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                }
            }
        }
        catch (Exception e) when (e is HttpRequestException || e is InvalidOperationException || e is UriFormatException || e is TaskCanceledException)
        {
            return new TimestampingTest(false, "Could not reach the timestamp authority at " + settings.Url + ": " + e.Message, null);
        }
        Rfc3161TimestampToken token;
        try
        {
            token = request.ProcessResponse(answer, out _);
        }
        catch (CryptographicException e)
        {
            return new TimestampingTest(false, "The timestamp authority's response was refused: " + e.Message, null);
        }
        X509Certificate2Collection trusted = new X509Certificate2Collection(options.TrustedCertificates.Select(entry => entry.Certificate).ToArray());
        if (!token.VerifySignatureForData(probe, out X509Certificate2 signer, trusted))
        {
            return new TimestampingTest(false, "The timestamp token's signature does not verify", token);
        }
        if (options.TrustVerification)
        {
            using (X509Chain chain = new X509Chain())
            {
                chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
                chain.ChainPolicy.CustomTrustStore.AddRange(trusted);
                chain.ChainPolicy.RevocationMode = options.OnlineCRLRevocationChecking || options.OnlineOCSPRevocationChecking
                    ? X509RevocationMode.Online : X509RevocationMode.NoCheck;
                if (!chain.Build(signer))
                {
                    return new TimestampingTest(false, "The timestamp authority's certificate " + signer.Subject + " is not trusted", token);
                }
            }
        }
        return new TimestampingTest(true, "The timestamp authority at " + settings.Url + " answered with a valid timestamp", token);
    }

    private static TimestampingTest TestResult(IntPtr test)
    {
        return HandleTable.Get<TimestampingTest>(test);
    }

    public static IntPtr TRN_TimestampingTestResultDestroy(IntPtr test)
    {
        return Destroy<TimestampingTest>(test);
    }

    public static IntPtr TRN_TimestampingTestResultGetStatus(IntPtr test, ref bool result)
    {
        return Run(() => TestResult(test).Status, ref result);
    }

    public static IntPtr TRN_TimestampingTestResultGetString(IntPtr test, ref IntPtr result)
    {
        return Text(() => TestResult(test).Text, ref result);
    }

    public static IntPtr TRN_TimestampingTestResultHasResponseVerificationResult(IntPtr test, ref bool result)
    {
        return Run(() => TestResult(test).Response != null, ref result);
    }

    public static IntPtr TRN_TimestampingTestResultGetResponseVerificationResult(IntPtr test, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(TestResult(test).Response ?? throw new PDFNetException("The test has no response verification result")), ref result);
    }

    private static TrustResult Trust(IntPtr trust)
    {
        return HandleTable.Get<TrustResult>(trust);
    }

    public static IntPtr TRN_TrustVerificationResultDestroy(IntPtr trust)
    {
        return Destroy<TrustResult>(trust);
    }

    public static IntPtr TRN_TrustVerificationResultWasSuccessful(IntPtr trust, ref bool result)
    {
        return Run(() => Trust(trust).Successful, ref result);
    }

    public static IntPtr TRN_TrustVerificationResultGetResultString(IntPtr trust, ref IntPtr result)
    {
        return Text(() => Trust(trust).Text, ref result);
    }

    public static IntPtr TRN_TrustVerificationResultGetTimeOfTrustVerification(IntPtr trust, ref IntPtr result)
    {
        return Run(() => new IntPtr(Trust(trust).TimeOfTrustVerification), ref result);
    }

    public static IntPtr TRN_TrustVerificationResultGetTimeOfTrustVerificationEnum<TMode>(IntPtr trust, ref TMode result) where TMode : struct, Enum
    {
        return Run(() => (TMode)Enum.ToObject(typeof(TMode), Trust(trust).TimeMode), ref result);
    }

    public static IntPtr TRN_TrustVerificationResultHasEmbeddedTimestampVerificationResult(IntPtr trust, ref bool result)
    {
        return Run(() => Trust(trust).EmbeddedTimestamp != null, ref result);
    }

    public static IntPtr TRN_TrustVerificationResultGetEmbeddedTimestampVerificationResult(IntPtr trust, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(Trust(trust).EmbeddedTimestamp ?? throw new PDFNetException("There is no embedded timestamp verification result")), ref result);
    }

    public static IntPtr TRN_TrustVerificationResultGetCertPath(IntPtr trust, ref IntPtr result)
    {
        return Run(() => Vector(Trust(trust).CertPath.Select(certificate => HandleTable.Add(certificate))), ref result);
    }

    private static ReflowContent Reflow(IntPtr reflow)
    {
        return HandleTable.Get<ReflowContent>(reflow);
    }

    public static IntPtr TRN_ReflowDestroy(IntPtr reflow)
    {
        return Destroy<ReflowContent>(reflow);
    }

    public static IntPtr TRN_ReflowGetHtml(IntPtr reflow, ref IntPtr result)
    {
        return Text(() => Reflow(reflow).Html, ref result);
    }

    public static IntPtr TRN_ReflowGetAnnot(IntPtr reflow, IntPtr id, ref IntPtr result)
    {
        return Text(() =>
        {
            string key = HandleTable.Get<string>(id);
            return Reflow(reflow).Annots.TryGetValue(key, out string json) ? json : throw new PDFNetException("No annotation with id " + key);
        }, ref result);
    }

    /// <summary>
    /// Adds the annotation under the "id" of its JSON, or replaces the one with that id; returns the id.
    /// </summary>
    public static IntPtr TRN_ReflowSetAnnot(IntPtr reflow, IntPtr json, ref IntPtr result)
    {
        return Text(() =>
        {
            string text = HandleTable.Get<string>(json);
            using (JsonDocument document = JsonDocument.Parse(text))
            {
                if (!document.RootElement.TryGetProperty("id", out JsonElement id))
                {
                    throw new PDFNetException("The annotation JSON has no id");
                }
                Reflow(reflow).Annots[id.ToString()] = text;
                return id.ToString();
            }
        }, ref result);
    }

    private static GlyphRun Shaped(IntPtr shaped)
    {
        return HandleTable.Get<GlyphRun>(shaped);
    }

    private static int Glyph(IntPtr shaped, uint index)
    {
        if (index >= Shaped(shaped).Glyphs.Length)
        {
            throw new PDFNetException("Glyph index " + index + " is out of range");
        }
        return (int)index;
    }

    public static IntPtr TRN_ShapedTextDestroy(IntPtr shaped)
    {
        return Destroy<GlyphRun>(shaped);
    }

    public static IntPtr TRN_ShapedTextGetScale(IntPtr shaped, ref double result)
    {
        return Run(() => Shaped(shaped).Scale, ref result);
    }

    public static IntPtr TRN_ShapedTextGetShapingStatus<TStatus>(IntPtr shaped, ref TStatus result) where TStatus : struct, Enum
    {
        return Run(() => (TStatus)Enum.ToObject(typeof(TStatus), Shaped(shaped).ShapingStatus), ref result);
    }

    public static IntPtr TRN_ShapedTextGetFailureReason<TReason>(IntPtr shaped, ref TReason result) where TReason : struct, Enum
    {
        return Run(() => (TReason)Enum.ToObject(typeof(TReason), Shaped(shaped).FailureReason), ref result);
    }

    public static IntPtr TRN_ShapedTextGetText(IntPtr shaped, ref IntPtr result)
    {
        return Text(() => Shaped(shaped).Text, ref result);
    }

    public static IntPtr TRN_ShapedTextGetNumGlyphs(IntPtr shaped, ref int result)
    {
        return Run(() => Shaped(shaped).Glyphs.Length, ref result);
    }

    public static IntPtr TRN_ShapedTextGetGlyph(IntPtr shaped, uint index, ref uint result)
    {
        return Run(() => Shaped(shaped).Glyphs[Glyph(shaped, index)], ref result);
    }

    public static IntPtr TRN_ShapedTextGetGlyphXPos(IntPtr shaped, uint index, ref double result)
    {
        return Run(() => Shaped(shaped).XPositions[Glyph(shaped, index)], ref result);
    }

    public static IntPtr TRN_ShapedTextGetGlyphYPos(IntPtr shaped, uint index, ref double result)
    {
        return Run(() => Shaped(shaped).YPositions[Glyph(shaped, index)], ref result);
    }
}
