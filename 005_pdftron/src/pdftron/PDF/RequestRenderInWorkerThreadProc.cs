/*
 * Binds a Java callback interface with one method, onRequestRenderInWorkerThreadProc(Object), to
 * .NET in both directions. For Java calling .NET, the connector in the Register attribute returns
 * a cached delegate over n_OnRequestRenderInWorkerThreadProc.... That method resolves both the
 * receiver and the argument to .NET objects and calls the interface method. For .NET calling Java,
 * the invoker looks up the method ID once per instance and passes the argument by its handle.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF {
	// com.pdftron.pdf.RequestRenderInWorkerThreadProc
	[global::Android.Runtime.Register ("com/pdftron/pdf/RequestRenderInWorkerThreadProc", "", "pdftron.PDF.IRequestRenderInWorkerThreadProcInvoker")]
	public interface IRequestRenderInWorkerThreadProc : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("onRequestRenderInWorkerThreadProc", "(Ljava/lang/Object;)V", "GetOnRequestRenderInWorkerThreadProc_Ljava_lang_Object_Handler:pdftron.PDF.IRequestRenderInWorkerThreadProcInvoker, PDFNetAndroid")]
		void OnRequestRenderInWorkerThreadProc (global::Java.Lang.Object p0);

	}

	// com.pdftron.pdf.RequestRenderInWorkerThreadProc
	[global::Android.Runtime.Register ("com/pdftron/pdf/RequestRenderInWorkerThreadProc", DoNotGenerateAcw=true)]
	internal class IRequestRenderInWorkerThreadProcInvoker : global::Java.Lang.Object, IRequestRenderInWorkerThreadProc {

		/// <summary>
		/// Static, so the class is found once for the type and shared by all instances of this
		/// invoker.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/pdftron/pdf/RequestRenderInWorkerThreadProc", ref class_ref);

		public IRequestRenderInWorkerThreadProcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRequestRenderInWorkerThreadProcInvoker); }
		}
		static Delegate cb_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetOnRequestRenderInWorkerThreadProc_Ljava_lang_Object_Handler ()
		{
			// The delegate is wrapped once and reused. Its _JniMarshal_PPL_V type means env, this
			// and one reference, with no result.
			if (cb_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_ == null)
				cb_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRequestRenderInWorkerThreadProc_Ljava_lang_Object_);
			return cb_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_;
		}

		static void n_OnRequestRenderInWorkerThreadProc_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			pdftron.PDF.IRequestRenderInWorkerThreadProc __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IRequestRenderInWorkerThreadProc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is fetched as a plain Java.Lang.Object, and the reference stays owned
			// by the Java caller.
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestRenderInWorkerThreadProc (p0);
		}
		#pragma warning restore 0169

		IntPtr id_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_;
		public unsafe void OnRequestRenderInWorkerThreadProc (global::Java.Lang.Object p0)
		{
			if (id_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_ == IntPtr.Zero)
				id_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onRequestRenderInWorkerThreadProc", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			// p0 is passed through its existing handle, so no local reference is created here and
			// none needs deleting after the call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRequestRenderInWorkerThreadProc_Ljava_lang_Object_, __args);
		}

	}
}
