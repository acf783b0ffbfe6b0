// Stand-in for the PDFTron SDK's PDFNetPINVOKE: object identifiers, X.501 names and X.509 certificates.
// An OID is kept as its arcs (uint[]), a name as an X500DistinguishedName, an attribute as an
// X500RelativeDistinguishedName, a certificate as an X509Certificate2 and an extension as an X509Extension.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using pdftron.Common;
using pdftron.Native;

public static partial class PDFNetPINVOKE
{
    /// <summary>
    /// The X.520 attribute types of ObjectIdentifier.Predefined, in its order: 2.5.4.3, .4, .6 to .11.
    /// </summary>
    private static readonly uint[] PredefinedAttributeTypes = { 3, 4, 6, 7, 8, 9, 10, 11 };

    private static uint[] Arcs(string dotted)
    {
        return dotted.Split('.').Select(uint.Parse).ToArray();
    }

    private static IntPtr Vector(uint[] arcs)
    {
        return Vector(arcs.Select(arc => new IntPtr(arc)));
    }

    public static IntPtr TRN_ObjectIdentifierCreateFromPredefined(ref IntPtr in_oid_enum, ref IntPtr result)
    {
        int which = in_oid_enum.ToInt32();
        return Run(() =>
        {
            if (which < 0 || which >= PredefinedAttributeTypes.Length)
            {
                throw new PDFNetException("Unknown predefined object identifier " + which);
            }
            return HandleTable.Add(new uint[] { 2, 5, 4, PredefinedAttributeTypes[which] });
        }, ref result);
    }

    /// <summary>
    /// Reads count ints from the buffer; an OID is a non-empty list of non-negative integers.
    /// </summary>
    public static IntPtr TRN_ObjectIdentifierCreateFromIntArray(ref IntPtr in_arr, IntPtr count, ref IntPtr result)
    {
        IntPtr buffer = in_arr;
        return Run(() =>
        {
            int[] values = new int[count.ToInt32()];
            Marshal.Copy(buffer, values, 0, values.Length);
            if (values.Length == 0 || values.Any(value => value < 0))
            {
                throw new PDFNetException("An object identifier is a non-empty list of non-negative integers");
            }
            return HandleTable.Add(values.Select(value => (uint)value).ToArray());
        }, ref result);
    }

    public static IntPtr TRN_ObjectIdentifierDestroy(IntPtr oid)
    {
        return Destroy<uint[]>(oid);
    }

    public static IntPtr TRN_ObjectIdentifierGetRawValue(IntPtr oid, ref IntPtr result)
    {
        return Run(() => Vector(HandleTable.Get<uint[]>(oid)), ref result);
    }

    public static IntPtr TRN_X501AttributeTypeAndValueDestroy(IntPtr attribute)
    {
        return Destroy<X500RelativeDistinguishedName>(attribute);
    }

    public static IntPtr TRN_X501AttributeTypeAndValueGetAttributeTypeOID(IntPtr attribute, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(Arcs(HandleTable.Get<X500RelativeDistinguishedName>(attribute).GetSingleElementType().Value)), ref result);
    }

    /// <summary>
    /// Only string-typed values (PrintableString, UTF8String...) have a string form.
    /// </summary>
    public static IntPtr TRN_X501AttributeTypeAndValueGetStringValue(IntPtr attribute, ref IntPtr result)
    {
        return Text(() => HandleTable.Get<X500RelativeDistinguishedName>(attribute).GetSingleElementValue()
            ?? throw new PDFNetException("The attribute value is not a string type"), ref result);
    }

    public static IntPtr TRN_X501DistinguishedNameDestroy(IntPtr name)
    {
        return Destroy<X500DistinguishedName>(name);
    }

    private static X500RelativeDistinguishedName[] Attributes(IntPtr name)
    {
        return HandleTable.Get<X500DistinguishedName>(name).EnumerateRelativeDistinguishedNames().ToArray();
    }

    private static X500RelativeDistinguishedName[] Attributes(IntPtr name, IntPtr oid)
    {
        uint[] arcs = HandleTable.Get<uint[]>(oid);
        return Attributes(name).Where(rdn => Arcs(rdn.GetSingleElementType().Value).SequenceEqual(arcs)).ToArray();
    }

    public static IntPtr TRN_X501DistinguishedNameHasAttribute(IntPtr name, IntPtr oid, ref bool result)
    {
        return Run(() => Attributes(name, oid).Length > 0, ref result);
    }

    public static IntPtr TRN_X501DistinguishedNameGetStringValuesForAttribute(IntPtr name, IntPtr oid, ref IntPtr result)
    {
        return Run(() => Vector(Attributes(name, oid).Select(rdn => HandleTable.Add(rdn.GetSingleElementValue() ?? string.Empty))), ref result);
    }

    public static IntPtr TRN_X501DistinguishedNameGetAllAttributesAndValues(IntPtr name, ref IntPtr result)
    {
        return Run(() => Vector(Attributes(name).Select(rdn => HandleTable.Add(rdn))), ref result);
    }

    private static X509Certificate2 Certificate(IntPtr certificate)
    {
        return HandleTable.Get<X509Certificate2>(certificate);
    }

    public static IntPtr TRN_X509CertificateDestroy(IntPtr certificate)
    {
        return Destroy<X509Certificate2>(certificate);
    }

    public static IntPtr TRN_X509CertificateGetIssuerField(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(Certificate(certificate).IssuerName), ref result);
    }

    public static IntPtr TRN_X509CertificateGetSubjectField(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(Certificate(certificate).SubjectName), ref result);
    }

    public static IntPtr TRN_X509CertificateGetNotBeforeEpochTime(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => new IntPtr(new DateTimeOffset(Certificate(certificate).NotBefore).ToUnixTimeSeconds()), ref result);
    }

    public static IntPtr TRN_X509CertificateGetNotAfterEpochTime(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => new IntPtr(new DateTimeOffset(Certificate(certificate).NotAfter).ToUnixTimeSeconds()), ref result);
    }

    /// <summary>
    /// The version as encoded: 0 for v1 up to 2 for v3.
    /// </summary>
    public static IntPtr TRN_X509CertificateGetRawX509VersionNumber(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => new IntPtr(Certificate(certificate).Version - 1), ref result);
    }

    public static IntPtr TRN_X509CertificateToString(IntPtr certificate, ref IntPtr result)
    {
        return Text(() => Certificate(certificate).ToString(true), ref result);
    }

    /// <summary>
    /// The digest of the DER certificate in hex, by DigestAlgorithm.Type (0 SHA-1 to 3 SHA-512).
    /// </summary>
    public static IntPtr TRN_X509CertificateGetFingerprint(IntPtr certificate, ref IntPtr in_digest_algorithm, ref IntPtr result)
    {
        int algorithm = in_digest_algorithm.ToInt32();
        return Text(() =>
        {
            HashAlgorithmName[] names = { HashAlgorithmName.SHA1, HashAlgorithmName.SHA256, HashAlgorithmName.SHA384, HashAlgorithmName.SHA512 };
            if (algorithm < 0 || algorithm >= names.Length)
            {
                throw new PDFNetException("Digest algorithm " + algorithm + " is not supported for fingerprints");
            }
            return Certificate(certificate).GetCertHashString(names[algorithm]);
        }, ref result);
    }

    public static IntPtr TRN_X509CertificateGetSerialNumber(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => Vector(Certificate(certificate).SerialNumberBytes.ToArray()), ref result);
    }

    public static IntPtr TRN_X509CertificateGetExtensions(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => Vector(Certificate(certificate).Extensions.Cast<X509Extension>().Select(extension => HandleTable.Add(extension))), ref result);
    }

    public static IntPtr TRN_X509CertificateGetData(IntPtr certificate, ref IntPtr result)
    {
        return Run(() => Vector(Certificate(certificate).RawData), ref result);
    }

    public static IntPtr TRN_X509ExtensionDestroy(IntPtr extension)
    {
        return Destroy<X509Extension>(extension);
    }

    public static IntPtr TRN_X509ExtensionIsCritical(IntPtr extension, ref bool result)
    {
        return Run(() => HandleTable.Get<X509Extension>(extension).Critical, ref result);
    }

    public static IntPtr TRN_X509ExtensionGetObjectIdentifier(IntPtr extension, ref IntPtr result)
    {
        return Run(() => HandleTable.Add(Arcs(HandleTable.Get<X509Extension>(extension).Oid.Value)), ref result);
    }

    public static IntPtr TRN_X509ExtensionToString(IntPtr extension, ref IntPtr result)
    {
        return Text(() => HandleTable.Get<X509Extension>(extension).Format(false), ref result);
    }

    public static IntPtr TRN_X509ExtensionGetData(IntPtr extension, ref IntPtr result)
    {
        return Run(() => Vector(HandleTable.Get<X509Extension>(extension).RawData), ref result);
    }
}
