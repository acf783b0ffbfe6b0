using System;

namespace pdftron.PDF {

/// <summary>
/// Represents the results of trust verification (using the PDF Trust Model).
/// 
/// This includes a number of components related to certificate path path building, revocation checking, and trust anchor matching.
/// 
/// This also covers verification of embedded timestamps.
/// </summary>
public class TrustVerificationResult : IDisposable
{
	/// <summary>
	/// A pointer to the unmanaged object.
	/// </summary>
	internal IntPtr m_impl = System.IntPtr.Zero;
	public TrustVerificationResult(IntPtr impl_ptr)
	{
		this.m_impl = impl_ptr;
	}


	~TrustVerificationResult() {
		Dispose(false);
	}
	/// <summary>
	/// Controlled manually reference deletion. Use this function
	/// only if you want to manually control the lifetime of C++ object. After 
	/// manual deletion make sure that this .NET object is no longer used.
	/// </summary>
	public void Dispose() {
		Dispose(true);
	}
	protected virtual void Dispose(bool disposing) {
		Destroy();
	}
	/// <summary>
	/// Clearing m_impl first makes a repeated Destroy, Dispose or finalizer run a no-op.
	/// </summary>
	public void Destroy() {
		if (m_impl != System.IntPtr.Zero) {
			IntPtr tmp = m_impl;
			m_impl = System.IntPtr.Zero;
			pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultDestroy(tmp));
		}
	}

			public bool WasSuccessful() {
			 bool result = false; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultWasSuccessful(m_impl, ref result));
	return result;
			 }

			public string GetResultString() {
	pdftron.trn.UString ret = new pdftron.trn.UString();
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultGetResultString(m_impl, ref ret.mp_impl));
	return ret.ConvToManagedStr();
			 }

			/// <summary>
			/// The engine reports the time as a pointer-sized integer. ToInt64 widens it, so
			/// callers get a long on both 32-bit and 64-bit processes.
			/// </summary>
			public long GetTimeOfTrustVerification() {
			 IntPtr result = new IntPtr(); pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultGetTimeOfTrustVerification(m_impl, ref result));
	return result.ToInt64();
			 }

			/// <summary>
			/// Tells which time the value above refers to: signing time, embedded timestamp, or
			/// current time.
			/// </summary>
			public VerificationOptions.TimeMode GetTimeOfTrustVerificationEnum() {
			 VerificationOptions.TimeMode result = VerificationOptions.TimeMode.e_current; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultGetTimeOfTrustVerificationEnum(m_impl, ref result));
	return result;
			 }

			public bool HasEmbeddedTimestampVerificationResult() {
			 bool result = false; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultHasEmbeddedTimestampVerificationResult(m_impl, ref result));
	return result;
			 }

			/// <summary>
			/// Check HasEmbeddedTimestampVerificationResult() first. The returned wrapper owns the
			/// native handle.
			/// </summary>
			public EmbeddedTimestampVerificationResult GetEmbeddedTimestampVerificationResult() {
			 
				IntPtr retval = IntPtr.Zero;
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultGetEmbeddedTimestampVerificationResult(m_impl, ref retval));
	return new EmbeddedTimestampVerificationResult(retval);
	} 

			/// <summary>
			/// The native vector size is pointer-sized and cast to int. An empty path yields an
			/// empty array, and the loop does not run.
			/// </summary>
			public pdftron.Crypto.X509Certificate[] GetCertPath() {
			 				
				IntPtr retval = IntPtr.Zero;
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TrustVerificationResultGetCertPath(m_impl, ref retval));
				IntPtr length = IntPtr.Zero;
				PDFNetPINVOKE.TRN_VectorGetSize(retval, ref length);
				pdftron.Crypto.X509Certificate[] res = new pdftron.Crypto.X509Certificate[(int)length]; 
				for (int i = 0; i < ((int)length); i++) {
					IntPtr element = IntPtr.Zero;
					// Each element handle is passed to an X509Certificate wrapper, which then owns
					// it.
					PDFNetPINVOKE.TRN_VectorGetAt(retval, new IntPtr(i), ref element);
					// Only the vector shell is freed, after every element has been wrapped.
					// Destroying the contents as well would leave the returned certificates
					// pointing at freed objects.
					res[i] = new pdftron.Crypto.X509Certificate(element); }PDFNetPINVOKE.TRN_VectorDestroyKeepContents(retval); return res; }
		 

}}
