using System;

namespace pdftron.PDF {

/// <summary>
/// Wraps a native reflow handle. Every method passes m_impl to the engine, so none may be called
/// after Destroy has cleared it.
/// </summary>
public class Reflow : IDisposable
{
	/// <summary>
	/// A pointer to the unmanaged object.
	/// </summary>
	internal IntPtr m_impl = System.IntPtr.Zero;
	/// <summary>
	/// The wrapper takes ownership of impl_ptr. Destroy frees it, so the same pointer must not be
	/// wrapped by two instances.
	/// </summary>
	public Reflow(IntPtr impl_ptr)
	{
		this.m_impl = impl_ptr;
	}


	~Reflow() {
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
	/// m_impl is cleared before the native destroy, so a second Destroy, a Dispose or the finalizer
	/// finds zero and does nothing.
	/// </summary>
	public void Destroy() {
		if (m_impl != System.IntPtr.Zero) {
			IntPtr tmp = m_impl;
			m_impl = System.IntPtr.Zero;
			pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ReflowDestroy(tmp));
		}
	}

	/// <summary>
	/// Gets the HTML generated from the reflow object.
/// 
/// This is the HTML that should be laid out by the platform-dependent webview.
  /// </summary>
			public string GetHtml() {
	// The native call writes the result string into ret through its handle. It is then converted
	// to a managed string.
	pdftron.trn.UString ret = new pdftron.trn.UString();
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ReflowGetHtml(m_impl, ref ret.mp_impl));
	return ret.ConvToManagedStr();
			 }

	/// <summary>
	/// Gets the JSON representation of an annotation identified by the given ID.
/// 
/// This JSON is consumed by the view rendered while processing the HTML.
  /// </summary>
	/// <param name="in_id">
	/// The annot identifier.
	/// </param>
			public string GetAnnot(string in_id) {
	pdftron.trn.UString ret = new pdftron.trn.UString();
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ReflowGetAnnot(m_impl, pdftron.trn.UString.ConvertToUString(in_id).mp_impl, ref ret.mp_impl));
	return ret.ConvToManagedStr();
			 }

	/// <summary>
	/// Sets the JSON representation of an annotation in the reflow.
/// 
/// The JSON should include an ID. If the ID already exists, then the annot will be replaced.
/// If the ID does not exist, then a new annot will be added with that ID.
  /// </summary>
	/// <param name="in_json">
	/// The annot json.
	/// </param>
			public string SetAnnot(string in_json) {
	pdftron.trn.UString ret = new pdftron.trn.UString();
				pdftron.Common.PDFNetException.REX(PDFNetPINVOKE.TRN_ReflowSetAnnot(m_impl, pdftron.trn.UString.ConvertToUString(in_json).mp_impl, ref ret.mp_impl));
	return ret.ConvToManagedStr();
			 }

}}
