/*
 * Binds a Java callback interface with one method, reportError(String, Object), to .NET in both
 * directions. When Java calls a .NET implementation, the Register attribute points at
 * GetReportError..._Handler in IErrorReportProcInvoker. Its delegate runs n_ReportError..., which
 * turns the JNI references into a .NET peer, string and object, then calls ReportError. When .NET
 * holds a Java implementation, the invoker wraps its handle and forwards ReportError through JNI.
 */
using System;
using System.Text;
using Android.Runtime;

namespace pdftron.PDF {
	// com.pdftron.pdf.ErrorReportProc
	[global::Android.Runtime.Register ("com/pdftron/pdf/ErrorReportProc", "", "pdftron.PDF.IErrorReportProcInvoker")]
	public interface IErrorReportProc : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("reportError", "(Ljava/lang/String;Ljava/lang/Object;)V", "GetReportError_Ljava_lang_String_Ljava_lang_Object_Handler:pdftron.PDF.IErrorReportProcInvoker, PDFNetAndroid")]
		void ReportError (string p0, global::Java.Lang.Object p1);

	}

	// com.pdftron.pdf.ErrorReportProc
	[global::Android.Runtime.Register ("com/pdftron/pdf/ErrorReportProc", DoNotGenerateAcw=true)]
	internal class IErrorReportProcInvoker : global::Java.Lang.Object, IErrorReportProc {

		/// <summary>
		/// Static, so the class lookup runs once when the type initializes and is shared by every
		/// invoker. GetMethodID below resolves method names against this reference.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/pdftron/pdf/ErrorReportProc", ref class_ref);

		public IErrorReportProcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IErrorReportProcInvoker); }
		}
		static Delegate cb_reportError_Ljava_lang_String_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetReportError_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			// Built on the first request and kept in the static field, so later requests get the
			// same delegate.
			if (cb_reportError_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_reportError_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ReportError_Ljava_lang_String_Ljava_lang_Object_);
			return cb_reportError_Ljava_lang_String_Ljava_lang_Object_;
		}

		static void n_ReportError_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the incoming references owned by the Java caller, so this
			// method releases none of them.
			pdftron.PDF.IErrorReportProc __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IErrorReportProc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ReportError (p0, p1);
		}
		#pragma warning restore 0169

		IntPtr id_reportError_Ljava_lang_String_Ljava_lang_Object_;
		public unsafe void ReportError (string p0, global::Java.Lang.Object p1)
		{
			if (id_reportError_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
				id_reportError_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "reportError", "(Ljava/lang/String;Ljava/lang/Object;)V");
			// NewString creates a local reference that stays valid for the call and is freed by
			// DeleteLocalRef right after. p1 travels through its existing handle, so it needs no
			// cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_reportError_Ljava_lang_String_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
