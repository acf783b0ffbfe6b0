/*
 * Binds a Java callback interface with one method, handleEvent(String, String, Object), to .NET
 * both ways. Java calls into a .NET implementation through the connector named in the Register
 * attribute, GetHandleEvent..._Handler. That connector caches a delegate over n_HandleEvent...,
 * which converts both strings and the object before calling HandleEvent. Going the other way,
 * IJavaScriptEventProcInvoker wraps a Java implementation's handle. It creates Java strings for p0
 * and p1, passes p2 by handle, calls the method, then frees both strings.
 */
using System;
using System.Text;
using Android.Runtime;

namespace pdftron.PDF {
	// com.pdftron.pdf.JavaScriptEventProc
	[global::Android.Runtime.Register ("com/pdftron/pdf/JavaScriptEventProc", "", "pdftron.PDF.IJavaScriptEventProcInvoker")]
	public interface IJavaScriptEventProc : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("handleEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V", "GetHandleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler:pdftron.PDF.IJavaScriptEventProcInvoker, PDFNetAndroid")]
		void HandleEvent (string p0, string p1, global::Java.Lang.Object p2);

	}

	// com.pdftron.pdf.JavaScriptEventProc
	[global::Android.Runtime.Register ("com/pdftron/pdf/JavaScriptEventProc", DoNotGenerateAcw=true)]
	internal class IJavaScriptEventProcInvoker : global::Java.Lang.Object, IJavaScriptEventProc {

		/// <summary>
		/// Resolved once per type and kept in a static field. Every instance's method lookups go
		/// through this one class reference.
		/// </summary>
		static IntPtr class_ref = JNIEnv.FindClass ("com/pdftron/pdf/JavaScriptEventProc", ref class_ref);

		public IJavaScriptEventProcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IJavaScriptEventProcInvoker); }
		}
		static Delegate cb_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetHandleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_Handler ()
		{
			// Lazily creates the delegate once. The cast to _JniMarshal_PPLLL_V fixes the native
			// shape as env, this and three references with no return.
			if (cb_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == null)
				cb_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_HandleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_);
			return cb_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
		}

		static void n_HandleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			pdftron.PDF.IJavaScriptEventProc __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IJavaScriptEventProc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each string reference is read into a .NET string without taking ownership, in the
			// same order as the Java parameters.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.HandleEvent (p0, p1, p2);
		}
		#pragma warning restore 0169

		IntPtr id_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_;
		public unsafe void HandleEvent (string p0, string p1, global::Java.Lang.Object p2)
		{
			if (id_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ == IntPtr.Zero)
				id_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "handleEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Object;)V");
			// Two local string references are created here, and each is deleted only after
			// CallVoidMethod returns, since Java must still see them during the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_handleEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}
}
