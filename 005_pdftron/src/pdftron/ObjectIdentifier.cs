using System;
using pdftron.Common;
namespace pdftron
{
namespace Crypto
{

/// <summary>
/// A class representing a (non empty) list of non-negative integers uniquely
/// identifying an ASN.1 object.
/// Reference: http://www.itu.int/en/ITU-T/asn1/Pages/introduction.aspx,
/// http://www.oss.com/asn1/resources/asn1-made-simple/asn1-quick-reference.html
/// An ObjectIdentifier may be seen as an Object Id (often abbreviated as OID).
/// OIDs are used in the PDF secutiry architecture to refine the way how documents
/// are protected. For example:
///   IdentityProperties can be used to uniquely identify a publisher of certificates, or a
///   given identity of a person,
///   AttributeMapEntries contain mapping from ASN.1 OIDs to arbitrary attribute names in PDF.
///   SubFilterIds can be used to signal a special format of encoded PKCS #7 data.
///   (see ISO 32002:2008 12.8.3.3 PKCS#7 compatible signatures).
///   TimeStampMgr` use Oids as hints of what mechanisms are available for verification.
///   Object Identifiers used in web standards: (OID.1.3.6.1.5.5.7) describe the structure
///   of X.509 certificates.
///   OIDs can also be used to identify Legal Attestation Qualifiers found in PDF
///   references in regulations developed for Electronic signature use.
/// </summary>
public class ObjectIdentifier : IDisposable
{
  // Pointer to the implementation.
  // WARNING: do not attempt to set or modify it's value.
  internal IntPtr m_impl = IntPtr.Zero;

  /// <summary>
  /// Takes ownership of an existing native handle; Destroy frees it, and the finalizer also calls
  /// Destroy if it was never disposed.
  /// </summary>
  public ObjectIdentifier(IntPtr impl_ptr)
  {
    m_impl = impl_ptr;
  }
  /// <summary>
  /// Dispose does not suppress finalization, so this still runs after Dispose; the zeroed handle
  /// makes it do nothing.
  /// </summary>
  ~ObjectIdentifier()
  {
    Dispose(false);
  }
  public void Dispose()
  {
    Dispose(true);
  }
  protected virtual void Dispose(bool disposing)
  {
    Destroy();
  }
  /// <summary>
  /// Destroys the ObjectIdentifier
  /// </summary>
  public void Destroy()
  {
    // The field is zeroed before the native destroy call, so a second Destroy, a Dispose or a
    // later finalizer run finds zero and skips the call. The handle is freed at most once, even if
    // the native call throws.
    if (m_impl != IntPtr.Zero)
    {
      IntPtr tmp_impl = m_impl;
      m_impl = IntPtr.Zero;
      PDFNetException.REX(PDFNetPINVOKE.TRN_ObjectIdentifierDestroy(tmp_impl));
    }
  }
  /// <summary>
  /// Return a list of non-negative integers defining this ObjectIdentifier.
  /// Such list may also be seen as an ASN.1 OID. To learn more about ASN.1 read:
  /// https://www.itu.int/ITU-T/studygroups/com17/languages/X.680-0207.pdf
  /// https://www.itu.int/rec/dologin_pub.asp?lang=e&amp;id=T-REC-X.690-201508-I!!PDF-E&amp;type=items
  /// alternatively they can be seen as a dot notation of these set of numbers, for example:
  /// {1, 2, 840, 113549, 3, 3, 7}
  /// {iso(1) member-body(2) us(840) rsadsi(113549) encryptionAlgorithm(3) des-cbc(3) RC2-CBC(7)}
  /// or
  /// iso(1).member-body(2).us(840).rsadsi(113549).encryptionAlgorithm(3).des-cbc(3).RC2-CBC(7)
  /// or
  /// 1.2.840.113549.3.3.7
  /// </summary>
  /// <returns>array of integers</returns>
  public uint[] GetRawValue()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_ObjectIdentifierGetRawValue(m_impl, ref result));
    IntPtr result_vector_size = IntPtr.Zero;
    // The native call hands back a vector handle; its size and elements are read through the
    // generic vector calls, one call per element.
    PDFNetPINVOKE.TRN_VectorGetSize(result, ref result_vector_size);
    uint[] result_array = new uint[(int)result_vector_size];
    for (int j = 0; j < (int)result_vector_size; ++j)
    {
      IntPtr result_vec = IntPtr.Zero;
      PDFNetPINVOKE.TRN_VectorGetAt(result, (IntPtr)j, ref result_vec);
      // Each arc comes back in a pointer-sized slot and is narrowed through int to uint. For
      // 1.2.840.113549 the array holds {1, 2, 840, 113549}.
      result_array[j] = (uint)(int)result_vec;
    }
    // The vector is released only after every element has been copied into the managed array.
    PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result);
    return result_array;
  }

  /// <summary>
  /// Several well known OIDs found in X.520 Attribute Type description, ITTI-T
  /// Recommendation X.520 (October 2012). URL: http://www.itu.int/rec/T-REC-X.520/en
  /// </summary>
  public enum Predefined
  {
    // 2.5.4.3
    e_common_name				= 0,
    // 2.5.4.4
    e_surname				= 1,
    // 2.5.4.6
    e_country_name			= 2,
    // 2.5.4.7
    e_locality_name			= 3,
    // 2.5.4.8
    e_state_or_province_name	= 4,
    // 2.5.4.9
    e_street_address			= 5,
    // 2.5.4.10
    e_organization_name			= 6,
    // 2.5.4.11
    e_organizational_unit_name	= 7
  }

/// <summary>
/// Constructs an Object Identifier from one of the pre-defined OIDs
/// </summary>
/// <param name="in_oid_enum">predefined OID</param>
public
  ObjectIdentifier(Predefined in_oid_enum)
  {
    // The enum travels to the native side as its integer value (e_common_name as 0 up to
    // e_organizational_unit_name as 7). Renumbering Predefined changes which OID is built.
    IntPtr ptr_in_oid_enum = (IntPtr)(int)in_oid_enum;
    PDFNetException.REX(PDFNetPINVOKE.TRN_ObjectIdentifierCreateFromPredefined(
      ref ptr_in_oid_enum,
      ref m_impl));
  }
/// <summary>
/// Constructs a custom Object Identifier from the vector. Since ASN.1 encoding rules don't
/// allow encoding the OID (see mentioned above) a standard reference (reference [0]) should
/// be consulted.
/// </summary>
/// <param name="in_arr">OID (non-empty) vector</param>
public
  ObjectIdentifier(int[] in_arr)
  {
    // The buffer holds Length * sizeof(int) bytes, so {1, 2, 840, 113549} needs 16 bytes. A null
    // array throws here, before any native call.
    IntPtr ptr_in_arr = System.Runtime.InteropServices.Marshal.AllocHGlobal(in_arr.Length * sizeof(int));
    try
    {
    System.Runtime.InteropServices.Marshal.Copy(in_arr, 0, ptr_in_arr, in_arr.Length);
    // The length passed is the element count, not the byte size of the buffer.
    PDFNetException.REX(PDFNetPINVOKE.TRN_ObjectIdentifierCreateFromIntArray(
      ref ptr_in_arr,
      (IntPtr)in_arr.Length,
      ref m_impl));
    }
    finally
    {
      System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr_in_arr);
    }
  }
};

} // Crypto
} // pdftron
