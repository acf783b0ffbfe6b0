/*
 * Wraps a native shaped-text handle held in m_impl and reads its scale, shaping status, failure
 * reason, text, and per-glyph codes and positions. Every getter passes m_impl and a by-ref slot to
 * a PDFNetPINVOKE function, then hands the native return value to PDFNetException.REX. Dispose and
 * the finalizer both route to Destroy, which releases the handle once.
 */
using System;

namespace pdftron.PDF {

public class ShapedText : IDisposable
{
	/// <summary>
	/// A pointer to the unmanaged object.
	/// </summary>
	internal IntPtr m_impl = System.IntPtr.Zero;
	/// <summary>
	/// Adopts the given pointer as it is; Destroy later passes it to TRN_ShapedTextDestroy.
	/// </summary>
	public ShapedText(IntPtr impl_ptr)
	{
		this.m_impl = impl_ptr;
	}


	~ShapedText() {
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
			// Zeroing the field before the native destroy makes later calls, such as the finalizer
			// after Dispose, skip the release.
			m_impl = System.IntPtr.Zero;
			pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextDestroy(tmp));
		}
	}

			public double GetScale() {
			 double result = 0d; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetScale(m_impl, ref result));
	return result;
			 }

	/// <summary>
	/// Gets shaping status.
	/// </summary>
			public ShapedText.ShapingStatus GetShapingStatus() {
			 // e_full_shaping is only the value placed in the by-ref slot before the native call.
			 ShapedText.ShapingStatus result = ShapedText.ShapingStatus.e_full_shaping; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetShapingStatus(m_impl, ref result));
	return result;
			 }

			public ShapedText.FailureReason GetFailureReason() {
			 ShapedText.FailureReason result = ShapedText.FailureReason.e_no_failure; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetFailureReason(m_impl, ref result));
	return result;
			 }

			public string GetText() {
	// The native call fills the UString's mp_impl, which is then converted to a managed string.
	pdftron.trn.UString ret = new pdftron.trn.UString();
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetText(m_impl, ref ret.mp_impl));
	return ret.ConvToManagedStr();
			 }

			public int GetNumGlyphs() {
			 int result = 0; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetNumGlyphs(m_impl, ref result));
	return result;
			 }

			public uint GetGlyph(uint index) {
			 uint result = 0; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetGlyph(m_impl, index, ref result));
	return result;
			 }

			public double GetGlyphXPos(uint index) {
			 double result = 0d; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetGlyphXPos(m_impl, index, ref result));
	return result;
			 }

			public double GetGlyphYPos(uint index) {
			 double result = 0d; pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ShapedTextGetGlyphYPos(m_impl, index, ref result));
	return result;
			 }

	/// <summary>
	/// Each member counts up from the one before it, so e_font_data_not_found is 3.
	/// </summary>
	public enum FailureReason {
		e_no_failure = 0,
		e_unsupported_font_type = e_no_failure + 1,
		e_not_index_encoded = e_unsupported_font_type + 1,
		e_font_data_not_found = e_not_index_encoded + 1
	}

	/// <summary>
	/// Values run 0, 1 and 2, from full shaping to no shaping.
	/// </summary>
	public enum ShapingStatus {
		e_full_shaping = 0,
		e_partial_shaping = e_full_shaping + 1,
		e_no_shaping = e_partial_shaping + 1
	}

}}
