/*
 * Wraps a Java object that holds remote settings so managed code can read and write them through
 * JNI. The settings are an account-active flag, conversation, CSAT and refresh-interval
 * sub-objects, a set of enabled feature strings and a session timeout. Each property accessor
 * looks up and caches a JNI method ID, then calls the matching Java getter or setter on this
 * object's handle. The static n_ methods and their handler getters serve the other direction,
 * letting Java calls on a managed subclass reach that subclass's property overrides. All method
 * IDs and delegates are static and shared by every instance, and class_ref must resolve before any
 * method ID can be looked up.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/RemoteConfig", DoNotGenerateAcw = true)]
	public class RemoteConfig : global::Java.Lang.Object {

		/// <summary>
		/// Holds the resolved Java class reference; it stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first read and reuses it after that, so
				// later reads skip the class lookup.
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/RemoteConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the accessors as the class to call non-virtually when this object is a managed
		/// subclass, so RemoteConfig's own Java method runs instead of a subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with the runtime type. An exact match means a plain
		/// RemoteConfig; any other type is a managed subclass and takes the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RemoteConfig); }
		}

		/// <summary>
		/// Used when a managed wrapper is built around an existing Java object; the ownership value
		/// decides whether this wrapper takes over the passed reference.
		/// </summary>
		protected RemoteConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID, looked up on the first direct construction of a plain RemoteConfig and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/constructor[count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RemoteConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so creating a second Java
			// object is skipped. This happens, for example, when Java created the instance and is
			// now building its managed peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must create an instance of its own Java counterpart class
				// rather than plain RemoteConfig. For that reason, the constructor is found from
				// the managed type, not from class_ref.
				if (((object) this).GetType () != typeof (RemoteConfig)) {
					// TransferLocalRef hands the new local reference to SetHandle, which takes
					// ownership of it.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (((object) this).GetType (), "()V", global::System.Array.Empty<JValue> ()),
							JniHandleOwnership.TransferLocalRef);
					// Creation takes two steps. StartCreateInstance allocates the object, and
					// FinishCreateInstance runs the no-argument constructor once the handle is
					// set, so a callback during construction can already find this wrapper.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", global::System.Array.Empty<JValue> ());
					// Returning here keeps a subclass from also running the plain RemoteConfig
					// creation below.
					return;
				}

				// A zero ID means this is the first direct construction, so the constructor is
				// looked up once here.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, global::System.Array.Empty<JValue> ()),
						JniHandleOwnership.TransferLocalRef);
				// Follows the same two-step pattern as the subclass branch, but with the cached
				// class and constructor ID.
				JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor, global::System.Array.Empty<JValue> ());
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of isAccountActive; it is built on the first request
		/// and then reused.
		/// </summary>
		static Delegate cb_isAccountActive;
#pragma warning disable 0169
		/// <summary>
		/// The AccountActive getter's Register attribute names this method, so it is how the
		/// runtime binds the Java method to n_IsAccountActive.
		/// </summary>
		static Delegate GetIsAccountActiveHandler ()
		{
			// A null field means the delegate has not been built yet. JNINativeWrapper wraps
			// n_IsAccountActive so that Java can call it.
			if (cb_isAccountActive == null)
				cb_isAccountActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAccountActive);
			return cb_isAccountActive;
		}

		/// <summary>
		/// Runs when Java calls isAccountActive on an object whose managed type is bound through
		/// this handler.
		/// </summary>
		static bool n_IsAccountActive (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this object belongs to the calling
			// Java frame; the lookup only finds the existing managed peer.
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property here reaches any managed override, which is why the
			// Java call is routed through this method.
			return __this.AccountActive;
		}
#pragma warning restore 0169

		static Delegate cb_setAccountActive_Z;
#pragma warning disable 0169
		/// <summary>
		/// Named by the AccountActive setter's Register attribute; it lazily builds the delegate in
		/// the same way as GetIsAccountActiveHandler.
		/// </summary>
		static Delegate GetSetAccountActive_ZHandler ()
		{
			if (cb_setAccountActive_Z == null)
				cb_setAccountActive_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAccountActive_Z);
			return cb_setAccountActive_Z;
		}

		/// <summary>
		/// Java-to-managed path for setAccountActive. The Java boolean arrives as p0 and is stored
		/// through the virtual setter.
		/// </summary>
		static void n_SetAccountActive_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AccountActive = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java getter and setter. Each is looked up on first use and shared by
		/// all instances.
		/// </summary>
		static IntPtr id_isAccountActive;
		static IntPtr id_setAccountActive_Z;
		/// <summary>
		/// Maps to the Java pair isAccountActive and setAccountActive, whose signatures are ()Z and
		/// (Z)V.
		/// </summary>
		public virtual unsafe bool AccountActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/method[@name='isAccountActive' and count(parameter)=0]"
			[Register ("isAccountActive", "()Z", "GetIsAccountActiveHandler")]
			get {
				if (id_isAccountActive == IntPtr.Zero)
					id_isAccountActive = JNIEnv.GetMethodID (class_ref, "isAccountActive", "()Z");
				try {

					// For a plain instance, a virtual Java call is enough. For a subclass, the
					// call is non-virtual on ThresholdClass, because a virtual call would reach
					// the Java override, come back through n_IsAccountActive into this getter, and
					// repeat.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isAccountActive);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAccountActive", "()Z"));
				} finally {
				}
			}
			[Register ("setAccountActive", "(Z)V", "GetSetAccountActive_ZHandler")]
			set {
				if (id_setAccountActive_Z == IntPtr.Zero)
					id_setAccountActive_Z = JNIEnv.GetMethodID (class_ref, "setAccountActive", "(Z)V");
				try {
					// A single stack-allocated JValue holds the one argument. It lives only for
					// this call, so no cleanup is needed.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Makes the same virtual or non-virtual choice as the getter, for the same
					// reason.
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setAccountActive_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccountActive", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java-to-managed calls of getConversationConfig, built lazily like the other
		/// handlers.
		/// </summary>
		static Delegate cb_getConversationConfig;
#pragma warning disable 0169
		static Delegate GetGetConversationConfigHandler ()
		{
			if (cb_getConversationConfig == null)
				cb_getConversationConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversationConfig);
			return cb_getConversationConfig;
		}

		/// <summary>
		/// Returns a new local reference to the Java object behind the managed ConversationConfig,
		/// which Java then receives as the method's result.
		/// </summary>
		static IntPtr n_GetConversationConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConversationConfig);
		}
#pragma warning restore 0169

		static Delegate cb_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_;
#pragma warning disable 0169
		static Delegate GetSetConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_Handler ()
		{
			if (cb_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_ == null)
				cb_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_);
			return cb_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_;
		}

		/// <summary>
		/// Java-to-managed setter path. Both the receiver and the argument are looked up as managed
		/// wrappers without taking ownership of their references, then the value is assigned
		/// through the virtual setter.
		/// </summary>
		static void n_SetConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConversationConfig = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConversationConfig;
		static IntPtr id_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_;
		/// <summary>
		/// Object-valued property. The Java getter and setter exchange ConversationConfig
		/// references, and this property turns them into managed wrappers.
		/// </summary>
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig ConversationConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/method[@name='getConversationConfig' and count(parameter)=0]"
			[Register ("getConversationConfig", "()Lcom/sellelio/consumer/sdk/beans/ConversationConfig;", "GetGetConversationConfigHandler")]
			get {
				if (id_getConversationConfig == IntPtr.Zero)
					id_getConversationConfig = JNIEnv.GetMethodID (class_ref, "getConversationConfig", "()Lcom/sellelio/consumer/sdk/beans/ConversationConfig;");
				try {

					// TransferLocalRef lets the returned wrapper own the local reference produced
					// by the call, so none is left for the caller to delete.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getConversationConfig), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConversationConfig", "()Lcom/sellelio/consumer/sdk/beans/ConversationConfig;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setConversationConfig", "(Lcom/sellelio/consumer/sdk/beans/ConversationConfig;)V", "GetSetConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_Handler")]
			set {
				if (id_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_ == IntPtr.Zero)
					id_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_ = JNIEnv.GetMethodID (class_ref, "setConversationConfig", "(Lcom/sellelio/consumer/sdk/beans/ConversationConfig;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue stores the Java handle of the managed value, not the managed
					// object itself.
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setConversationConfig_Lcom_sellelio_consumer_sdk_beans_ConversationConfig_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConversationConfig", "(Lcom/sellelio/consumer/sdk/beans/ConversationConfig;)V"), __args);
				} finally {
					// Keeps value reachable until the Java call has finished, so its Java object
					// cannot be released while its handle sits in __args.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handler delegate for Java-to-managed calls of getCsatConfig, built once on first
		/// request.
		/// </summary>
		static Delegate cb_getCsatConfig;
#pragma warning disable 0169
		static Delegate GetGetCsatConfigHandler ()
		{
			if (cb_getCsatConfig == null)
				cb_getCsatConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCsatConfig);
			return cb_getCsatConfig;
		}

		/// <summary>
		/// Follows the same pattern as n_GetConversationConfig, but for the CsatConfig result.
		/// </summary>
		static IntPtr n_GetCsatConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CsatConfig);
		}
#pragma warning restore 0169

		static Delegate cb_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_;
#pragma warning disable 0169
		static Delegate GetSetCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_Handler ()
		{
			if (cb_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_ == null)
				cb_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_);
			return cb_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_;
		}

		/// <summary>
		/// Like the ConversationConfig path, this wraps both references without ownership before
		/// assigning through the virtual setter.
		/// </summary>
		static void n_SetCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.CsatConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CsatConfig = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getCsatConfig;
		static IntPtr id_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_;
		/// <summary>
		/// Uses the same get and set pattern as ConversationConfig, for the Java getCsatConfig and
		/// setCsatConfig pair.
		/// </summary>
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.CsatConfig CsatConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/method[@name='getCsatConfig' and count(parameter)=0]"
			[Register ("getCsatConfig", "()Lcom/sellelio/consumer/sdk/beans/CsatConfig;", "GetGetCsatConfigHandler")]
			get {
				if (id_getCsatConfig == IntPtr.Zero)
					id_getCsatConfig = JNIEnv.GetMethodID (class_ref, "getCsatConfig", "()Lcom/sellelio/consumer/sdk/beans/CsatConfig;");
				try {

					// Chooses between a virtual and a non-virtual call as in AccountActive; the
					// returned local reference is owned by the new wrapper.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatConfig> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getCsatConfig), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatConfig> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCsatConfig", "()Lcom/sellelio/consumer/sdk/beans/CsatConfig;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCsatConfig", "(Lcom/sellelio/consumer/sdk/beans/CsatConfig;)V", "GetSetCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_Handler")]
			set {
				if (id_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_ == IntPtr.Zero)
					id_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_ = JNIEnv.GetMethodID (class_ref, "setCsatConfig", "(Lcom/sellelio/consumer/sdk/beans/CsatConfig;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setCsatConfig_Lcom_sellelio_consumer_sdk_beans_CsatConfig_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsatConfig", "(Lcom/sellelio/consumer/sdk/beans/CsatConfig;)V"), __args);
				} finally {
					// As in the ConversationConfig setter, this keeps value alive across the Java
					// call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handler delegate for Java-to-managed calls of getEnabledFeatures.
		/// </summary>
		static Delegate cb_getEnabledFeatures;
#pragma warning disable 0169
		static Delegate GetGetEnabledFeaturesHandler ()
		{
			if (cb_getEnabledFeatures == null)
				cb_getEnabledFeatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEnabledFeatures);
			return cb_getEnabledFeatures;
		}

		static IntPtr n_GetEnabledFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaSet turns the managed collection into a Java Set local reference, which is
			// returned to the Java caller.
			return global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (__this.EnabledFeatures);
		}
#pragma warning restore 0169

		static Delegate cb_setEnabledFeatures_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetSetEnabledFeatures_Ljava_util_Set_Handler ()
		{
			if (cb_setEnabledFeatures_Ljava_util_Set_ == null)
				cb_setEnabledFeatures_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEnabledFeatures_Ljava_util_Set_);
			return cb_setEnabledFeatures_Ljava_util_Set_;
		}

		static void n_SetEnabledFeatures_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Exposes the incoming java.util.Set as an ICollection<string> without taking
			// ownership of the caller's reference.
			global::System.Collections.Generic.ICollection<string> p0 = global::Android.Runtime.JavaSet<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.EnabledFeatures = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getEnabledFeatures;
		static IntPtr id_setEnabledFeatures_Ljava_util_Set_;
		/// <summary>
		/// Bridges a java.util.Set of strings to ICollection&lt;string&gt;. Unlike the object
		/// properties, the value passes through a JavaSet conversion on every get and set.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.ICollection<string> EnabledFeatures {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/method[@name='getEnabledFeatures' and count(parameter)=0]"
			[Register ("getEnabledFeatures", "()Ljava/util/Set;", "GetGetEnabledFeaturesHandler")]
			get {
				if (id_getEnabledFeatures == IntPtr.Zero)
					id_getEnabledFeatures = JNIEnv.GetMethodID (class_ref, "getEnabledFeatures", "()Ljava/util/Set;");
				try {

					// FromJniHandle with TransferLocalRef wraps the returned Set and takes charge
					// of its local reference.
					if (((object) this).GetType () == ThresholdType)
						return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getEnabledFeatures), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaSet<string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEnabledFeatures", "()Ljava/util/Set;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setEnabledFeatures", "(Ljava/util/Set;)V", "GetSetEnabledFeatures_Ljava_util_Set_Handler")]
			set {
				if (id_setEnabledFeatures_Ljava_util_Set_ == IntPtr.Zero)
					id_setEnabledFeatures_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "setEnabledFeatures", "(Ljava/util/Set;)V");
				// The conversion runs before the try block, so native_value exists for both call
				// paths and for the cleanup in finally.
				IntPtr native_value = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setEnabledFeatures_Ljava_util_Set_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEnabledFeatures", "(Ljava/util/Set;)V"), __args);
				} finally {
					// The local reference made by ToLocalJniHandle belongs to this setter, so it
					// is deleted after the call, even if the call throws. Without this step, every
					// set would leave a local reference behind.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed collection reachable until the call and cleanup are done.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handler delegate for Java-to-managed calls of getRefreshIntervals.
		/// </summary>
		static Delegate cb_getRefreshIntervals;
#pragma warning disable 0169
		static Delegate GetGetRefreshIntervalsHandler ()
		{
			if (cb_getRefreshIntervals == null)
				cb_getRefreshIntervals = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRefreshIntervals);
			return cb_getRefreshIntervals;
		}

		static IntPtr n_GetRefreshIntervals (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java object behind the managed RefreshIntervals, as
			// n_GetConversationConfig does.
			return JNIEnv.ToLocalJniHandle (__this.RefreshIntervals);
		}
#pragma warning restore 0169

		static Delegate cb_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_;
#pragma warning disable 0169
		static Delegate GetSetRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_Handler ()
		{
			if (cb_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_ == null)
				cb_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_);
			return cb_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_;
		}

		static void n_SetRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java argument without taking ownership before it is assigned.
			global::Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RefreshIntervals = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getRefreshIntervals;
		static IntPtr id_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_;
		/// <summary>
		/// Object-valued property with the same get and set pattern as ConversationConfig, for the
		/// Java getRefreshIntervals and setRefreshIntervals pair.
		/// </summary>
		public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals RefreshIntervals {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/method[@name='getRefreshIntervals' and count(parameter)=0]"
			[Register ("getRefreshIntervals", "()Lcom/sellelio/consumer/sdk/beans/RefreshIntervals;", "GetGetRefreshIntervalsHandler")]
			get {
				if (id_getRefreshIntervals == IntPtr.Zero)
					id_getRefreshIntervals = JNIEnv.GetMethodID (class_ref, "getRefreshIntervals", "()Lcom/sellelio/consumer/sdk/beans/RefreshIntervals;");
				try {

					// Uses the virtual path for a plain instance and the non-virtual path on
					// ThresholdClass for a subclass; the wrapper owns the returned local
					// reference.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getRefreshIntervals), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (JNIEnv.CallNonvirtualObjectMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRefreshIntervals", "()Lcom/sellelio/consumer/sdk/beans/RefreshIntervals;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setRefreshIntervals", "(Lcom/sellelio/consumer/sdk/beans/RefreshIntervals;)V", "GetSetRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_Handler")]
			set {
				if (id_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_ == IntPtr.Zero)
					id_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_ = JNIEnv.GetMethodID (class_ref, "setRefreshIntervals", "(Lcom/sellelio/consumer/sdk/beans/RefreshIntervals;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setRefreshIntervals_Lcom_sellelio_consumer_sdk_beans_RefreshIntervals_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRefreshIntervals", "(Lcom/sellelio/consumer/sdk/beans/RefreshIntervals;)V"), __args);
				} finally {
					// Keeps value alive until the Java call has used its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Handler delegate for Java-to-managed calls of getSessionTimeoutInterval.
		/// </summary>
		static Delegate cb_getSessionTimeoutInterval;
#pragma warning disable 0169
		static Delegate GetGetSessionTimeoutIntervalHandler ()
		{
			if (cb_getSessionTimeoutInterval == null)
				cb_getSessionTimeoutInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSessionTimeoutInterval);
			return cb_getSessionTimeoutInterval;
		}

		/// <summary>
		/// A Java long (signature J) maps to C# long, so the value passes through without
		/// conversion.
		/// </summary>
		static long n_GetSessionTimeoutInterval (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SessionTimeoutInterval;
		}
#pragma warning restore 0169

		static Delegate cb_setSessionTimeoutInterval_J;
#pragma warning disable 0169
		static Delegate GetSetSessionTimeoutInterval_JHandler ()
		{
			if (cb_setSessionTimeoutInterval_J == null)
				cb_setSessionTimeoutInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSessionTimeoutInterval_J);
			return cb_setSessionTimeoutInterval_J;
		}

		/// <summary>
		/// Java-to-managed setter path; the 64-bit argument arrives as p0 and goes through the
		/// virtual setter.
		/// </summary>
		static void n_SetSessionTimeoutInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.RemoteConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SessionTimeoutInterval = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getSessionTimeoutInterval;
		static IntPtr id_setSessionTimeoutInterval_J;
		/// <summary>
		/// Primitive long property. Like AccountActive, it involves no object references, so the
		/// setter needs neither KeepAlive nor a local-reference delete.
		/// </summary>
		public virtual unsafe long SessionTimeoutInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RemoteConfig']/method[@name='getSessionTimeoutInterval' and count(parameter)=0]"
			[Register ("getSessionTimeoutInterval", "()J", "GetGetSessionTimeoutIntervalHandler")]
			get {
				if (id_getSessionTimeoutInterval == IntPtr.Zero)
					id_getSessionTimeoutInterval = JNIEnv.GetMethodID (class_ref, "getSessionTimeoutInterval", "()J");
				try {

					// Uses the same virtual or non-virtual choice as the other getters, so a
					// subclass does not loop back through n_GetSessionTimeoutInterval.
					if (((object) this).GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_getSessionTimeoutInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSessionTimeoutInterval", "()J"));
				} finally {
				}
			}
			[Register ("setSessionTimeoutInterval", "(J)V", "GetSetSessionTimeoutInterval_JHandler")]
			set {
				if (id_setSessionTimeoutInterval_J == IntPtr.Zero)
					id_setSessionTimeoutInterval_J = JNIEnv.GetMethodID (class_ref, "setSessionTimeoutInterval", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// new JValue(long) fills the argument slot with the 64-bit value unchanged.
					__args [0] = new JValue (value);
					if (((object) this).GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setSessionTimeoutInterval_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSessionTimeoutInterval", "(J)V"), __args);
				} finally {
				}
			}
		}

	}
}
