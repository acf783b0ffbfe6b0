/*
 * Exposes a Java Android class to C# by forwarding each property, method and event through JNI.
 * Managed arguments become JNI values, the matching Java method is invoked by name and signature,
 * and results are wrapped back into managed objects. Static members call through the class
 * reference that class_ref resolves once. Instance members call through the Handle of a wrapper
 * that only the internal constructor creates, so instances come from GetInstance or from methods
 * that return this type. Each Java method ID is looked up on first use and cached in its own
 * static field, and temporary JNI references are released in finally blocks.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk {
	/// <summary>
	/// Maps this managed type to the slash-separated Java class name. DoNotGenerateAcw=true means
	/// no Android callable wrapper is produced for it, because the Java class it describes already
	/// exists on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/Sellelio", DoNotGenerateAcw=true)]
	public sealed class Sellelio : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/field[@name='SELLELIO_ACTION_MESSAGE_COUNT_CHANGED']"
		[Register ("SELLELIO_ACTION_MESSAGE_COUNT_CHANGED")]
		public const string SellelioActionMessageCountChanged = (string) "com.sellelio.consumer.sdk.MessageCountChanged";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/field[@name='SELLELIO_UNREAD_MESSAGE_COUNT_CHANGED']"
		[Register ("SELLELIO_UNREAD_MESSAGE_COUNT_CHANGED")]
		public const string SellelioUnreadMessageCountChanged = (string) "com.sellelio.consumer.sdk.MessageCountChanged";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/field[@name='SELLELIO_USER_RESTORE_ID_GENERATED']"
		[Register ("SELLELIO_USER_RESTORE_ID_GENERATED")]
		public const string SellelioUserRestoreIdGenerated = (string) "com.sellelio.consumer.sdk.UserRestoreIdGenerated";
		/// <summary>
		/// Cached JNI class handle, IntPtr.Zero until class_ref first asks JNIEnv.FindClass for it.
		/// Every static call and every method ID lookup in this class depends on it.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Passing java_class_handle by ref lets FindClass look the class up on the first read,
		/// store the handle in the field, and hand back the stored handle on every later read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/Sellelio", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports to the Java.Lang.Object base which Java class this wrapper stands for, paired
		/// with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Because the class is sealed, this is always
		/// exactly this type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Sellelio); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class how to treat the
		/// given reference. It is the only constructor and is internal, so callers outside this
		/// assembly obtain instances through GetInstance or through methods that return this type.
		/// The runtime uses this (IntPtr, JniHandleOwnership) shape when GetObject wraps a returned
		/// reference.
		/// </summary>
		internal Sellelio (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// There is one cached JNI method ID per Java overload, named after the method and its
		/// parameter types. This way overloads such as the three isSellelioNotification forms never
		/// share an ID. Each field starts as IntPtr.Zero and is filled on the first call of its
		/// member.
		/// </summary>
		static IntPtr id_getSellelioUserInteractionListener;
		static IntPtr id_setSellelioUserInteractionListener_Lcom_sellelio_consumer_sdk_SellelioUserInteractionListener_;
		static IntPtr id_getSDKVersionCode;
		static IntPtr id_getUser;
		static IntPtr id_getInstance_Landroid_content_Context_;
		static IntPtr id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_;
		static IntPtr id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_Ljava_util_List_;
		static IntPtr id_handleFcmMessage_Ljava_lang_Object_;
		static IntPtr id_handleGcmMessage_Landroid_content_Intent_;
		static IntPtr id_handleGcmMessage_Landroid_os_Bundle_;
		static IntPtr id_identifyUser_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_init_Lcom_sellelio_consumer_sdk_SellelioConfig_;
		static IntPtr id_isSellelioNotification_Landroid_content_Intent_;
		static IntPtr id_isSellelioNotification_Landroid_os_Bundle_;
		static IntPtr id_isSellelioNotification_Ljava_lang_Object_;
		static IntPtr id_linkifyWithPattern_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_resetUser_Landroid_content_Context_;
		static IntPtr id_sendMessage_Landroid_content_Context_Lcom_sellelio_consumer_sdk_SellelioMessage_;
		static IntPtr id_setConversationBannerMessage_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_setImageLoader_Lcom_sellelio_consumer_sdk_SellelioImageLoader_;
		static IntPtr id_setNotificationConfig_Lcom_sellelio_consumer_sdk_SellelioNotificationConfig_;
		static IntPtr id_setPushRegistrationToken_Ljava_lang_String_;
		static IntPtr id_setUser_Lcom_sellelio_consumer_sdk_SellelioUser_;
		static IntPtr id_setUserProperties_Ljava_util_Map_;
		static IntPtr id_setUserProperty_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_showConversations_Landroid_content_Context_;
		static IntPtr id_showConversations_Landroid_content_Context_Lcom_sellelio_consumer_sdk_ConversationOptions_;
		static IntPtr id_showFAQs_Landroid_content_Context_;
		static IntPtr id_showFAQs_Landroid_content_Context_Lcom_sellelio_consumer_sdk_FaqOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='getSDKVersionCode' and count(parameter)=0]"
		public static int SDKVersionCode {
			// Binds the getter to Java getSDKVersionCode with JNI signature ()I, a no-argument
			// method whose Java int result maps directly to a C# int.
			[Register ("getSDKVersionCode", "()I", "GetGetSDKVersionCodeHandler")]
			get {
				// This is a static lookup: GetStaticMethodID resolves against class_ref, not an
				// instance, so no wrapper is needed to read the version code.
				if (id_getSDKVersionCode == IntPtr.Zero)
					id_getSDKVersionCode = JNIEnv.GetStaticMethodID (class_ref, "getSDKVersionCode", "()I");
				try {
					// With no arguments to marshal and a primitive result, there is no local
					// reference to delete and no managed object to keep alive after the call.
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getSDKVersionCode);
				} finally {
				}
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='getUser' and count(parameter)=0]"
		public unsafe global::Com.Sellelio.Consumer.Sdk.SellelioUser User {
			// Unlike SDKVersionCode, this getter is an instance call on Handle, so it needs a
			// wrapper obtained first, for example from GetInstance.
			[Register ("getUser", "()Lcom/sellelio/consumer/sdk/SellelioUser;", "GetGetUserHandler")]
			get {
				// GetMethodID resolves an instance method, which matches the CallObjectMethod on
				// Handle below. Static members use GetStaticMethodID with the CallStatic variants
				// instead.
				if (id_getUser == IntPtr.Zero)
					id_getUser = JNIEnv.GetMethodID (class_ref, "getUser", "()Lcom/sellelio/consumer/sdk/SellelioUser;");
				try {
					// TransferLocalRef hands the returned local reference over to GetObject, so
					// this code does not delete it. A null Java result comes back as a null
					// SellelioUser.
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.SellelioUser> (JNIEnv.CallObjectMethod (Handle, id_getUser), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public static unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio GetInstance (global::Android.Content.Context p0)
		{
			// Static factory and the entry point for getting an instance. It calls Java
			// getInstance with the Context and wraps whatever object Java returns as this type.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/sellelio/consumer/sdk/Sellelio;");
			try {
				// Arguments travel as a stack-allocated JValue array with one slot per Java
				// parameter. The space goes away when the method returns, so nothing here frees
				// it.
				JValue* __args = stackalloc JValue [1];
				// A JValue built from a Java wrapper carries only that wrapper's handle, which is
				// why p0 has to stay reachable until the native call has finished.
				__args [0] = new JValue (p0);
				// GetObject may return an existing managed wrapper for the same Java object
				// instead of creating a new one, so repeated calls need not produce distinct C#
				// instances.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Runs even if the Java call throws. It keeps the Context wrapper from being
				// collected and finalized while its handle is still in use by the native call.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='getUnreadCountAsync' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.UnreadCountCallback']]"
		[Register ("getUnreadCountAsync", "(Lcom/sellelio/consumer/sdk/UnreadCountCallback;)V", "")]
		public unsafe void GetUnreadCountAsync (global::Com.Sellelio.Consumer.Sdk.IUnreadCountCallback p0)
		{
			// Asks the instance for its unread count. The Java method returns void, so nothing
			// comes back from this call itself, and any result is left to the callback p0.
			if (id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_ == IntPtr.Zero)
				id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_ = JNIEnv.GetMethodID (class_ref, "getUnreadCountAsync", "(Lcom/sellelio/consumer/sdk/UnreadCountCallback;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_, __args);
			} finally {
				// Keeps the callback alive only until this call returns. Nothing in this class
				// stores p0 afterwards.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='getUnreadCountAsync' and count(parameter)=2 and parameter[1][@type='com.sellelio.consumer.sdk.UnreadCountCallback'] and parameter[2][@type='java.util.List<java.lang.String>']]"
		[Register ("getUnreadCountAsync", "(Lcom/sellelio/consumer/sdk/UnreadCountCallback;Ljava/util/List;)V", "")]
		public unsafe void GetUnreadCountAsync (global::Com.Sellelio.Consumer.Sdk.IUnreadCountCallback p0, global::System.Collections.Generic.IList<string> p1)
		{
			// This overload adds a list of strings. The list is converted before the try, so by
			// the time the finally block runs native_p1 always holds a reference that can be
			// deleted.
			if (id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_Ljava_util_List_ == IntPtr.Zero)
				id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "getUnreadCountAsync", "(Lcom/sellelio/consumer/sdk/UnreadCountCallback;Ljava/util/List;)V");
			// ToLocalJniHandle returns a local reference to a Java list for p1. This method owns
			// that reference and must delete it.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_getUnreadCountAsync_Lcom_sellelio_consumer_sdk_UnreadCountCallback_Ljava_util_List_, __args);
			} finally {
				// Deletes the list reference whether or not the call threw. The managed list p1 is
				// kept alive separately, just below.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='handleFcmMessage' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("handleFcmMessage", "(Ljava/lang/Object;)V", "")]
		public unsafe void HandleFcmMessage (global::Java.Lang.Object p0)
		{
			// The Java signature takes java.lang.Object, so any Java.Lang.Object wrapper is
			// accepted here and no type check happens on the managed side before the call.
			if (id_handleFcmMessage_Ljava_lang_Object_ == IntPtr.Zero)
				id_handleFcmMessage_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "handleFcmMessage", "(Ljava/lang/Object;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_handleFcmMessage_Ljava_lang_Object_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='handleGcmMessage' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("handleGcmMessage", "(Landroid/content/Intent;)V", "")]
		public unsafe void HandleGcmMessage (global::Android.Content.Intent p0)
		{
			// Intent form of handleGcmMessage. C# picks this one or the Bundle form by the
			// argument's static type, and each form has its own cached method ID.
			if (id_handleGcmMessage_Landroid_content_Intent_ == IntPtr.Zero)
				id_handleGcmMessage_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "handleGcmMessage", "(Landroid/content/Intent;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_handleGcmMessage_Landroid_content_Intent_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='handleGcmMessage' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("handleGcmMessage", "(Landroid/os/Bundle;)V", "")]
		public unsafe void HandleGcmMessage (global::Android.OS.Bundle p0)
		{
			// Bundle form. Apart from its signature and ID field, it forwards exactly like the
			// Intent form above.
			if (id_handleGcmMessage_Landroid_os_Bundle_ == IntPtr.Zero)
				id_handleGcmMessage_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "handleGcmMessage", "(Landroid/os/Bundle;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_handleGcmMessage_Landroid_os_Bundle_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='identifyUser' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("identifyUser", "(Ljava/lang/String;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio IdentifyUser (string p0, string p1)
		{
			// Instance call with two strings that returns the Java result wrapped as this type.
			// When the Java method returns its own receiver, this allows chained calls.
			if (id_identifyUser_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_identifyUser_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "identifyUser", "(Ljava/lang/String;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/Sellelio;");
			// Both strings become Java string local references. Unlike object arguments, which are
			// only kept alive, these are deleted in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The argument slots hold raw JNI string references rather than managed wrappers,
				// so this method has no GC.KeepAlive at all.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallObjectMethod  (Handle, id_identifyUser_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Cleanup runs after GetObject has already taken ownership of the result. Freeing
				// the argument strings therefore leaves the returned wrapper untouched.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='init' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.SellelioConfig']]"
		[Register ("init", "(Lcom/sellelio/consumer/sdk/SellelioConfig;)V", "")]
		public unsafe void Init (global::Com.Sellelio.Consumer.Sdk.SellelioConfig p0)
		{
			// Initialises the Java instance behind Handle with a config object. Because it is an
			// instance call, a wrapper is needed before it can run.
			if (id_init_Lcom_sellelio_consumer_sdk_SellelioConfig_ == IntPtr.Zero)
				id_init_Lcom_sellelio_consumer_sdk_SellelioConfig_ = JNIEnv.GetMethodID (class_ref, "init", "(Lcom/sellelio/consumer/sdk/SellelioConfig;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_init_Lcom_sellelio_consumer_sdk_SellelioConfig_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='isSellelioNotification' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("isSellelioNotification", "(Landroid/content/Intent;)Z", "")]
		public static unsafe bool IsSellelioNotification (global::Android.Content.Intent p0)
		{
			// Static check on an Intent. The JNI boolean maps straight to a C# bool, with no
			// result wrapping and no reference cleanup.
			if (id_isSellelioNotification_Landroid_content_Intent_ == IntPtr.Zero)
				id_isSellelioNotification_Landroid_content_Intent_ = JNIEnv.GetStaticMethodID (class_ref, "isSellelioNotification", "(Landroid/content/Intent;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSellelioNotification_Landroid_content_Intent_, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='isSellelioNotification' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("isSellelioNotification", "(Landroid/os/Bundle;)Z", "")]
		public static unsafe bool IsSellelioNotification (global::Android.OS.Bundle p0)
		{
			// Bundle form of the static check. It follows the same path as the Intent form, with
			// its own method ID.
			if (id_isSellelioNotification_Landroid_os_Bundle_ == IntPtr.Zero)
				id_isSellelioNotification_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "isSellelioNotification", "(Landroid/os/Bundle;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSellelioNotification_Landroid_os_Bundle_, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='isSellelioNotification' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("isSellelioNotification", "(Ljava/lang/Object;)Z", "")]
		public static unsafe bool IsSellelioNotification (global::Java.Lang.Object p0)
		{
			// java.lang.Object form. Intent and Bundle are also Java.Lang.Object, but C# overload
			// resolution prefers the more specific overloads above for them. Only arguments of
			// other static types reach this one.
			if (id_isSellelioNotification_Ljava_lang_Object_ == IntPtr.Zero)
				id_isSellelioNotification_Ljava_lang_Object_ = JNIEnv.GetStaticMethodID (class_ref, "isSellelioNotification", "(Ljava/lang/Object;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __rm = JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSellelioNotification_Ljava_lang_Object_, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='linkifyWithPattern' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("linkifyWithPattern", "(Ljava/lang/String;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio LinkifyWithPattern (string p0, string p1)
		{
			// Same shape as IdentifyUser: two strings in and a wrapped instance of this type out.
			// Both string references are deleted afterwards.
			if (id_linkifyWithPattern_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_linkifyWithPattern_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "linkifyWithPattern", "(Ljava/lang/String;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/Sellelio;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallObjectMethod  (Handle, id_linkifyWithPattern_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='resetUser' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("resetUser", "(Landroid/content/Context;)V", "")]
		public static unsafe void ResetUser (global::Android.Content.Context p0)
		{
			// Static, so it needs only a Context and no instance wrapper. The Java method returns
			// void.
			if (id_resetUser_Landroid_content_Context_ == IntPtr.Zero)
				id_resetUser_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "resetUser", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_resetUser_Landroid_content_Context_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='sendMessage' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.sellelio.consumer.sdk.SellelioMessage']]"
		[Register ("sendMessage", "(Landroid/content/Context;Lcom/sellelio/consumer/sdk/SellelioMessage;)V", "")]
		public static unsafe void SendMessage (global::Android.Content.Context p0, global::Com.Sellelio.Consumer.Sdk.SellelioMessage p1)
		{
			// Static send with two object arguments. Both are kept alive in finally because each
			// JValue carries only the wrapper's handle.
			if (id_sendMessage_Landroid_content_Context_Lcom_sellelio_consumer_sdk_SellelioMessage_ == IntPtr.Zero)
				id_sendMessage_Landroid_content_Context_Lcom_sellelio_consumer_sdk_SellelioMessage_ = JNIEnv.GetStaticMethodID (class_ref, "sendMessage", "(Landroid/content/Context;Lcom/sellelio/consumer/sdk/SellelioMessage;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_sendMessage_Landroid_content_Context_Lcom_sellelio_consumer_sdk_SellelioMessage_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setConversationBannerMessage' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("setConversationBannerMessage", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void SetConversationBannerMessage (global::Android.Content.Context p0, string p1)
		{
			// Mixes both argument styles. The Context goes in as a handle and is kept alive, while
			// the string is converted into a local reference that must be deleted.
			if (id_setConversationBannerMessage_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_setConversationBannerMessage_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setConversationBannerMessage", "(Landroid/content/Context;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setConversationBannerMessage_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				// Cleanup covers both: the string reference is released, and the Context wrapper
				// stays reachable until this point.
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setImageLoader' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.SellelioImageLoader']]"
		[Register ("setImageLoader", "(Lcom/sellelio/consumer/sdk/SellelioImageLoader;)V", "")]
		public static unsafe void SetImageLoader (global::Com.Sellelio.Consumer.Sdk.ISellelioImageLoader p0)
		{
			// Static setter for an image loader. No value comes back from Java, and this class
			// keeps no reference to p0 after the call.
			if (id_setImageLoader_Lcom_sellelio_consumer_sdk_SellelioImageLoader_ == IntPtr.Zero)
				id_setImageLoader_Lcom_sellelio_consumer_sdk_SellelioImageLoader_ = JNIEnv.GetStaticMethodID (class_ref, "setImageLoader", "(Lcom/sellelio/consumer/sdk/SellelioImageLoader;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setImageLoader_Lcom_sellelio_consumer_sdk_SellelioImageLoader_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setNotificationConfig' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.SellelioNotificationConfig']]"
		[Register ("setNotificationConfig", "(Lcom/sellelio/consumer/sdk/SellelioNotificationConfig;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio SetNotificationConfig (global::Com.Sellelio.Consumer.Sdk.SellelioNotificationConfig p0)
		{
			// Instance setter whose Java method returns an instance. That result is wrapped
			// through GetObject with TransferLocalRef, as in SetUser.
			if (id_setNotificationConfig_Lcom_sellelio_consumer_sdk_SellelioNotificationConfig_ == IntPtr.Zero)
				id_setNotificationConfig_Lcom_sellelio_consumer_sdk_SellelioNotificationConfig_ = JNIEnv.GetMethodID (class_ref, "setNotificationConfig", "(Lcom/sellelio/consumer/sdk/SellelioNotificationConfig;)Lcom/sellelio/consumer/sdk/Sellelio;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallObjectMethod  (Handle, id_setNotificationConfig_Lcom_sellelio_consumer_sdk_SellelioNotificationConfig_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setPushRegistrationToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPushRegistrationToken", "(Ljava/lang/String;)V", "")]
		public unsafe void SetPushRegistrationToken (string p0)
		{
			// Returns nothing and has no object argument, so the only cleanup is deleting the
			// token's Java string.
			if (id_setPushRegistrationToken_Ljava_lang_String_ == IntPtr.Zero)
				id_setPushRegistrationToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPushRegistrationToken", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_setPushRegistrationToken_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setUser' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.SellelioUser']]"
		[Register ("setUser", "(Lcom/sellelio/consumer/sdk/SellelioUser;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio SetUser (global::Com.Sellelio.Consumer.Sdk.SellelioUser p0)
		{
			// Passes the user object by handle and returns the wrapped Java result. p0 stays
			// reachable until the call completes.
			if (id_setUser_Lcom_sellelio_consumer_sdk_SellelioUser_ == IntPtr.Zero)
				id_setUser_Lcom_sellelio_consumer_sdk_SellelioUser_ = JNIEnv.GetMethodID (class_ref, "setUser", "(Lcom/sellelio/consumer/sdk/SellelioUser;)Lcom/sellelio/consumer/sdk/Sellelio;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallObjectMethod  (Handle, id_setUser_Lcom_sellelio_consumer_sdk_SellelioUser_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setUserProperties' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("setUserProperties", "(Ljava/util/Map;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio SetUserProperties (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			// Map form of the user property setter. The dictionary is turned into a Java map
			// reference before the try, so the finally block always has a reference to delete.
			if (id_setUserProperties_Ljava_util_Map_ == IntPtr.Zero)
				id_setUserProperties_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setUserProperties", "(Ljava/util/Map;)Lcom/sellelio/consumer/sdk/Sellelio;");
			// ToLocalJniHandle yields a local reference to a Java map for p0. That reference fills
			// the single JValue slot and is owned by this method.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallObjectMethod  (Handle, id_setUserProperties_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// The map reference is deleted, while the managed dictionary is kept alive until
				// after the call has returned.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='setUserProperty' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setUserProperty", "(Ljava/lang/String;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/Sellelio;", "")]
		public unsafe global::Com.Sellelio.Consumer.Sdk.Sellelio SetUserProperty (string p0, string p1)
		{
			// Single key and value form. Both strings are converted and later deleted, just as in
			// IdentifyUser.
			if (id_setUserProperty_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setUserProperty_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserProperty", "(Ljava/lang/String;Ljava/lang/String;)Lcom/sellelio/consumer/sdk/Sellelio;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Sellelio> (JNIEnv.CallObjectMethod  (Handle, id_setUserProperty_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='showConversations' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showConversations", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowConversations (global::Android.Content.Context p0)
		{
			// Static call that needs only a Context. The one- and two-argument showConversations
			// forms keep separate IDs because their JNI signatures differ.
			if (id_showConversations_Landroid_content_Context_ == IntPtr.Zero)
				id_showConversations_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "showConversations", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_showConversations_Landroid_content_Context_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='showConversations' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.sellelio.consumer.sdk.ConversationOptions']]"
		[Register ("showConversations", "(Landroid/content/Context;Lcom/sellelio/consumer/sdk/ConversationOptions;)V", "")]
		public static unsafe void ShowConversations (global::Android.Content.Context p0, global::Com.Sellelio.Consumer.Sdk.ConversationOptions p1)
		{
			// Two-argument form that passes the Context and the options as handles, both kept
			// alive in finally.
			if (id_showConversations_Landroid_content_Context_Lcom_sellelio_consumer_sdk_ConversationOptions_ == IntPtr.Zero)
				id_showConversations_Landroid_content_Context_Lcom_sellelio_consumer_sdk_ConversationOptions_ = JNIEnv.GetStaticMethodID (class_ref, "showConversations", "(Landroid/content/Context;Lcom/sellelio/consumer/sdk/ConversationOptions;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_showConversations_Landroid_content_Context_Lcom_sellelio_consumer_sdk_ConversationOptions_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='showFAQs' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showFAQs", "(Landroid/content/Context;)V", "")]
		public static unsafe void ShowFAQs (global::Android.Content.Context p0)
		{
			// Same static pattern as ShowConversations, with its own ID for the one-argument
			// signature.
			if (id_showFAQs_Landroid_content_Context_ == IntPtr.Zero)
				id_showFAQs_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "showFAQs", "(Landroid/content/Context;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_showFAQs_Landroid_content_Context_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/method[@name='showFAQs' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.sellelio.consumer.sdk.FaqOptions']]"
		[Register ("showFAQs", "(Landroid/content/Context;Lcom/sellelio/consumer/sdk/FaqOptions;)V", "")]
		public static unsafe void ShowFAQs (global::Android.Content.Context p0, global::Com.Sellelio.Consumer.Sdk.FaqOptions p1)
		{
			// Options form of ShowFAQs. The options wrapper and the Context both stay reachable
			// until the Java call returns.
			if (id_showFAQs_Landroid_content_Context_Lcom_sellelio_consumer_sdk_FaqOptions_ == IntPtr.Zero)
				id_showFAQs_Landroid_content_Context_Lcom_sellelio_consumer_sdk_FaqOptions_ = JNIEnv.GetStaticMethodID (class_ref, "showFAQs", "(Landroid/content/Context;Lcom/sellelio/consumer/sdk/FaqOptions;)V");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_showFAQs_Landroid_content_Context_Lcom_sellelio_consumer_sdk_FaqOptions_, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.sellelio.consumer.sdk']/class[@name='Sellelio']/property[@name='sellelioUserInteractionListener']"
		public unsafe global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListener SellelioUserInteractionListener {
			// The getter wraps the Java listener as the interface type through GetObject. It
			// therefore reports whatever listener the Java object currently holds, however that
			// listener was set.
			[Register ("getSellelioUserInteractionListener", "()Lcom/sellelio/consumer/sdk/SellelioUserInteractionListener;", "GetGetSellelioUserInteractionListenerHandler")]
			get {
				if (id_getSellelioUserInteractionListener == IntPtr.Zero)
					id_getSellelioUserInteractionListener = JNIEnv.GetMethodID (class_ref, "getSellelioUserInteractionListener", "()Lcom/sellelio/consumer/sdk/SellelioUserInteractionListener;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListener> (JNIEnv.CallObjectMethod (Handle, id_getSellelioUserInteractionListener), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter passes the listener's handle to Java. Both events below install and clear
			// the listener through this setter.
			[Register ("setSellelioUserInteractionListener", "(Lcom/sellelio/consumer/sdk/SellelioUserInteractionListener;)V", "GetSetSellelioUserInteractionListener_Lcom_sellelio_consumer_sdk_SellelioUserInteractionListener_Handler")]
			set {
				if (id_setSellelioUserInteractionListener_Lcom_sellelio_consumer_sdk_SellelioUserInteractionListener_ == IntPtr.Zero)
					id_setSellelioUserInteractionListener_Lcom_sellelio_consumer_sdk_SellelioUserInteractionListener_ = JNIEnv.GetMethodID (class_ref, "setSellelioUserInteractionListener", "(Lcom/sellelio/consumer/sdk/SellelioUserInteractionListener;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					JNIEnv.CallVoidMethod (Handle, id_setSellelioUserInteractionListener_Lcom_sellelio_consumer_sdk_SellelioUserInteractionListener_, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Weak reference to the single implementor that both events share. Because it is weak, it
		/// does not keep the implementor alive by itself, and AddEventHandler creates a new
		/// implementor when the target is gone.
		/// </summary>
		WeakReference weak_implementor___SetSellelioUserInteractionListener;

		/// <summary>
		/// Subscribing adds value to the shared implementor's OnUserInteractionHandler. When no
		/// live implementor exists, one is built by the factory below and installed through the
		/// SellelioUserInteractionListener setter; otherwise the existing one is reused.
		/// </summary>
		public event global::System.EventHandler UserInteraction {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListener, global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor> (
						ref weak_implementor___SetSellelioUserInteractionListener,
						__CreateISellelioUserInteractionListenerImplementor,
						__v => SellelioUserInteractionListener = __v,
						__h => __h.OnUserInteractionHandler += value
				);
			}
			// Unsubscribing removes value from the implementor. The Java listener is set to null
			// only when __IsEmpty reports the implementor as empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListener, global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor> (
						ref weak_implementor___SetSellelioUserInteractionListener,
						global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor.__IsEmpty,
						__v => SellelioUserInteractionListener = null,
						__h => __h.OnUserInteractionHandler -= value
				);
			}
		}

		/// <summary>
		/// Shares the weak field and implementor with UserInteraction, so a subscription to either
		/// event goes through the same Java listener. Only the handler field it touches differs.
		/// </summary>
		public event global::System.EventHandler UserLeaveHint {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListener, global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor> (
						ref weak_implementor___SetSellelioUserInteractionListener,
						__CreateISellelioUserInteractionListenerImplementor,
						__v => SellelioUserInteractionListener = __v,
						__h => __h.OnUserLeaveHintHandler += value
				);
			}
			// Mirror of the UserInteraction remover. It uses the same __IsEmpty test before
			// clearing the Java listener.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListener, global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor> (
						ref weak_implementor___SetSellelioUserInteractionListener,
						global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor.__IsEmpty,
						__v => SellelioUserInteractionListener = null,
						__h => __h.OnUserLeaveHintHandler -= value
				);
			}
		}

		/// <summary>
		/// Factory handed to AddEventHandler. It passes this wrapper into each new implementor's
		/// constructor.
		/// </summary>
		global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor __CreateISellelioUserInteractionListenerImplementor ()
		{
			return new global::Com.Sellelio.Consumer.Sdk.ISellelioUserInteractionListenerImplementor (this);
		}
	}
}
