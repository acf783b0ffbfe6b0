/*
 * Binds a Java interface with a single no-argument method, destroy(), to .NET in both directions.
 * Java calling a .NET implementation goes through GetDestroyHandler, a cached _JniMarshal_PP_V
 * delegate and n_Destroy, which finds the .NET peer and calls Destroy. .NET calling a Java
 * implementation uses I__DeleteInvoker, which resolves the method ID once per instance and calls
 * it on Handle.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF {
	// com.pdftron.pdf.__Delete
	[global::Android.Runtime.Register ("com/pdftron/pdf/__Delete", "", "pdftron.PDF.I__DeleteInvoker")]
	public interface I__Delete : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("destroy", "()V", "GetDestroyHandler:pdftron.PDF.I__DeleteInvoker, PDFNetAndroid")]
		void Destroy ();

	}

	// com.pdftron.pdf.__Delete
	[global::Android.Runtime.Register ("com/pdftron/pdf/__Delete", DoNotGenerateAcw=true)]
	internal class I__DeleteInvoker : global::Java.Lang.Object, I__Delete {

		static IntPtr class_ref = JNIEnv.FindClass ("com/pdftron/pdf/__Delete", ref class_ref);

		public I__DeleteInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (I__DeleteInvoker); }
		}
		static Delegate cb_destroy;
		#pragma warning disable 0169
		static Delegate GetDestroyHandler ()
		{
			if (cb_destroy == null)
				cb_destroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Destroy);
			return cb_destroy;
		}

		static void n_Destroy (IntPtr jnienv, IntPtr native__this)
		{
			pdftron.PDF.I__Delete __this = global::Java.Lang.Object.GetObject<pdftron.PDF.I__Delete> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Destroy ();
		}
		#pragma warning restore 0169

		IntPtr id_destroy;
		public unsafe void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			// With no arguments, CallVoidMethod takes only the handle and the method ID.
			JNIEnv.CallVoidMethod (Handle, id_destroy);
		}

	}
}
