using System;
namespace pdftron
{
namespace Common
{

/// <summary>
/// The ByteRange class represents the ByteRange entry of a Signature Dictionary.
/// It represents an array of pairs of integers that specify the start and end offsets for
/// all byte sequences that were used in the hash computation for a specifc digital signature.
/// "Byte range" is a contiguous range of bytes in a file,
/// represented by a starting byte offset and a length.
/// </summary>
public class ByteRange : IDisposable
{
  // Pointer to the implementation.
  // WARNING: do not attempt to set or modify it's value.
  internal IntPtr m_impl = IntPtr.Zero;

  /// <summary>
  /// Wraps the native handle. Dispose(bool) has no body, so disposing makes no native call and
  /// leaves the handle untouched.
  /// </summary>
  public ByteRange(IntPtr impl_ptr)
  {
    m_impl = impl_ptr;
  }
  ~ByteRange()
  {
    Dispose(false);
  }
  public void Dispose()
  {
    Dispose(true);
    // The finalizer only reaches the same empty Dispose(bool), so suppressing it after an explicit
    // Dispose just skips a finalizer pass.
    GC.SuppressFinalize(this);
  }
  protected virtual void Dispose(bool disposing)
  {
  }
  /// <summary>
  /// Returns the starting offset of this ByteRange
  /// </summary>
  /// <returns>starting offset of this ByteRange</returns>
  public UInt64 GetStartOffset()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_ByteRangeGetStartOffset(m_impl, ref result));
    // The slot is read as a signed 64-bit value before the unsigned cast. A slot holding -1 would
    // come out as 18446744073709551615.
    return (UInt64)result.ToInt64();
  }
  /// <summary>
  /// Returns the ending offset of this ByteRange
  /// </summary>
  /// <returns>ending offset of this ByteRange</returns>
  public UInt64 GetEndOffset()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_ByteRangeGetEndOffset(m_impl, ref result));
    return (UInt64)result.ToInt64();
  }
  /// <summary>
  /// Returns the size of this ByteRange
  /// </summary>
  /// <returns>the size of this ByteRange</returns>
  public UInt64 GetSize()
  {
    IntPtr result = IntPtr.Zero;
    PDFNetException.REX(PDFNetPINVOKE.TRN_ByteRangeGetSize(m_impl, ref result));
    return (UInt64)result.ToInt64();
  }
};

} // Common
} // pdftron
