using System;

namespace pdftron.PDF {

/// <summary>
/// Represents all the required settings to connect to a TSA and create a timestamp.
/// </summary>
public class TimestampingConfiguration : IDisposable
{
	/// <summary>
	/// A pointer to the unmanaged object.
	/// </summary>
	internal IntPtr m_impl = System.IntPtr.Zero;
	public TimestampingConfiguration(IntPtr impl_ptr)
	{
		this.m_impl = impl_ptr;
	}


	~TimestampingConfiguration() {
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
			pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationDestroy(tmp));
		}
	}

	/// <summary>
	/// m_impl starts at zero and is set only by the native create through ref. Destroy checks for
	/// zero before freeing.
	/// </summary>
	public TimestampingConfiguration(string in_url)
	{
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationCreateFromURL(pdftron.trn.UString.ConvertToUString(in_url).mp_impl, ref m_impl));
	}

	public void SetTimestampAuthorityServerURL(string in_url) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationSetTimestampAuthorityServerURL(m_impl, pdftron.trn.UString.ConvertToUString(in_url).mp_impl));
	}
	public void SetTimestampAuthorityServerUsername(string in_username) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationSetTimestampAuthorityServerUsername(m_impl, pdftron.trn.UString.ConvertToUString(in_username).mp_impl));
	}
	public void SetTimestampAuthorityServerPassword(string in_password) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationSetTimestampAuthorityServerPassword(m_impl, pdftron.trn.UString.ConvertToUString(in_password).mp_impl));
	}
	/// <summary>
	/// Applies to this configuration in place, like the URL, username and password setters.
	/// </summary>
	public void SetUseNonce(bool in_use_nonce) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationSetUseNonce(m_impl, in_use_nonce));
	}
	/// <summary>
	/// in_opts must not be null, because its m_impl is read directly. The returned result owns a
	/// new native object, and the caller should dispose it.
	/// </summary>
	public TimestampingTestResult TestConfiguration(VerificationOptions in_opts) {
			 
				IntPtr retval = IntPtr.Zero;
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_TimestampingConfigurationTestConfiguration(m_impl, in_opts.m_impl, ref retval));
	return new TimestampingTestResult(retval);
	} 


}}
