/*
 * Forwards a set of PDFViewCtrl configuration calls from C# to the matching Java methods on the
 * underlying Android view, and routes calls made from Java back into C# overrides. Each public
 * setter packs its arguments into a stack-allocated JNI argument array and invokes the Java method
 * named by a "name.(signature)" string through _members, so that string must match the Java
 * declaration exactly. Object arguments are passed as their JNI handle, or as a null reference,
 * and are kept reachable with GC.KeepAlive until the Java call returns. For the overridable
 * methods, a static Get...Handler lazily builds and caches a delegate to an n_ callback. That
 * callback resolves the managed peer of the Java object and calls the virtual C# method, so a
 * managed subclass override runs when Java code calls the method.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace pdftron.PDF {
	public partial class PDFViewCtrl : global::Android.Views.ViewGroup {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPageSpacingDP' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setPageSpacingDP", "(IIII)V", "GetSetPageSpacingDP_IIIIHandler")]
		public virtual unsafe void SetPageSpacingDP (int p0, int p1, int p2, int p3)
		{
			// The JNI signature "(IIII)V" means four Java int parameters and a void return.
			// _members looks the method up by this exact name and signature, so a change to either
			// that the Java class does not match makes the lookup fail when the method is called.
			const string __id = "setPageSpacingDP.(IIII)V";
			try {
				// The argument array lives on the stack and is sized to the parameter count. That
				// is enough because the Java call reads every slot before it returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Slots are filled in the order of the Java parameters: slot 0 is the first int in
				// "(IIII)".
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// Java exceptions thrown by the Java method are rethrown here as managed
				// exceptions. When this is a managed subclass, the library calls the Java
				// implementation non-virtually, so a base call from a C# override does not loop
				// back through n_SetPageSpacingDP_IIII.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Java enters managed code here when a managed subclass overrides this method. jnienv and
		/// native__this are raw JNI pointers that are valid only for the duration of this callback.
		/// </summary>
		static void n_SetPageSpacingDP_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			// DoNotTransfer finds or creates the managed wrapper for native__this without taking
			// ownership of the JNI reference, which stays owned by the caller on the Java side.
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a C# override receives the four ints in the same order Java
			// passed them.
			__this.SetPageSpacingDP (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPageTransparencyGrid' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPageTransparencyGrid", "(Z)V", "GetSetPageTransparencyGrid_ZHandler")]
		public virtual unsafe void SetPageTransparencyGrid (bool p0)
		{
			// "(Z)V" is one Java boolean and a void return; JniArgumentValue maps the C# bool to
			// the JNI boolean.
			const string __id = "setPageTransparencyGrid.(Z)V";
			try {
				// One slot for one parameter; the count must equal the number of types in the
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The instance is passed as this, so Java runs setPageTransparencyGrid on the view
				// object that backs this wrapper.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The runtime calls this, by the name given in the Register attribute, when it binds a
		/// managed override; it returns the delegate that Java will invoke.
		/// </summary>
		private static Delegate GetSetPageTransparencyGrid_ZHandler ()
		{
			// The first call builds the delegate and stores it in the static field. Later calls
			// return the same instance, and the static reference keeps it from being collected
			// while native code holds a pointer to it.
			if (cb_setPageTransparencyGrid_Z == null)
				cb_setPageTransparencyGrid_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPageTransparencyGrid_Z);
			return cb_setPageTransparencyGrid_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled as a C# bool.
		/// </summary>
		static void n_SetPageTransparencyGrid_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual setter, so an override in a C# subclass is what runs.
			__this.SetPageTransparencyGrid (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPageViewMode' and count(parameter)=4 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("setPageViewMode", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;IIZ)V", "GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZHandler")]
		public virtual unsafe void SetPageViewMode (global::pdftron.PDF.PDFViewCtrl.PageViewModes p0, int p1, int p2, bool p3)
		{
			// "L...;" marks a Java object type, and "$" separates the nested PageViewMode from its
			// outer class PDFViewCtrl. The trailing "IIZ" is two ints then a boolean.
			const string __id = "setPageViewMode.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;IIZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null mode is sent as IntPtr.Zero, which Java sees as null. Otherwise the cast
				// to Java.Lang.Object reads the wrapper's JNI handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// p1 and p2 fill slots 1 and 2 as ints, and p3 fills slot 3 as the boolean,
				// following the "IIZ" order.
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This runs in finally, so it applies on success and on exception. It keeps p0
				// reachable until Java has returned; without it, the wrapper could be finalized
				// and its handle released while Java still reads the raw handle from the array.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Casting the method group to the delegate type only compiles when n_SetPageViewMode_...
		/// has exactly that parameter list, so the two must change together.
		/// </summary>
		private static Delegate GetSetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZHandler ()
		{
			if (cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ == null)
				cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIZ_V) n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ);
			return cb_setPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ;
		}

		/// <summary>
		/// native_p0 is the raw JNI reference to the Java PageViewMode, not a managed object.
		/// </summary>
		static void n_SetPageViewMode_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_IIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, bool p3)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java reference arrives as IntPtr.Zero and resolves to null. Otherwise the
			// existing managed wrapper is found, or a new one is created, again without taking
			// ownership.
			global::pdftron.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPageViewMode (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setPathHinting' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPathHinting", "(Z)V", "GetSetPathHinting_ZHandler")]
		public virtual unsafe void SetPathHinting (bool p0)
		{
			// A single Java boolean and a void return; the pattern matches SetPageTransparencyGrid
			// apart from the Java method name.
			const string __id = "setPathHinting.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// No object arguments are passed, so no GC.KeepAlive is needed after this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Supplies the callback delegate for a managed override of setPathHinting, caching it on
		/// first use.
		/// </summary>
		private static Delegate GetSetPathHinting_ZHandler ()
		{
			if (cb_setPathHinting_Z == null)
				cb_setPathHinting_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPathHinting_Z);
			return cb_setPathHinting_Z;
		}

		static void n_SetPathHinting_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Resolves the C# view that wraps the Java object on which setPathHinting was called.
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPathHinting (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setProgressiveRendering' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setProgressiveRendering", "(ZII)V", "GetSetProgressiveRendering_ZIIHandler")]
		public virtual unsafe void SetProgressiveRendering (bool p0, int p1, int p2)
		{
			// "(ZII)V": the boolean comes first, then two ints. The slots below must follow that
			// order, or Java receives the values under the wrong parameters.
			const string __id = "setProgressiveRendering.(ZII)V";
			try {
				// Three slots, one for each type in "ZII".
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The method is void on the Java side, so nothing is returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate type _JniMarshal_PPZII_V must match the parameter list of
		/// n_SetProgressiveRendering_ZII.
		/// </summary>
		private static Delegate GetSetProgressiveRendering_ZIIHandler ()
		{
			if (cb_setProgressiveRendering_ZII == null)
				cb_setProgressiveRendering_ZII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZII_V) n_SetProgressiveRendering_ZII);
			return cb_setProgressiveRendering_ZII;
		}

		/// <summary>
		/// The parameters after the two JNI pointers mirror "(ZII)" one for one.
		/// </summary>
		static void n_SetProgressiveRendering_ZII (IntPtr jnienv, IntPtr native__this, bool p0, int p1, int p2)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetProgressiveRendering (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setRelativeZoomLimits' and count(parameter)=3 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.PageViewMode'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register ("setRelativeZoomLimits", "(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;DD)V", "GetSetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DDHandler")]
		public virtual unsafe void SetRelativeZoomLimits (global::pdftron.PDF.PDFViewCtrl.PageViewModes p0, double p1, double p2)
		{
			// Two Java doubles follow the mode object in "(...;DD)V".
			const string __id = "setRelativeZoomLimits.(Lcom/pdftron/pdf/PDFViewCtrl$PageViewMode;DD)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The null check comes before the cast, so passing null sends a Java null instead
				// of throwing.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// p1 and p2 go to Java as 64-bit doubles with no conversion.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the mode wrapper until the Java call has finished with its handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Caches the override callback for setRelativeZoomLimits on first request.
		/// </summary>
		private static Delegate GetSetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DDHandler ()
		{
			if (cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD == null)
				cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLDD_V) n_SetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD);
			return cb_setRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD;
		}

		static void n_SetRelativeZoomLimits_Lcom_pdftron_pdf_PDFViewCtrl_PageViewMode_DD (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1, double p2)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java mode reference back to a managed PageViewModes before the virtual
			// call.
			global::pdftron.PDF.PDFViewCtrl.PageViewModes p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.PageViewModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRelativeZoomLimits (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setRenderedContentCacheSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setRenderedContentCacheSize", "(J)V", "GetSetRenderedContentCacheSize_JHandler")]
		public virtual unsafe void SetRenderedContentCacheSize (long p0)
		{
			// "J" is the Java long, which is 64 bits like the C# long, so p0 passes through
			// without truncation.
			const string __id = "setRenderedContentCacheSize.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Values from long.MinValue to long.MaxValue fit in the slot unchanged.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Returns the cached delegate for a managed override of setRenderedContentCacheSize.
		/// </summary>
		private static Delegate GetSetRenderedContentCacheSize_JHandler ()
		{
			if (cb_setRenderedContentCacheSize_J == null)
				cb_setRenderedContentCacheSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetRenderedContentCacheSize_J);
			return cb_setRenderedContentCacheSize_J;
		}

		/// <summary>
		/// Java passes the long straight through as a C# long.
		/// </summary>
		static void n_SetRenderedContentCacheSize_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRenderedContentCacheSize (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setRenderingListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.RenderingListener']]"
		[Register ("setRenderingListener", "(Lcom/pdftron/pdf/PDFViewCtrl$RenderingListener;)V", "GetSetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_Handler")]
		public virtual unsafe void SetRenderingListener (global::pdftron.PDF.PDFViewCtrl.IRenderingListener p0)
		{
			// The parameter is a nested Java interface type, written with "$" in the signature.
			const string __id = "setRenderingListener.(Lcom/pdftron/pdf/PDFViewCtrl$RenderingListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface value is cast to Java.Lang.Object to read its Handle. A non-null
				// listener that implements the interface but does not derive from Java.Lang.Object
				// throws InvalidCastException here, before Java is called.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// This keeps the listener alive only for the length of this call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The delegate type _JniMarshal_PPL_V takes the two JNI pointers and one object reference;
		/// the ColorPt and other listener callbacks use the same type.
		/// </summary>
		private static Delegate GetSetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_Handler ()
		{
			if (cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_ == null)
				cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_);
			return cb_setRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_;
		}

		static void n_SetRenderingListener_Lcom_pdftron_pdf_PDFViewCtrl_RenderingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the Java listener back to a managed object typed as IRenderingListener, or to
			// null when Java passed null.
			global::pdftron.PDF.PDFViewCtrl.IRenderingListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.IRenderingListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRenderingListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setRequiredFieldBorderColor' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.ColorPt']]"
		[Register ("setRequiredFieldBorderColor", "(Lcom/pdftron/pdf/ColorPt;)V", "GetSetRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_Handler")]
		public virtual unsafe void SetRequiredFieldBorderColor (global::pdftron.PDF.ColorPt p0)
		{
			// ColorPt is a class with a Handle of its own, so no cast is needed as it is for the
			// interface parameters.
			const string __id = "setRequiredFieldBorderColor.(Lcom/pdftron/pdf/ColorPt;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null color becomes a Java null; otherwise the color wrapper's JNI handle is
				// sent.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the color wrapper reachable until setRequiredFieldBorderColor returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Builds and caches the callback for a managed override of setRequiredFieldBorderColor.
		/// </summary>
		private static Delegate GetSetRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_Handler ()
		{
			if (cb_setRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_ == null)
				cb_setRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_);
			return cb_setRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_;
		}

		static void n_SetRequiredFieldBorderColor_Lcom_pdftron_pdf_ColorPt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java ColorPt reference into its managed wrapper before forwarding it.
			global::pdftron.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRequiredFieldBorderColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setSignatureHighlightColor' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.ColorPt']]"
		[Register ("setSignatureHighlightColor", "(Lcom/pdftron/pdf/ColorPt;)V", "GetSetSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_Handler")]
		public virtual unsafe void SetSignatureHighlightColor (global::pdftron.PDF.ColorPt p0)
		{
			// Same argument handling as SetRequiredFieldBorderColor; only the Java method name
			// differs.
			const string __id = "setSignatureHighlightColor.(Lcom/pdftron/pdf/ColorPt;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The color object itself is not copied here; Java receives a reference to the
				// same Java object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the color wrapper reachable for the whole Java call.
				GC.KeepAlive (p0);
			}
		}

		private static Delegate GetSetSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_Handler ()
		{
			if (cb_setSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_ == null)
				cb_setSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_);
			return cb_setSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_;
		}

		/// <summary>
		/// Callback used when a C# subclass overrides SetSignatureHighlightColor.
		/// </summary>
		static void n_SetSignatureHighlightColor_Lcom_pdftron_pdf_ColorPt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::pdftron.PDF.ColorPt p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.ColorPt> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSignatureHighlightColor (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setTextSearchListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.TextSearchListener']]"
		[Register ("setTextSearchListener", "(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchListener;)V", "GetSetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_Handler")]
		public virtual unsafe void SetTextSearchListener (global::pdftron.PDF.PDFViewCtrl.ITextSearchListener p0)
		{
			// The listener type is the nested Java interface TextSearchListener.
			const string __id = "setTextSearchListener.(Lcom/pdftron/pdf/PDFViewCtrl$TextSearchListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As with the rendering listener, a non-null listener must derive from
				// Java.Lang.Object or the cast throws.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the Java call returns.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Builds and caches the delegate for a managed override of setTextSearchListener.
		/// </summary>
		private static Delegate GetSetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_Handler ()
		{
			if (cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_ == null)
				cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_);
			return cb_setTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_;
		}

		static void n_SetTextSearchListener_Lcom_pdftron_pdf_PDFViewCtrl_TextSearchListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java listener comes back as a null managed reference.
			global::pdftron.PDF.PDFViewCtrl.ITextSearchListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.ITextSearchListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTextSearchListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setTextSelectionMode' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.TextSelectionMode']]"
		[Register ("setTextSelectionMode", "(Lcom/pdftron/pdf/PDFViewCtrl$TextSelectionMode;)V", "GetSetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_Handler")]
		public virtual unsafe void SetTextSelectionMode (global::pdftron.PDF.PDFViewCtrl.TextSelectionModes p0)
		{
			// TextSelectionMode is passed as a Java object, not an int, so the handle is sent
			// instead of a numeric value.
			const string __id = "setTextSelectionMode.(Lcom/pdftron/pdf/PDFViewCtrl$TextSelectionMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null selection mode is sent to Java as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the mode wrapper alive during the call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Returns the cached callback delegate for setTextSelectionMode overrides.
		/// </summary>
		private static Delegate GetSetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_Handler ()
		{
			if (cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_ == null)
				cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_);
			return cb_setTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_;
		}

		static void n_SetTextSelectionMode_Lcom_pdftron_pdf_PDFViewCtrl_TextSelectionMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Rebuilds the managed TextSelectionModes from the Java reference before calling the
			// virtual setter.
			global::pdftron.PDF.PDFViewCtrl.TextSelectionModes p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.TextSelectionModes> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTextSelectionMode (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setThinLineAdjustment' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("setThinLineAdjustment", "(ZZ)V", "GetSetThinLineAdjustment_ZZHandler")]
		public virtual unsafe void SetThinLineAdjustment (bool p0, bool p1)
		{
			// "(ZZ)V" takes two booleans; swapping p0 and p1 would compile but send the values
			// under the wrong Java parameters.
			const string __id = "setThinLineAdjustment.(ZZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 holds p0 and slot 1 holds p1, matching the Java parameter order.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate type _JniMarshal_PPZZ_V must match the two-bool callback below.
		/// </summary>
		private static Delegate GetSetThinLineAdjustment_ZZHandler ()
		{
			if (cb_setThinLineAdjustment_ZZ == null)
				cb_setThinLineAdjustment_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZ_V) n_SetThinLineAdjustment_ZZ);
			return cb_setThinLineAdjustment_ZZ;
		}

		static void n_SetThinLineAdjustment_ZZ (IntPtr jnienv, IntPtr native__this, bool p0, bool p1)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards both booleans, in order, to the virtual setter.
			__this.SetThinLineAdjustment (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setUniversalDocumentProgressIndicatorListener' and count(parameter)=1 and parameter[1][@type='com.pdftron.pdf.PDFViewCtrl.UniversalDocumentProgressIndicatorListener']]"
		[Register ("setUniversalDocumentProgressIndicatorListener", "(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener;)V", "GetSetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_Handler")]
		public virtual unsafe void SetUniversalDocumentProgressIndicatorListener (global::pdftron.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener p0)
		{
			// The long signature string has to match the nested interface name exactly, including
			// the "$" separator.
			const string __id = "setUniversalDocumentProgressIndicatorListener.(Lcom/pdftron/pdf/PDFViewCtrl$UniversalDocumentProgressIndicatorListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object applies here too: a non-null listener of another
				// base type throws before Java is called.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the Java method has returned.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Builds and caches the callback for managed overrides of
		/// setUniversalDocumentProgressIndicatorListener.
		/// </summary>
		private static Delegate GetSetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_Handler ()
		{
			if (cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_ == null)
				cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_);
			return cb_setUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_;
		}

		static void n_SetUniversalDocumentProgressIndicatorListener_Lcom_pdftron_pdf_PDFViewCtrl_UniversalDocumentProgressIndicatorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java listener reference to its managed form, or to null.
			global::pdftron.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener p0 = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl.IUniversalDocumentProgressIndicatorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetUniversalDocumentProgressIndicatorListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setUrlExtraction' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUrlExtraction", "(Z)V", "GetSetUrlExtraction_ZHandler")]
		public virtual unsafe void SetUrlExtraction (bool p0)
		{
			// One Java boolean and a void return.
			const string __id = "setUrlExtraction.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Calls setUrlExtraction on the Java view that backs this instance.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate for a C# override of setUrlExtraction.
		/// </summary>
		private static Delegate GetSetUrlExtraction_ZHandler ()
		{
			if (cb_setUrlExtraction_Z == null)
				cb_setUrlExtraction_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUrlExtraction_Z);
			return cb_setUrlExtraction_Z;
		}

		static void n_SetUrlExtraction_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetUrlExtraction (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setVerticalAlign' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setVerticalAlign", "(I)V", "GetSetVerticalAlign_IHandler")]
		public virtual unsafe void SetVerticalAlign (int p0)
		{
			// One Java int; the value is passed to Java without any range check.
			const string __id = "setVerticalAlign.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The 32-bit C# int maps directly onto the 32-bit Java int.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Returns the cached callback delegate for setVerticalAlign overrides.
		/// </summary>
		private static Delegate GetSetVerticalAlign_IHandler ()
		{
			if (cb_setVerticalAlign_I == null)
				cb_setVerticalAlign_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerticalAlign_I);
			return cb_setVerticalAlign_I;
		}

		static void n_SetVerticalAlign_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVerticalAlign (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setViewerCache' and count(parameter)=3 and parameter[1][@type='com.pdftron.sdf.SDFDoc'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
		[Register ("setViewerCache", "(Lcom/pdftron/sdf/SDFDoc;IZ)V", "")]
		public static unsafe void SetViewerCache (global::pdftron.SDF.SDFDoc p0, int p1, bool p2)
		{
			// This method is static, so the call is made on the Java class, not on a view
			// instance.
			const string __id = "setViewerCache.(Lcom/pdftron/sdf/SDFDoc;IZ)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null document is sent as a Java null; otherwise the SDFDoc wrapper's handle is
				// passed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// StaticMethods takes no this argument. The empty connector string in Register
				// means there is no n_ callback, and C# code cannot override this method.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the document wrapper reachable until the static Java call returns.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setZoom", "(D)Z", "GetSetZoom_DHandler")]
		public virtual unsafe bool SetZoom (double p0)
		{
			// "(D)Z" takes one double and returns a Java boolean, which is passed back to the
			// caller.
			const string __id = "setZoom.(D)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The return sits inside try, so the boolean Java produced is returned as-is after
				// the empty finally runs.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The delegate type _JniMarshal_PPD_Z returns a bool, because the callback must hand a
		/// value back to Java.
		/// </summary>
		private static Delegate GetSetZoom_DHandler ()
		{
			if (cb_setZoom_D == null)
				cb_setZoom_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_Z) n_SetZoom_D);
			return cb_setZoom_D;
		}

		/// <summary>
		/// The bool returned by the managed override becomes the result of the Java call.
		/// </summary>
		static bool n_SetZoom_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetZoom (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pdftron.pdf']/class[@name='PDFViewCtrl']/method[@name='setZoom' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='boolean']]"
		[Register ("setZoom", "(DZ)Z", "GetSetZoom_DZHandler")]
		public virtual unsafe bool SetZoom (double p0, bool p1)
		{
			// The two SetZoom overloads differ only in this signature string: "(DZ)Z" adds a
			// boolean after the double. C# picks the overload by argument count, and __id picks
			// the matching Java overload.
			const string __id = "setZoom.(DZ)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Returns Java's boolean result for the two-argument form.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Kept separate from the one-argument handler because each Java overload needs its own
		/// delegate.
		/// </summary>
		private static Delegate GetSetZoom_DZHandler ()
		{
			if (cb_setZoom_DZ == null)
				cb_setZoom_DZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPDZ_Z) n_SetZoom_DZ);
			return cb_setZoom_DZ;
		}

		static bool n_SetZoom_DZ (IntPtr jnienv, IntPtr native__this, double p0, bool p1)
		{
			global::pdftron.PDF.PDFViewCtrl __this = global::Java.Lang.Object.GetObject<global::pdftron.PDF.PDFViewCtrl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the two-argument virtual overload, so an override of this form does not
			// receive calls made to the one-argument form.
			return __this.SetZoom (p0, p1);
		}

	}
}
