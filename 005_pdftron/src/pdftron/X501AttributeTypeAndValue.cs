using System;
using pdftron.Common;
namespace pdftron
{
namespace Crypto
{

/// <summary>
/// A pair AttributeType and AttributeValue, where AttributeType is an identifier
/// describing the expected type of the AttributeValue
/// </summary>
public class X501AttributeTypeAndValue : IDisposable
{
  // Pointer to the implementation.
  // WARNING: do not attempt to set or modify it's value.
  internal IntPtr m_impl = IntPtr.Zero;

  /// <summary>
  /// Takes ownership of the native handle; Destroy frees it once and then zeroes the field.
  /// </summary>
  public X501AttributeTypeAndValue(IntPtr impl_ptr)
  {
    m_impl = impl_ptr;
  }
  ~X501AttributeTypeAndValue()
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

  public void Destroy()
  {
    // Zeroing before the native call stops the finalizer or a repeated Destroy from freeing the
    // handle twice.
    if (m_impl != IntPtr.Zero)
    {
      IntPtr tmp_impl = m_impl;
      m_impl = IntPtr.Zero;
      PDFNetException.REX(PDFNetPINVOKE.TRN_X501AttributeTypeAndValueDestroy(tmp_impl));
    }
  }
  /// <summary>
  /// Get this pair's ASN.1 Object Identifier
  /// </summary>
  /// <returns>ASN.1's Object Identifier of this pair</returns>
  public ObjectIdentifier GetAttributeTypeOID()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X501AttributeTypeAndValueGetAttributeTypeOID(m_impl, ref result));
    // The returned ObjectIdentifier owns a separate handle, and the caller is responsible for
    // disposing it.
    return new ObjectIdentifier(result);
  }
  /// <summary>
  /// Get the attribute value as a string. The serialization to string is done as in:
  ///   ITU-T Recommendation X.520 (October 2012)
///    http://www.itu.int/rec/T-REC-X.520/en
///
///    This is implemented for some of the predefined string classes
///    (PrintableString, IA5String, UTF8String, NumericString, TeletexString) and will
///    throw an exception for other AttributeValue types.
///    The caller can use the OID to
///    figure out what's expected to use as a return string and DER (or BER to
///    read the raw bytes if needed. See more serialization methods in X.509 spec.
/// </summary>
/// <returns>string representation of the object identifier</returns>
public string GetStringValue()
{
  // The UString starts empty and the native call fills it through mp_impl; the string is converted
  // only after that call returns.
  pdftron.trn.UString result = new pdftron.trn.UString();
  PDFNetException.REX(PDFNetPINVOKE.TRN_X501AttributeTypeAndValueGetStringValue(m_impl, ref result.mp_impl));
  return result.ConvToManagedStr();
}
};

} // Crypto
} // pdftron
