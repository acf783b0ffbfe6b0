using System;
namespace pdftron
{
namespace Common
{
/// <summary>
/// A generic iterator over a native collection. Users are provided with methods
/// to read the current element, advance to the next one and check whether
/// more elements remain.
/// PDFNetException is raised if Next() or HasNext() is invoked on an
/// iterator that has no native implementation.
/// </summary>
  /// <typeparam name="T">the class type of the iterator</typeparam>
public abstract class Iterator<T> : IDisposable
{
  /// <summary>
  /// Zero means there is no native iterator; Next and HasNext throw in that state instead of
  /// calling native code.
  /// </summary>
  internal IntPtr mp_impl = IntPtr.Zero;
  internal Iterator()
  {
    mp_impl = IntPtr.Zero;
  }
  internal Iterator(IntPtr impl)
  {
    mp_impl = impl;
  }
  ~Iterator()
  {
    Dispose(false);
  }
  public void Dispose()
  {
    Dispose(true);
    // After an explicit Dispose the finalizer is unnecessary, so it is suppressed.
    GC.SuppressFinalize(this);
  }
  protected virtual void Dispose(bool disposing)
  {
    // Destroy reads mp_impl, so it must run before the field is zeroed. If Destroy throws, the
    // handle stays set.
    if (mp_impl != IntPtr.Zero)
    {
      Destroy();
      mp_impl = IntPtr.Zero;
    }
  }
  internal void Destroy()
  {
    PDFNetException.REX(PDFNetPINVOKE.TRN_IteratorDestroy(mp_impl));
  }
  /// <summary>
  /// Gets the current element of the iterator
  /// </summary>
  /// <returns>the current element of the iterator</returns>
  public abstract T Current();
  /// <summary>
  /// Advances the iterator to the next element
  /// </summary>
  public void Next()
  {
    {
      // Checked before the native call so that a zero handle never reaches TRN_IteratorNext.
      if (mp_impl == IntPtr.Zero)
        throw new PDFNetException();

      PDFNetException.REX(PDFNetPINVOKE.TRN_IteratorNext(mp_impl));
    }
  }
  /// <summary>
  /// Checks if the iterator has more elements
  /// </summary>
  /// <returns>true if the iterator has more elements, false otherwise</returns>
  public bool HasNext()
  {
    {
      if (mp_impl == IntPtr.Zero)
        throw new PDFNetException();
      bool result = false;
      PDFNetException.REX(PDFNetPINVOKE.TRN_IteratorHasNext(mp_impl, ref result));
      return result;
    }
  }
  /// <summary>
  /// Assigns the right hand side iterator to the left hand side iterator
  /// </summary>
  /// <param name="other">the right hand side of the operator</param>
  /// <returns>the left hand side of the operator after assignment</returns>
  public Iterator<T> op_Assign(Iterator<T> other)
  {
    // The handle is passed by ref so the native side can write into it. The method returns this so
    // calls can be chained, and a null other throws before the native call.
    PDFNetException.REX(PDFNetPINVOKE.TRN_IteratorAssign(other.mp_impl, ref mp_impl));
    return this;
  }
}

} // Common
} // pdftron
