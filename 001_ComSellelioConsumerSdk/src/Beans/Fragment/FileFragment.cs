/*
 * Exposes a Java file message fragment to C# with one long FileSize property, backed by Java
 * getFileSize and setFileSize. It uses the same JNI pattern as ButtonFragment: cached class and
 * method IDs, virtual or non-virtual dispatch chosen by comparing GetType() with ThresholdType,
 * and static n_ callbacks that let Java calls reach a managed override. Because the value is a
 * primitive long, neither direction creates or frees a Java string or any other local reference.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Fragment;

[global::Android.Runtime.RegisterAttribute("com/sellelio/consumer/sdk/beans/fragment/FileFragment", DoNotGenerateAcw=true)]
public class FileFragment : global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment {

	/// <summary>
	/// The new modifier hides the base class_ref, so the lookups here resolve against FileFragment.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/fragment/FileFragment", ref java_class_handle);
		}
	}

	/// <summary>
	/// When GetType() differs from ThresholdType, the accessors call this class's Java methods
	/// non-virtually.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (FileFragment); }
	}

	protected FileFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	static IntPtr id_ctor;
	/// <summary>
	/// Follows the same construction sequence as ButtonFragment. An existing handle is kept; a
	/// managed subclass gets its own Java type; otherwise FileFragment's cached no-argument
	/// constructor is called.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe FileFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			if (GetType () != typeof (FileFragment)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		} finally {
		}
	}

	static Delegate? cb_getFileSize;
#pragma warning disable 0169
	/// <summary>
	/// Builds and reuses the delegate Java uses to call n_GetFileSize. This one returns a long
	/// directly instead of a string handle.
	/// </summary>
	static Delegate GetGetFileSizeHandler ()
	{
		if (cb_getFileSize is null)
			cb_getFileSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFileSize);
		return cb_getFileSize;
	}

	static long n_GetFileSize (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FileFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FileFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.FileSize;
	}
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate GetSetFileSize_JHandler ()
	{
		if (cb_setFileSize_J is null)
			cb_setFileSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFileSize_J);
		return cb_setFileSize_J;
	}

	/// <summary>
	/// A Java long and a C# long are both 64-bit, so the value is assigned without conversion.
	/// </summary>
	static void n_SetFileSize_J (IntPtr jnienv, IntPtr native__this, long p0)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FileFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FileFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.FileSize = p0;
	}
#pragma warning restore 0169

	static Delegate? cb_setFileSize_J;
	static IntPtr id_getFileSize;
	static IntPtr id_setFileSize_J;
	public virtual unsafe long FileSize {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='FileFragment']/method[@name='getFileSize' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getFileSize", "()J", "GetGetFileSizeHandler")]
		get {
			if (id_getFileSize == IntPtr.Zero)
				id_getFileSize = JNIEnv.GetMethodID (class_ref, "getFileSize", "()J");
			long __ret;
			try {
				// Example: a Java size of 2048 comes back as 2048L, with no local reference to
				// release.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallLongMethod  (Handle, id_getFileSize);
				else
					__ret = JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFileSize", "()J"));
				return __ret;
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='FileFragment']/method[@name='setFileSize' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.RegisterAttribute ("setFileSize", "(J)V", "GetSetFileSize_JHandler")]
		set {
			if (id_setFileSize_J == IntPtr.Zero)
				id_setFileSize_J = JNIEnv.GetMethodID (class_ref, "setFileSize", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The long goes straight into the JValue, so unlike the string setters there is
				// nothing to delete in finally.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setFileSize_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFileSize", "(J)V"), __args);
			} finally {
			}
		}
	}

	/// <summary>
	/// Cached class reference that class_ref fills on first access.
	/// </summary>
	internal static IntPtr java_class_handle;
}
