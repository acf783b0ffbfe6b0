/*
 * Exposes a Java enum to .NET through JNI, giving each Java constant a static property and
 * wrapping the enum's own valueOf and values methods. Every member follows one path: resolve the
 * Java class through class_ref, look up a field or method ID once and keep it in a static nint,
 * then make the JNI call and wrap the returned local reference as a managed Feature. The cached
 * class handle and IDs are shared by all members, and a zero value in any of them means it has not
 * been looked up yet.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
	/// <summary>
	/// <para>Consumer Feature List object.</para>
	/// </summary>
	/// <java-name>com/sellelio/consumer/sdk/beans/Feature</java-name>
	[global::Android.Runtime.RegisterAttribute ("com/sellelio/consumer/sdk/beans/Feature", DoNotGenerateAcw=true)]
	public sealed class Feature : global::Java.Lang.Enum {
		/// <summary>
		/// Cached JNI field ID for AOT_USER_CREATE; it stays zero until the getter first runs.
		/// </summary>
		private static nint AOT_USER_CREATE_jfieldId;

		/// <summary>
		/// <para>Not used anymore</para>
		/// </summary>
		/// <java-name>AOT_USER_CREATE</java-name>
		[Register ("AOT_USER_CREATE")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature AotUserCreate {
			get {
				// The lookup runs only on first access and is reused afterwards; the descriptor
				// string must match the Java field's type exactly, or the lookup fails.
				if (AOT_USER_CREATE_jfieldId == System.IntPtr.Zero)
					AOT_USER_CREATE_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "AOT_USER_CREATE", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				// GetStaticObjectField returns a JNI local reference to the enum constant.
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, AOT_USER_CREATE_jfieldId);
				// TransferLocalRef hands that local reference to GetObject, which owns it from
				// then on, so the getter never deletes it itself.
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static nint AUTO_CAMPAIGNS_jfieldId;

		/// <summary>
		/// <para>Not used anymore.</para>
		/// </summary>
		/// <java-name>AUTO_CAMPAIGNS</java-name>
		[Register ("AUTO_CAMPAIGNS")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature AutoCampaigns {
			get {
				// Same lazy lookup as the other constants, keyed by the Java field name
				// "AUTO_CAMPAIGNS".
				if (AUTO_CAMPAIGNS_jfieldId == System.IntPtr.Zero)
					AUTO_CAMPAIGNS_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "AUTO_CAMPAIGNS", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, AUTO_CAMPAIGNS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static nint CUSTOM_BRAND_BANNER_jfieldId;

		/// <summary>
		/// <para>/**
		/// Enabling Custom Brand Banner hides the FreshIdentity label and displays the FreshBranding label at the footer of the chat screen.
		/// ONLY valid for supportedBrand = FRESHDESK and domain = US/EU/INDIA.
		/// No pricing for usage. Available only for existing Sellelio customers.
		/// Requires setting custom_template_1.png, custom_template_2.png, custom_template_3.png and custom_template_4.png
		/// at https://login.sellelio.com/packages/sdk/branding/{your-app-id}/{custom_template_*.png}
		/// */</para>
		/// </summary>
		/// <java-name>CUSTOM_BRAND_BANNER</java-name>
		[Register ("CUSTOM_BRAND_BANNER")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature CustomBrandBanner {
			get {
				// The lookup uses the Java field name, so renaming this C# property does not
				// affect the lookup, but changing the string does.
				if (CUSTOM_BRAND_BANNER_jfieldId == System.IntPtr.Zero)
					CUSTOM_BRAND_BANNER_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "CUSTOM_BRAND_BANNER", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, CUSTOM_BRAND_BANNER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static nint FAQ_jfieldId;

		/// <summary>
		/// <para>Support articles feature.</para>
		/// </summary>
		/// <java-name>FAQ</java-name>
		[Register ("FAQ")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature Faq {
			get {
				// Reading Faq twice makes a single GetStaticFieldID call, on the first read only.
				if (FAQ_jfieldId == System.IntPtr.Zero)
					FAQ_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "FAQ", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, FAQ_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static nint INBOX_jfieldId;

		/// <summary>
		/// <para>Conversations feature.</para>
		/// </summary>
		/// <java-name>INBOX</java-name>
		[Register ("INBOX")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature Inbox {
			get {
				if (INBOX_jfieldId == System.IntPtr.Zero)
					INBOX_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "INBOX", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, INBOX_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static nint MANUAL_CAMPAIGNS_jfieldId;

		/// <summary>
		/// <para>Not used anymore.</para>
		/// </summary>
		/// <java-name>MANUAL_CAMPAIGNS</java-name>
		[Register ("MANUAL_CAMPAIGNS")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature ManualCampaigns {
			get {
				if (MANUAL_CAMPAIGNS_jfieldId == System.IntPtr.Zero)
					MANUAL_CAMPAIGNS_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "MANUAL_CAMPAIGNS", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, MANUAL_CAMPAIGNS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static nint USER_EVENTS_jfieldId;

		/// <summary>
		/// <para>Not used anymore.</para>
		/// </summary>
		/// <java-name>USER_EVENTS</java-name>
		[Register ("USER_EVENTS")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature UserEvents {
			get {
				if (USER_EVENTS_jfieldId == System.IntPtr.Zero)
					USER_EVENTS_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "USER_EVENTS", "Lcom/sellelio/consumer/sdk/beans/Feature;");
				nint __ret = Android.Runtime.JNIEnv.GetStaticObjectField (class_ref, USER_EVENTS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled by FindClass through its ref argument, so the Java class is resolved once and
		/// then shared by every property and method here.
		/// </summary>
		internal static nint java_class_handle;
		internal static nint class_ref {
			get {
				return Android.Runtime.JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/Feature", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the binding runtime which Java class and managed type this wrapper stands for when
		/// it dispatches calls.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Feature); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java handle, such as the ones returned by the
		/// getters; transfer states who owns that handle.
		/// </summary>
		internal Feature (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static nint id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Feature;", "")]
		public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.Feature ValueOf (string p0)
		{
			// The static method ID is cached the same way as the field IDs.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/Feature;");
			// p0 is copied into a new Java string local reference; the finally block deletes it
			// whether or not the call throws.
			nint native_p0 = Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One JValue slot on the stack carries the single string argument, which is why
				// the method is marked unsafe.
				Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [1];
				__args [0] = new Android.Runtime.JValue (native_p0);
				// Java's valueOf matches constant names exactly, so ValueOf("FAQ") returns the
				// same constant as Faq, and a name that matches no constant is rejected on the
				// Java side.
				global::Com.Sellelio.Consumer.Sdk.Beans.Feature __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.Feature> (Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static nint id_values;
		[Register ("values", "()[Lcom/sellelio/consumer/sdk/beans/Feature;", "")]
		public static global::Com.Sellelio.Consumer.Sdk.Beans.Feature[] Values ()
		{
			// The method ID for values is looked up once and reused on later calls.
			if (id_values == IntPtr.Zero)
				id_values = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/beans/Feature;");
			try {
				// GetArray turns the returned Java array into a managed Feature[] in Java
				// declaration order and takes ownership of the array's local reference.
				return (global::Com.Sellelio.Consumer.Sdk.Beans.Feature[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.Beans.Feature));
			} finally {
			}
		}

	}
}
