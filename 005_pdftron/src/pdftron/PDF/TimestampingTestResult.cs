using System;

namespace pdftron.PDF {

/// <summary>
/// The result of testing a timestamping client by making a test request to
/// the configured TSA service. Contains the verification results of the test
/// response as well as the testing status
/// </summary>
public class TimestampingTestResult : IDisposable
{
	/// <summary>
	/// A pointer to the unmanaged object.
	/// </summary>
	internal IntPtr m_impl = System.IntPtr.Zero;
	public TimestampingTestResult(IntPtr impl_ptr)
	{
		this.m_impl = impl_ptr;
	}


	~TimestampingTestResult() {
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
			pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingTestResultDestroy(tmp));
		}
	}

			public bool GetStatus() {
			 bool result = false; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingTestResultGetStatus(m_impl, ref result));
	return result;
			 }

			public string GetString() {
	pdftron.trn.UString ret = new pdftron.trn.UString();
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingTestResultGetString(m_impl, ref ret.mp_impl));
	return ret.ConvToManagedStr();
			 }

			/// <summary>
			/// Call this before GetResponseVerificationResult to learn whether the test produced a
			/// response result at all.
			/// </summary>
			public bool HasResponseVerificationResult() {
			 bool result = false; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingTestResultHasResponseVerificationResult(m_impl, ref result));
	return result;
			 }

			/// <summary>
			/// Wraps whatever handle the engine writes back. The new wrapper owns it and frees it
			/// on Destroy.
			/// </summary>
			public EmbeddedTimestampVerificationResult GetResponseVerificationResult() {
			 
				IntPtr retval = IntPtr.Zero;
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingTestResultGetResponseVerificationResult(m_impl, ref retval));
	return new EmbeddedTimestampVerificationResult(retval);
	} 


}}
