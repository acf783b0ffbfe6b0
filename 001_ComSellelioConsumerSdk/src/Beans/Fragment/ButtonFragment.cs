/*
 * Exposes a Java button message fragment to C# as a managed peer with three nullable string
 * properties, AndroidUri, IosUri and Label, each backed by a Java getter and setter reached over
 * JNI. Each accessor looks up its Java method ID once, caches it in a static field, calls the Java
 * method, and converts strings through JNIEnv while releasing temporary local references. The
 * static n_ methods handle the reverse direction: when Java invokes one of these methods on an
 * object whose managed type overrides it, the runtime gets a delegate from the matching
 * Get...Handler and routes the call into the managed property.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Fragment;

/// <summary>
/// Maps the Java class name to this wrapper, so Java instances of that class surface in C# as
/// ButtonFragment.
/// </summary>
[global::Android.Runtime.RegisterAttribute("com/sellelio/consumer/sdk/beans/fragment/ButtonFragment", DoNotGenerateAcw=true)]
public class ButtonFragment : global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.MessageFragment {

	/// <summary>
	/// FindClass stores the class reference in java_class_handle on first use and returns the
	/// stored value after that. The new modifier hides the base class's class_ref, so the method
	/// lookups here resolve against this class.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/fragment/ButtonFragment", ref java_class_handle);
		}
	}

	/// <summary>
	/// ThresholdClass works with ThresholdType in every accessor. A managed subclass has a
	/// different GetType(), so its calls go non-virtually to this Java class and run the Java
	/// implementation, instead of Java dispatch sending them back into the subclass's own managed
	/// override.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (ButtonFragment); }
	}

	/// <summary>
	/// Wraps an existing Java object handle. The transfer argument says whether this wrapper takes
	/// over the given reference.
	/// </summary>
	protected ButtonFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	static IntPtr id_ctor;
	/// <summary>
	/// Creates a new Java object and binds it to this wrapper. The base call passes a zero handle.
	/// If Handle is already non-zero at this point, a Java object is attached and nothing more is
	/// created.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe ButtonFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			// For a type derived from ButtonFragment in C#, the Java type registered for that
			// subclass is created through its no-argument constructor, so the Java object matches
			// the managed type.
			if (GetType () != typeof (ButtonFragment)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is looked up once and reused by every later instance.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to the wrapper, which then manages
			// it.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		} finally {
		}
	}

	/// <summary>
	/// Holds the delegate for Java-to-managed calls of getAndroidUri. It stays null until
	/// GetGetAndroidUriHandler first runs.
	/// </summary>
	static Delegate? cb_getAndroidUri;
#pragma warning disable 0169
	/// <summary>
	/// The getter's Register attribute names this method. The runtime calls it when it binds a Java
	/// override to managed code. The delegate is created once and reused for every later binding.
	/// </summary>
	static Delegate GetGetAndroidUriHandler ()
	{
		if (cb_getAndroidUri is null)
			cb_getAndroidUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAndroidUri);
		return cb_getAndroidUri;
	}

	/// <summary>
	/// Runs when Java calls getAndroidUri. It finds the managed peer without taking ownership of
	/// the reference, reads AndroidUri (which may be a managed override), and returns the result as
	/// a new Java string.
	/// </summary>
	static IntPtr n_GetAndroidUri (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.AndroidUri);
	}
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate GetSetAndroidUri_Ljava_lang_String_Handler ()
	{
		if (cb_setAndroidUri_Ljava_lang_String_ is null)
			cb_setAndroidUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAndroidUri_Ljava_lang_String_);
		return cb_setAndroidUri_Ljava_lang_String_;
	}

	/// <summary>
	/// Uses DoNotTransfer because the argument reference belongs to the JNI caller and must not be
	/// freed here. The converted value, which may be null, is then assigned to the managed
	/// property.
	/// </summary>
	static void n_SetAndroidUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.AndroidUri = p0;
	}
#pragma warning restore 0169

	static Delegate? cb_setAndroidUri_Ljava_lang_String_;
	static IntPtr id_getAndroidUri;
	static IntPtr id_setAndroidUri_Ljava_lang_String_;
	/// <summary>
	/// The getter and setter each fill their cached method ID on first use. A zero ID means it has
	/// not been looked up yet.
	/// </summary>
	public virtual unsafe string? AndroidUri {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='ButtonFragment']/method[@name='getAndroidUri' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getAndroidUri", "()Ljava/lang/String;", "GetGetAndroidUriHandler")]
		get {
			if (id_getAndroidUri == IntPtr.Zero)
				id_getAndroidUri = JNIEnv.GetMethodID (class_ref, "getAndroidUri", "()Ljava/lang/String;");
			IntPtr __ret;
			try {
				// Example: for a C# subclass of ButtonFragment, GetType() is not ThresholdType, so
				// the call goes non-virtually to ButtonFragment's Java getAndroidUri. On that path
				// the method ID is looked up on every call and is not cached.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod  (Handle, id_getAndroidUri);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidUri", "()Ljava/lang/String;"));
				// TransferLocalRef frees the returned local reference after its text is copied
				// into a managed string. A null Java string comes back as null.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='ButtonFragment']/method[@name='setAndroidUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("setAndroidUri", "(Ljava/lang/String;)V", "GetSetAndroidUri_Ljava_lang_String_Handler")]
		set {
			if (id_setAndroidUri_Ljava_lang_String_ == IntPtr.Zero)
				id_setAndroidUri_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAndroidUri", "(Ljava/lang/String;)V");
			// Creates a local Java string for the new value. The finally block deletes it even if
			// the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (value);
			try {
				// A single stack slot holds the one String argument passed to the Java setter.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Same dispatch rule as the getter: virtual for an exact ButtonFragment,
				// non-virtual with a fresh method ID lookup for managed subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAndroidUri_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAndroidUri", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	/// <summary>
	/// IosUri repeats the AndroidUri machinery: a cached delegate, a handler named in the Register
	/// attribute, n_ callbacks, and accessors that choose virtual or non-virtual dispatch.
	/// </summary>
	static Delegate? cb_getIosUri;
#pragma warning disable 0169
	static Delegate GetGetIosUriHandler ()
	{
		if (cb_getIosUri is null)
			cb_getIosUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIosUri);
		return cb_getIosUri;
	}

	/// <summary>
	/// Runs when Java calls getIosUri on an overriding managed peer. It returns the managed value
	/// as a new Java string.
	/// </summary>
	static IntPtr n_GetIosUri (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.IosUri);
	}
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate GetSetIosUri_Ljava_lang_String_Handler ()
	{
		if (cb_setIosUri_Ljava_lang_String_ is null)
			cb_setIosUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIosUri_Ljava_lang_String_);
		return cb_setIosUri_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the Java argument without taking ownership and assigns it to IosUri.
	/// </summary>
	static void n_SetIosUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.IosUri = p0;
	}
#pragma warning restore 0169

	static Delegate? cb_setIosUri_Ljava_lang_String_;
	static IntPtr id_getIosUri;
	static IntPtr id_setIosUri_Ljava_lang_String_;
	public virtual unsafe string? IosUri {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='ButtonFragment']/method[@name='getIosUri' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getIosUri", "()Ljava/lang/String;", "GetGetIosUriHandler")]
		get {
			if (id_getIosUri == IntPtr.Zero)
				id_getIosUri = JNIEnv.GetMethodID (class_ref, "getIosUri", "()Ljava/lang/String;");
			IntPtr __ret;
			try {
				// A managed subclass reaches Java's own getIosUri non-virtually, so overriding
				// IosUri and calling base does not recurse.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod  (Handle, id_getIosUri);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIosUri", "()Ljava/lang/String;"));
				// Frees the returned local reference while converting it; null stays null.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='ButtonFragment']/method[@name='setIosUri' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("setIosUri", "(Ljava/lang/String;)V", "GetSetIosUri_Ljava_lang_String_Handler")]
		set {
			if (id_setIosUri_Ljava_lang_String_ == IntPtr.Zero)
				id_setIosUri_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setIosUri", "(Ljava/lang/String;)V");
			// The local string is deleted in finally, so repeated sets do not accumulate local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIosUri_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIosUri", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	/// <summary>
	/// Label uses the same pattern. Only the Java method names and the cached IDs differ.
	/// </summary>
	static Delegate? cb_getLabel;
#pragma warning disable 0169
	static Delegate GetGetLabelHandler ()
	{
		if (cb_getLabel is null)
			cb_getLabel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLabel);
		return cb_getLabel;
	}

	/// <summary>
	/// Runs when Java calls getLabel on an overriding managed peer.
	/// </summary>
	static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Label);
	}
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate GetSetLabel_Ljava_lang_String_Handler ()
	{
		if (cb_setLabel_Ljava_lang_String_ is null)
			cb_setLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLabel_Ljava_lang_String_);
		return cb_setLabel_Ljava_lang_String_;
	}

	/// <summary>
	/// The argument is borrowed from the JNI caller, so it is converted with DoNotTransfer and not
	/// deleted here.
	/// </summary>
	static void n_SetLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.ButtonFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Label = p0;
	}
#pragma warning restore 0169

	static Delegate? cb_setLabel_Ljava_lang_String_;
	static IntPtr id_getLabel;
	static IntPtr id_setLabel_Ljava_lang_String_;
	public virtual unsafe string? Label {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='ButtonFragment']/method[@name='getLabel' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler")]
		get {
			if (id_getLabel == IntPtr.Zero)
				id_getLabel = JNIEnv.GetMethodID (class_ref, "getLabel", "()Ljava/lang/String;");
			IntPtr __ret;
			try {
				// Virtual call for an exact ButtonFragment, non-virtual call for managed
				// subclasses.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallObjectMethod  (Handle, id_getLabel);
				else
					__ret = JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabel", "()Ljava/lang/String;"));
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans.fragment']/class[@name='ButtonFragment']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("setLabel", "(Ljava/lang/String;)V", "GetSetLabel_Ljava_lang_String_Handler")]
		set {
			if (id_setLabel_Ljava_lang_String_ == IntPtr.Zero)
				id_setLabel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLabel", "(Ljava/lang/String;)V");
			// The string argument's local reference is released in finally after the Java setLabel
			// call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLabel_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLabel", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}

	/// <summary>
	/// Starts as zero. The first class_ref access fills it, and every member of this class shares
	/// it.
	/// </summary>
	internal static IntPtr java_class_handle;
}
