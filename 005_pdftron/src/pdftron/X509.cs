using System;
using pdftron.Common;
namespace pdftron
{
namespace Crypto
{

/// <summary>
/// A public key certificate
/// </summary>
public class X509Certificate : IDisposable
{
  // Pointer to the implementation.
  // WARNING: do not attempt to set or modify it's value.
  internal IntPtr m_impl = IntPtr.Zero;

  /// <summary>
  /// Takes ownership of the native handle; Destroy frees it once and zeroes the field.
  /// </summary>
  public X509Certificate(IntPtr impl_ptr)
  {
    m_impl = impl_ptr;
  }
  ~X509Certificate()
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
  /// Destroys the X509Certificate
  /// </summary>
  public void Destroy()
  {
    // Zeroing before the native call means Dispose, Destroy and the finalizer can all run without
    // freeing the handle twice.
    if (m_impl != IntPtr.Zero)
    {
      IntPtr tmp_impl = m_impl;
      m_impl = IntPtr.Zero;
      PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateDestroy(tmp_impl));
    }
  }
  /// <summary>
  /// A public-key certificate is an ASN.1 structure defined as follows [IETF RFC 5280].
  ///   Certificate ::= SEQUENCE {
  ///    tbsCertificate		TBSCertificate,
  ///    signatureAlgorithm	AlgorithmIdentifier,
  ///		signatureValue		BIT STRING  }
  ///    TBSCertificate  ::=  SEQUENCE  {
  ///     version         [0]  EXPLICIT Version DEFAULT v1,
  ///     serialNumber         CertificateSerialNumber,
  ///     signature            AlgorithmIdentifier,
  ///     issuer               Name,
  ///     validity             Validity,
  ///     subject              Name,
  ///     subjectPublicKeyInfo SubjectPublicKeyInfo,
  ///     issuerUniqueID  [1]  IMPLICIT UniqueIdentifier OPTIONAL,
  ///                          -- If present, version MUST be v2 or v3
  ///     subjectUniqueID [2]  IMPLICIT UniqueIdentifier OPTIONAL,
  ///                          -- If present, version MUST be v2 or v3
  ///     extensions      [3]  EXPLICIT Extensions OPTIONAL
  ///                          -- If present, version MUST be v3 }
  ///
  /// Return the X.501 Distinguished Name (DN) of the certificate issuer
  /// </summary>
  /// <returns>the issuer X501DistinguishedName</returns>
  public X501DistinguishedName GetIssuerField()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetIssuerField(m_impl, ref result));
    // The returned name wraps its own handle, which the caller disposes independently of this
    // certificate.
    return new X501DistinguishedName(result);
  }
  /// <summary>
  /// Return the X.501 Distinguished Name (DN) of the certificate subject
  /// </summary>
  /// <returns>the subject X501DistinguishedName</returns>
  public X501DistinguishedName GetSubjectField()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetSubjectField(m_impl, ref result));
    return new X501DistinguishedName(result);
  }
  /// <summary>
  /// Return the epoch time before which the certificate is not valid
  /// </summary>
  /// <returns>the not valid before epoch time</returns>
  public long GetNotBeforeEpochTime()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetNotBeforeEpochTime(m_impl, ref result));
    // The value arrives in a pointer-sized slot; ToInt64 reads the whole slot whatever the process
    // pointer size.
    return result.ToInt64();
  }
  /// <summary>
  /// Return the epoch time after which the certificate is not valid
  /// </summary>
  /// <returns>the not valid after epoch time</returns>
  public long GetNotAfterEpochTime()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetNotAfterEpochTime(m_impl, ref result));
    return result.ToInt64();
  }
  /// <summary>
  /// Returnd the raw X.509 version of the certificate
  /// </summary>
  /// <returns>raw X.509 version of the certificate</returns>
  public int GetRawX509VersionNumber()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetRawX509VersionNumber(m_impl, ref result));
    return result.ToInt32();
  }
  /// <summary>
  /// Get string info for the certificate
  /// </summary>
  /// <returns>string of certificate info</returns>
  /// 
  public string ToString()
  {
    // The native call fills the empty UString through mp_impl before it is converted.
    pdftron.trn.UString result = new pdftron.trn.UString();
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateToString(m_impl, ref result.mp_impl));
    return result.ConvToManagedStr();
  }
  /// <summary>
  /// Get fingerprint for the certificate
  /// </summary>
  /// <returns>string of certificate fingerprint</returns>
  ///
  public string GetFingerprint(DigestAlgorithm.Type in_digest_algorithm)
  {
    pdftron.trn.UString result = new pdftron.trn.UString();
    // The digest algorithm is passed as its integer value, so renumbering DigestAlgorithm.Type
    // changes which digest is requested.
    IntPtr ptr_in_digest_algorithm = (IntPtr)(int)in_digest_algorithm;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetFingerprint(m_impl, ref ptr_in_digest_algorithm, ref result.mp_impl));
    return result.ConvToManagedStr();
  }
  /// <summary>
  /// Returns Serial Number of the certificate as an array of bytes
  /// </summary>
  /// <returns>byte array of serial number</returns>
  public byte[] GetSerialNumber()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetSerialNumber(m_impl, ref result));
    IntPtr result_vector_size = IntPtr.Zero;
    PDFNetPINVOKE.TRN_VectorGetSize(result, ref result_vector_size);
    // The array length equals the native vector size; an empty vector gives an empty array, not
    // null.
    byte[] result_array = new byte[(int)result_vector_size];
    for (int j = 0; j < (int)result_vector_size; ++j)
    {
      IntPtr result_vec = IntPtr.Zero;
      PDFNetPINVOKE.TRN_VectorGetAt(result, (IntPtr)j, ref result_vec);
      // Each byte arrives widened in a pointer-sized slot, and the byte cast keeps the low 8 bits,
      // so a slot holding 255 yields 0xFF.
      result_array[j] = (byte)(int)result_vec;
    }
    // The vector is released only after every byte has been copied out.
    PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result);
    return result_array;
  }
  /// <summary>
  /// Get X.509v3 Extensions for certificate
  ///
  ///Extension fields, if present, MUST only appear if the version is 3 (Section 4.1.2.9).
  ///flag set to TRUE (matching the definition in section 4.2.), a conforming CA SHOULD mark
  ///extensions as CRITICAL if they would improve the usefulness and interoperability
  ///of certificates intended for a broad range of applications.  (See page 20 in
  ///http://tools.ietf.org/html/rfc5280)
  /// </summary>
  /// <returns>array of X509Extensions</returns>
  ///
  public X509Extension[] GetExtensions()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetExtensions(m_impl, ref result));
    IntPtr result_vector_size = IntPtr.Zero;
    PDFNetPINVOKE.TRN_VectorGetSize(result, ref result_vector_size);
    X509Extension[] result_array = new X509Extension[(int)result_vector_size];
    for (int j = 0; j < (int)result_vector_size; ++j)
    {
      IntPtr result_vec = IntPtr.Zero;
      PDFNetPINVOKE.TRN_VectorGetAt(result, (IntPtr)j, ref result_vec);
      // Each extension handle passes to its wrapper, which destroys it on Dispose; the caller
      // disposes every element.
      result_array[j] = new X509Extension(result_vec);
    }
    PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result);
    return result_array;
  }

  /// <summary>
  /// Get the whole raw certificate data as a bytestream (DER encoded)
  /// </summary>
  /// <returns>byte array of of Certificate DER</returns>
  ///
  public byte[] GetData()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509CertificateGetData(m_impl, ref result));
    IntPtr result_vector_size = IntPtr.Zero;
    PDFNetPINVOKE.TRN_VectorGetSize(result, ref result_vector_size);
    // The copy makes one native call per byte, so a 1,500-byte certificate costs 1,500
    // TRN_VectorGetAt calls.
    byte[] result_array = new byte[(int)result_vector_size];
    for (int j = 0; j < (int)result_vector_size; ++j)
    {
      IntPtr result_vec = IntPtr.Zero;
      PDFNetPINVOKE.TRN_VectorGetAt(result, (IntPtr)j, ref result_vec);
      result_array[j] = (byte)(int)result_vec;
    }
    PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result);
    return result_array;
  }
};

/// <summary>
/// X.509 extensions found in the certificate - see X.509 (10/16), Annex A.
/// </summary>
public class X509Extension : IDisposable
{
  // Pointer to the implementation.
  // WARNING: do not attempt to set or modify it's value.
  internal IntPtr m_impl = IntPtr.Zero;

  /// <summary>
  /// Takes ownership of the native handle; Destroy frees it once.
  /// </summary>
  public X509Extension(IntPtr impl_ptr)
  {
    m_impl = impl_ptr;
  }
  ~X509Extension()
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
  /// Destroys the X509Extension
  /// </summary>
  public void Destroy()
  {
    // Clearing the field first keeps a repeated Destroy or the finalizer from destroying the
    // handle again.
    if (m_impl != IntPtr.Zero)
    {
      IntPtr tmp_impl = m_impl;
      m_impl = IntPtr.Zero;
      PDFNetException.REX(PDFNetPINVOKE.TRN_X509ExtensionDestroy(tmp_impl));
    }
  }
	/// <summary>
	/// Determines if the extension is marked as critical or not.
	/// </summary>
	/// <returns>true if the extension is critical</returns>
  public bool IsCritical()
  {
    bool result = false;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X509ExtensionIsCritical(m_impl, ref result));
    return result;
  }

	/// <summary>
	/// Returns extension OID
	/// </summary>
	/// <returns>the ObjectIdentifier of this Extension</returns>
	public ObjectIdentifier GetObjectIdentifier()
	{
		IntPtr result = IntPtr.Zero;
		PDFNetException.REX(PDFNetPINVOKE.TRN_X509ExtensionGetObjectIdentifier(m_impl, ref result));
		// The returned ObjectIdentifier owns its own handle and is disposed by the caller.
		return new ObjectIdentifier(result);
	}

	/// <summary>
	/// Returns extension value in string format
	/// </summary>
	/// <returns>string of extension value</returns>
	public string ToString()
	{
		pdftron.trn.UString result = new pdftron.trn.UString();
		PDFNetException.REX(PDFNetPINVOKE.TRN_X509ExtensionToString(m_impl, ref result.mp_impl));
		return result.ConvToManagedStr();
	}

	/// <summary>
	/// Returns extension value DER encoded as a byte array
	/// </summary>
	/// <returns>DER encoded extension value</returns>
	public byte[] GetData()
	{
		IntPtr result = IntPtr.Zero;
		PDFNetException.REX(PDFNetPINVOKE.TRN_X509ExtensionGetData(m_impl, ref result));
		IntPtr result_vector_size = IntPtr.Zero;
		PDFNetPINVOKE.TRN_VectorGetSize(result, ref result_vector_size);
		// The bytes are copied one per native call, and each slot is narrowed to its low 8 bits.
		byte[] result_array = new byte[(int)result_vector_size];
		for (int j = 0; j < (int)result_vector_size; ++j)
		{
			IntPtr result_vec = IntPtr.Zero;
			PDFNetPINVOKE.TRN_VectorGetAt(result, (IntPtr)j, ref result_vec);
			result_array[j] = (byte)(int)result_vec;
		}
		PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result);
		return result_array;
	}

};

} // Crypto
} // pdftron
