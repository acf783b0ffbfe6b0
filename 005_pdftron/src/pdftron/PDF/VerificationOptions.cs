using System;
using System.Runtime.InteropServices;

namespace pdftron.PDF {

/// <summary>
/// VerificationOptions represents all the settings required to authenticate/verify (check validity)
/// digital signatures and their underlying cryptographic digests.
/// </summary>
public class VerificationOptions : IDisposable
{
	/// <summary>
	/// A pointer to the unmanaged object.
	/// </summary>
	internal IntPtr m_impl = System.IntPtr.Zero;
	public VerificationOptions(IntPtr impl_ptr)
	{
		this.m_impl = impl_ptr;
	}


	~VerificationOptions() {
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
	public void Destroy() {
		if (m_impl != System.IntPtr.Zero) {
			IntPtr tmp = m_impl;
			m_impl = System.IntPtr.Zero;
			pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsDestroy(tmp));
		}
	}

	/// <summary>
	/// m_impl is set by the native create through ref. in_level is one of the two
	/// SignatureVerificationSecurityLevel values.
	/// </summary>
	public VerificationOptions(VerificationOptions.SignatureVerificationSecurityLevel in_level)
	{
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsCreate(in_level, ref m_impl));
	}

	public void AddTrustedCertificate(Byte[] in_certificate_data, UInt16 in_trust_flags) {
					// The array is pinned so the garbage collector cannot move it while the engine
					// reads it through the raw pointer and byte length.
					GCHandle pinHandle = GCHandle.Alloc(in_certificate_data, GCHandleType.Pinned);
				IntPtr in_certificate_data_ptr = pinHandle.AddrOfPinnedObject();
			try {
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsAddTrustedCertificate(m_impl, in_certificate_data_ptr, new IntPtr(in_certificate_data.Length), in_trust_flags));
			} finally {
				pinHandle.Free();
			}
			}
	public void AddTrustedCertificate(Byte[] in_certificate_data) {
					GCHandle pinHandle = GCHandle.Alloc(in_certificate_data, GCHandleType.Pinned);
				IntPtr in_certificate_data_ptr = pinHandle.AddrOfPinnedObject();
			// This overload passes e_default_trust (97) as the trust flags.
			try {
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsAddTrustedCertificate(m_impl, in_certificate_data_ptr, new IntPtr(in_certificate_data.Length), System.Convert.ToUInt16((int)pdftron.PDF.VerificationOptions.CertificateTrustFlag.e_default_trust)));
			} finally {
				pinHandle.Free();
			}
			}
	/// <summary>
	/// Takes a whole P7C bundle of binary DER certificates in one call. The bundle is pinned the
	/// same way as a single certificate.
	/// </summary>
	public void AddTrustedCertificates(Byte[] in_P7C_binary_DER_certificates_file_data) {
					GCHandle pinHandle = GCHandle.Alloc(in_P7C_binary_DER_certificates_file_data, GCHandleType.Pinned);
				IntPtr in_P7C_binary_DER_certificates_file_data_ptr = pinHandle.AddrOfPinnedObject();
			try {
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsAddTrustedCertificates(m_impl, in_P7C_binary_DER_certificates_file_data_ptr, new IntPtr(in_P7C_binary_DER_certificates_file_data.Length)));
			} finally {
				pinHandle.Free();
			}
			}
	/// <summary>
	/// Here the engine reads the certificate from a file path rather than from memory.
	/// </summary>
	public void AddTrustedCertificate(string in_filepath, UInt16 in_trust_flags) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsAddTrustedCertificateUString(m_impl, pdftron.trn.UString.ConvertToUString(in_filepath).mp_impl, in_trust_flags));
	}
	/// <summary>
	/// Same as above, but uses e_default_trust (97) as the trust flags.
	/// </summary>
	public void AddTrustedCertificate(string in_filepath) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsAddTrustedCertificateUString(m_impl, pdftron.trn.UString.ConvertToUString(in_filepath).mp_impl, System.Convert.ToUInt16((int)pdftron.PDF.VerificationOptions.CertificateTrustFlag.e_default_trust)));
	}
	/// <summary>
	/// in_fdf_cert_exchange_data must not be null, because its mp_doc is read directly.
	/// </summary>
	public void LoadTrustList(pdftron.FDF.FDFDoc in_fdf_cert_exchange_data) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsLoadTrustList(m_impl, in_fdf_cert_exchange_data.mp_doc));
	}

	public void EnableModificationVerification(bool in_on_or_off) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsEnableModificationVerification(m_impl, in_on_or_off));
	}
	public void EnableDigestVerification(bool in_on_or_off) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsEnableDigestVerification(m_impl, in_on_or_off));
	}
	public void EnableTrustVerification(bool in_on_or_off) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsEnableTrustVerification(m_impl, in_on_or_off));
	}

	public void EnableOnlineCRLRevocationChecking(bool in_on_or_off) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsEnableOnlineCRLRevocationChecking(m_impl, in_on_or_off));
	}
	public void EnableOnlineOCSPRevocationChecking(bool in_on_or_off) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsEnableOnlineOCSPRevocationChecking(m_impl, in_on_or_off));
	}
	public void EnableOnlineRevocationChecking(bool in_on_or_off) {
		pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_VerificationOptionsEnableOnlineRevocationChecking(m_impl, in_on_or_off));
	}

	/// <summary>
	/// Specifies what uses a certificate is trusted for. This corresponds (1:1)
	/// with the PDF representation of this information.
	/// 
	/// If no flags are set, this is equivalent to not trusting a certificate at all.
	/// </summary>
	public enum CertificateTrustFlag {
		/// <summary>
		/// Values are single bits. Combine them with bitwise OR into the UInt16 that
		/// AddTrustedCertificate takes.
		/// </summary>
		e_signing_trust = 1,
		e_certification_trust = 2,
		e_dynamic_content = 4,
		e_javascript = 16,
		e_identity = 32,
		e_trust_anchor = 64,
		/// <summary>
		/// 97 = 64 + 32 + 1, which is trust anchor, identity and signing trust.
		/// </summary>
		e_default_trust = 97,
		/// <summary>
		/// 119 = 64 + 32 + 16 + 4 + 2 + 1, which is every flag listed here. No flag uses the value
		/// 8.
		/// </summary>
		e_complete_trust = 119
	}

	/// <summary>
	/// An enum that specifies the security level for digital signature verification.
	/// </summary>
	public enum SignatureVerificationSecurityLevel {
		/// <summary>
		/// Values 0 and 1 are passed straight to the native create, so they must match the engine's
		/// enum.
		/// </summary>
		e_compatibility_and_archiving = 0,
		e_maximum = e_compatibility_and_archiving + 1
	}

	/// <summary>
	/// Represents the Time Of Trust Verification mode, specifically the time at which trust was evaluated (if applicable).
	/// </summary>
	public enum TimeMode {
		/// <summary>
		/// Values must match the native enum, because TrustVerificationResult receives a TimeMode
		/// by ref.
		/// </summary>
		e_signing = 0,
		e_timestamp = e_signing + 1,
		e_current = e_timestamp + 1
	}

}}
