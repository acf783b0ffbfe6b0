using System;
using pdftron.Common;
namespace pdftron
{
namespace Crypto
{

/// <summary>
/// The ASN.1 DER encoding of the X.501 DistinguishedName according to X.690 (08/15) as specified
/// in ITU-T X.509 (10/16)
/// </summary>
public class X501DistinguishedName : IDisposable
{
  // Pointer to the implementation.
  // WARNING: do not attempt to set or modify it's value.
  internal IntPtr m_impl = IntPtr.Zero;

  /// <summary>
  /// Takes ownership of the native handle; Destroy frees it once.
  /// </summary>
  public X501DistinguishedName(IntPtr impl_ptr)
  {
    m_impl = impl_ptr;
  }
  ~X501DistinguishedName()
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
    // Clearing the field first makes repeated Destroy, Dispose and finalizer calls no-ops.
    if (m_impl != IntPtr.Zero)
    {
      IntPtr tmp_impl = m_impl;
      m_impl = IntPtr.Zero;
      PDFNetException.REX(PDFNetPINVOKE.TRN_X501DistinguishedNameDestroy(tmp_impl));
    }
  }
  /// <summary>
  /// Determine if the Distinguished name has the attribute denoted by a given Object Id.
  /// </summary>
  /// <returns>true if the attribute is contained in this name</returns>
  public bool HasAttribute(ObjectIdentifier in_oid)
  {
    bool result = false;
    // The OID is only borrowed for the call; the caller still owns and disposes it. A null in_oid
    // throws before the native call.
    PDFNetException.REX(PDFNetPINVOKE.TRN_X501DistinguishedNameHasAttribute(m_impl, in_oid.m_impl, ref result));
    return result;
  }
  /// <summary>
  /// A distinguished name is a collection of X.501 attributes. Since a single attribute
  /// type can appear multiple times (e.g. each attribute contains one item),
  /// GetStringValuesForAttribute method should be called to obtain all
  /// string representations for a single ObjectIdentifier.
  /// </summary>
  /// <param name="in_oid">the Object Identifier of the attribute</param>
  /// <returns>all string values of the attribute</returns>
  public string[] GetStringValuesForAttribute(ObjectIdentifier in_oid)
  {
    IntPtr result_vector_ptr = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X501DistinguishedNameGetStringValuesForAttribute(m_impl, in_oid.m_impl, ref result_vector_ptr));

    IntPtr result_vector_ptr_size = IntPtr.Zero;
    PDFNetPINVOKE.TRN_VectorGetSize(result_vector_ptr, ref result_vector_ptr_size);
    // The count comes from the native vector. When no value matches, the count is zero and the
    // result is an empty array rather than null.
    int str_count = result_vector_ptr_size.ToInt32();

    string[] result_vector = new string[str_count];
    for (int j = 0; j < str_count; ++j)
    {
      IntPtr result_vec = IntPtr.Zero;
      PDFNetPINVOKE.TRN_VectorGetAt(result_vector_ptr, new IntPtr(j), ref result_vec);
      // Each element is a native string handle, wrapped in a UString only to convert it to a
      // managed string.
      result_vector[j] = new pdftron.trn.UString(result_vec).ConvToManagedStr();
    }
    // The vector is released only after all strings have been converted.
    PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result_vector_ptr);
    return result_vector;
  }
  /// <summary>
  /// Get all X501 attributes contained in this DN. Attributes are a pair of an unique object
  /// identifier and an X501AttributeValue. The attribute value may be seen as a temmplate instance
  /// in the sense of the C++ programming language.
  /// </summary>
  /// <returns>all X501 attributes</returns>
  public X501AttributeTypeAndValue[] GetAllAttributesAndValues()
  {
    IntPtr result_vector_ptr = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_X501DistinguishedNameGetAllAttributesAndValues(m_impl, ref result_vector_ptr));
    IntPtr result_vector_size = IntPtr.Zero;
    PDFNetPINVOKE.TRN_VectorGetSize(result_vector_ptr, ref result_vector_size);
    X501AttributeTypeAndValue[] result_array = new X501AttributeTypeAndValue[(int)result_vector_size];
    for (int j = 0; j < (int)result_vector_size; ++j)
    {
      IntPtr result_vec = IntPtr.Zero;
      PDFNetPINVOKE.TRN_VectorGetAt(result_vector_ptr, (IntPtr)j, ref result_vec);
      // Each element handle passes to its own wrapper, which destroys it on Dispose. Every
      // returned attribute must therefore be disposed separately.
      result_array[j] = new X501AttributeTypeAndValue(result_vec);
    }
    // The container is released with TRN_VectorDestroyKeepContents, and the element handles stay
    // with the wrappers built above.
    PDFNetPINVOKE.TRN_VectorDestroyKeepContents(result_vector_ptr);
    return result_array;
  }
};

} // Crypto
} // pdftron
