/*
 * Wraps a Java enum of fragment kinds so C# code can read its six constants and convert them to
 * and from ints and names. Each constant property looks up its static field ID once, reads the
 * field on every access, and returns the managed wrapper for the Java object. AsInt and FromInt
 * call Java methods whose integer mapping is defined on the Java side. ValueOf and Values are the
 * enum's standard lookups by name and full listing.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans.Fragment;

[global::Android.Runtime.RegisterAttribute("com/sellelio/consumer/sdk/beans/fragment/FragmentType", DoNotGenerateAcw=true)]
public sealed class FragmentType : global::Java.Lang.Enum {


	/// <summary>
	/// The field ID is cached in AUDIO_jfieldId. The field itself is read on each get, and
	/// TransferLocalRef releases the local reference that GetStaticObjectField returned.
	/// </summary>
	[global::Android.Runtime.Register ("AUDIO")]
	public static global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType Audio {
		get {
			if (AUDIO_jfieldId == IntPtr.Zero)
				AUDIO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUDIO", "Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUDIO_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("BUTTON")]
	public static global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType Button {
		get {
			if (BUTTON_jfieldId == IntPtr.Zero)
				BUTTON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUTTON", "Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BUTTON_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Same pattern as Audio. All six constants share class_ref, but each has its own cached field
	/// ID.
	/// </summary>
	[global::Android.Runtime.Register ("FILE")]
	public static global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType File {
		get {
			if (FILE_jfieldId == IntPtr.Zero)
				FILE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FILE", "Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FILE_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("IMAGE")]
	public static global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType Image {
		get {
			if (IMAGE_jfieldId == IntPtr.Zero)
				IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE", "Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IMAGE_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("TEXT")]
	public static global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType Text {
		get {
			if (TEXT_jfieldId == IntPtr.Zero)
				TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TEXT", "Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TEXT_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Video is read the same way. Any constant added here also needs its own zero-initialised
	/// field ID below.
	/// </summary>
	[global::Android.Runtime.Register ("VIDEO")]
	public static global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType Video {
		get {
			if (VIDEO_jfieldId == IntPtr.Zero)
				VIDEO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VIDEO", "Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
			IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, VIDEO_jfieldId);
			return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (__ret, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Field IDs start at zero, which means not yet looked up. Each is filled on the first access
	/// to its property.
	/// </summary>
	static IntPtr AUDIO_jfieldId;

	static IntPtr BUTTON_jfieldId;

	static IntPtr FILE_jfieldId;

	static IntPtr IMAGE_jfieldId;

	static IntPtr TEXT_jfieldId;

	static IntPtr VIDEO_jfieldId;

	internal static new IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/fragment/FragmentType", ref java_class_handle);
		}
	}

	/// <summary>
	/// The class is sealed, so GetType() always equals ThresholdType. That is why the methods below
	/// call Java virtually without checking it.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (FragmentType); }
	}

	/// <summary>
	/// Internal, so instances come only from Java objects, through the constant properties and the
	/// static methods.
	/// </summary>
	internal FragmentType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	static IntPtr id_asInt;
	/// <summary>
	/// Returns the Java-side integer for this constant through a plain virtual call. The method ID
	/// is cached after the first use.
	/// </summary>
	[global::Android.Runtime.Register ("asInt", "()I", "")]
	public unsafe int AsInt ()
	{
		if (id_asInt == IntPtr.Zero)
			id_asInt = JNIEnv.GetMethodID (class_ref, "asInt", "()I");
		try {
			int __ret = JNIEnv.CallIntMethod (Handle, id_asInt);
			return __ret;
		} finally {
		}
	}

	static IntPtr id_fromInt_I;
	/// <summary>
	/// Calls Java's static fromInt with p0 and wraps the returned constant. The Java method decides
	/// how an unmatched int is handled. The trailing ! only tells the C# compiler the result is
	/// non-null.
	/// </summary>
	[global::Android.Runtime.Register ("fromInt", "(I)Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;", "")]
	public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType FromInt (int p0)
	{
		if (id_fromInt_I == IntPtr.Zero)
			id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		} finally {
		}
	}

	static IntPtr id_valueOf_Ljava_lang_String_;
	/// <summary>
	/// A Java enum's valueOf matches constant names exactly. For example, "TEXT" yields Text, while
	/// "text" matches nothing and Java throws. The local string reference is deleted in finally in
	/// both cases.
	/// </summary>
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;", "")]
	public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType ValueOf (string? p0)
	{
		if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
			id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static IntPtr id_values;
	[global::Android.Runtime.Register ("values", "()[Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;", "")]
	public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType[] Values ()
	{
		if (id_values == IntPtr.Zero)
			id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/beans/fragment/FragmentType;");
		try {
			// Java's values() returns a new array on each call. GetArray copies it into a managed
			// FragmentType[] and frees the local array reference.
			return (global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.Beans.Fragment.FragmentType));
		} finally {
		}
	}

	/// <summary>
	/// The new modifier hides the base Enum's field of the same name. It holds this enum's class
	/// reference once class_ref has run.
	/// </summary>
	internal static new IntPtr java_class_handle;
}
