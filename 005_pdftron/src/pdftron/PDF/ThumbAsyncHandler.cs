/*
 * Binds a Java callback interface with one six-argument method, thumbAsyncHandlerProc(int,
 * boolean, Object, int, int, Object), to .NET in both directions. Java calls reach
 * n_ThumbAsyncHandlerProc... through the connector named in the Register attribute and a cached
 * _JniMarshal_PPIZLIIL_V delegate. That method converts only the two object references and
 * forwards all six values in order. The invoker sends the same six values to a Java implementation
 * through a stack-allocated JValue array.
 */
using System;
using Android.Runtime;

namespace pdftron.PDF {
	// com.pdftron.pdf.ThumbAsyncHandler
	[global::Android.Runtime.Register ("com/pdftron/pdf/ThumbAsyncHandler", "", "pdftron.PDF.IThumbAsyncHandlerInvoker")]
	public interface IThumbAsyncHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("thumbAsyncHandlerProc", "(IZLjava/lang/Object;IILjava/lang/Object;)V", "GetThumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_Handler:pdftron.PDF.IThumbAsyncHandlerInvoker, PDFNetAndroid")]
		void ThumbAsyncHandlerProc (int p0, bool p1, global::Java.Lang.Object p2, int p3, int p4, global::Java.Lang.Object p5);

	}

	// com.pdftron.pdf.ThumbAsyncHandler
	[global::Android.Runtime.Register ("com/pdftron/pdf/ThumbAsyncHandler", DoNotGenerateAcw=true)]
	internal class IThumbAsyncHandlerInvoker : global::Java.Lang.Object, IThumbAsyncHandler {

		static IntPtr class_ref = JNIEnv.FindClass ("com/pdftron/pdf/ThumbAsyncHandler", ref class_ref);

		public IThumbAsyncHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IThumbAsyncHandlerInvoker); }
		}
		static Delegate cb_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetThumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_Handler ()
		{
			if (cb_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_ == null)
				cb_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZLIIL_V) n_ThumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_);
			return cb_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_;
		}

		static void n_ThumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, bool p1, IntPtr native_p2, int p3, int p4, IntPtr native_p5)
		{
			pdftron.PDF.IThumbAsyncHandler __this = global::Java.Lang.Object.GetObject<pdftron.PDF.IThumbAsyncHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only p2 and p5 are references and need GetObject. The ints and the bool arrive as
			// plain values.
			global::Java.Lang.Object p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p5 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.ThumbAsyncHandlerProc (p0, p1, p2, p3, p4, p5);
		}
		#pragma warning restore 0169

		IntPtr id_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_;
		public unsafe void ThumbAsyncHandlerProc (int p0, bool p1, global::Java.Lang.Object p2, int p3, int p4, global::Java.Lang.Object p5)
		{
			if (id_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_ == IntPtr.Zero)
				id_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "thumbAsyncHandlerProc", "(IZLjava/lang/Object;IILjava/lang/Object;)V");
			// Six slots, one per Java parameter, are filled in signature order before the call.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			// The Java parameter is a boolean. true is sent as 1 and false as 0 through JValue's
			// int constructor.
			__args [1] = new JValue (p1 ? 1 : 0);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			JNIEnv.CallVoidMethod (Handle, id_thumbAsyncHandlerProc_IZLjava_lang_Object_IILjava_lang_Object_, __args);
		}

	}
}
