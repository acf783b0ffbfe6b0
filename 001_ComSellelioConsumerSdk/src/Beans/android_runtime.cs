/*
 * Wraps the Java class com/sellelio/consumer/sdk/beans/ConversationConfig and its nested Java enum
 * AgentAvatarType for managed code. Each double, long or boolean member of the config wrapper
 * caches its Java method ID on first use and calls it on Handle: virtually for the exact type,
 * non-virtually for a managed subclass. A matching static n_ callback, reached through a lazily
 * created delegate, lets Java invoke the managed member. The launch-deeplink flag is exposed as a
 * setter method plus a ShouldLaunchDeeplinkFromNotification query rather than as a property. The
 * enum wrapper reads its three constants from static Java fields and passes valueOf and values
 * through to Java.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/ConversationConfig", DoNotGenerateAcw=true)]
	public class ConversationConfig : global::Java.Lang.Object {

		/// <summary>
		/// Zero until class_ref is first read; afterwards it holds the resolved ConversationConfig
		/// class reference for all lookups below.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/ConversationConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// Returned for the non-virtual calls made when this object is a managed subclass, so the
		/// Java implementation of ConversationConfig runs rather than the subclass override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConversationConfig); }
		}

		/// <summary>
		/// Wraps an existing Java ConversationConfig; transfer decides whether this wrapper owns
		/// javaReference.
		/// </summary>
		protected ConversationConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, zero until the first construction of this
		/// exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig']/constructor[@name='ConversationConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ConversationConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java side has already created the object and is activating
			// this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own type with signature ()V, which needs
				// no argument array.
				if (GetType () != typeof (ConversationConfig)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor only after the handle is attached, so callbacks
					// made during construction find this wrapper.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact type only: the constructor ID is resolved once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Delegate for Java's getActiveConvFetchBackoffRatio; Func&lt;IntPtr, IntPtr, double&gt;
		/// matches the ()D signature plus the JNI environment and this pointers.
		/// </summary>
		static Delegate cb_getActiveConvFetchBackoffRatio;
#pragma warning disable 0169
		static Delegate GetGetActiveConvFetchBackoffRatioHandler ()
		{
			if (cb_getActiveConvFetchBackoffRatio == null)
				cb_getActiveConvFetchBackoffRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetActiveConvFetchBackoffRatio);
			return cb_getActiveConvFetchBackoffRatio;
		}

		/// <summary>
		/// Looks up the managed wrapper for native__this without taking ownership and returns the
		/// property value, so a managed override decides what Java receives.
		/// </summary>
		static double n_GetActiveConvFetchBackoffRatio (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActiveConvFetchBackoffRatio;
		}
#pragma warning restore 0169

		static Delegate cb_setActiveConvFetchBackoffRatio_D;
#pragma warning disable 0169
		static Delegate GetSetActiveConvFetchBackoffRatio_DHandler ()
		{
			if (cb_setActiveConvFetchBackoffRatio_D == null)
				cb_setActiveConvFetchBackoffRatio_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetActiveConvFetchBackoffRatio_D);
			return cb_setActiveConvFetchBackoffRatio_D;
		}

		/// <summary>
		/// Assigns the double from Java through the managed setter; p0 is not checked or converted
		/// here.
		/// </summary>
		static void n_SetActiveConvFetchBackoffRatio_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActiveConvFetchBackoffRatio = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getter and setter IDs for the double property; each is resolved on its first
		/// call.
		/// </summary>
		static IntPtr id_getActiveConvFetchBackoffRatio;
		static IntPtr id_setActiveConvFetchBackoffRatio_D;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig']/method[@name='getActiveConvFetchBackoffRatio' and count(parameter)=0]"
		public virtual unsafe double ActiveConvFetchBackoffRatio {
			[Register ("getActiveConvFetchBackoffRatio", "()D", "GetGetActiveConvFetchBackoffRatioHandler")]
			get {
				if (id_getActiveConvFetchBackoffRatio == IntPtr.Zero)
					id_getActiveConvFetchBackoffRatio = JNIEnv.GetMethodID (class_ref, "getActiveConvFetchBackoffRatio", "()D");
				try {

					// For a managed subclass the call is non-virtual on ConversationConfig, since
					// a virtual one would come back into the override and could recurse if it
					// calls base; that branch looks up the method ID each time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod  (Handle, id_getActiveConvFetchBackoffRatio);
					else
						return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveConvFetchBackoffRatio", "()D"));
				} finally {
				}
			}
			[Register ("setActiveConvFetchBackoffRatio", "(D)V", "GetSetActiveConvFetchBackoffRatio_DHandler")]
			set {
				if (id_setActiveConvFetchBackoffRatio_D == IntPtr.Zero)
					id_setActiveConvFetchBackoffRatio_D = JNIEnv.GetMethodID (class_ref, "setActiveConvFetchBackoffRatio", "(D)V");
				try {
					// Setting ActiveConvFetchBackoffRatio = 1.5 places 1.5 in the single slot
					// passed to setActiveConvFetchBackoffRatio(D)V.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setActiveConvFetchBackoffRatio_D, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActiveConvFetchBackoffRatio", "(D)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// ActiveConvWindow repeats the same wiring with long values and signatures ()J and (J)V.
		/// </summary>
		static Delegate cb_getActiveConvWindow;
#pragma warning disable 0169
		static Delegate GetGetActiveConvWindowHandler ()
		{
			if (cb_getActiveConvWindow == null)
				cb_getActiveConvWindow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetActiveConvWindow);
			return cb_getActiveConvWindow;
		}

		/// <summary>
		/// Java's getActiveConvWindow on a managed subclass's peer arrives here and reads the
		/// managed property.
		/// </summary>
		static long n_GetActiveConvWindow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActiveConvWindow;
		}
#pragma warning restore 0169

		static Delegate cb_setActiveConvWindow_J;
#pragma warning disable 0169
		static Delegate GetSetActiveConvWindow_JHandler ()
		{
			if (cb_setActiveConvWindow_J == null)
				cb_setActiveConvWindow_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetActiveConvWindow_J);
			return cb_setActiveConvWindow_J;
		}

		static void n_SetActiveConvWindow_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActiveConvWindow = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getActiveConvWindow;
		static IntPtr id_setActiveConvWindow_J;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig']/method[@name='getActiveConvWindow' and count(parameter)=0]"
		public virtual unsafe long ActiveConvWindow {
			[Register ("getActiveConvWindow", "()J", "GetGetActiveConvWindowHandler")]
			get {
				if (id_getActiveConvWindow == IntPtr.Zero)
					id_getActiveConvWindow = JNIEnv.GetMethodID (class_ref, "getActiveConvWindow", "()J");
				try {

					// Virtual call for the exact type, non-virtual with a fresh lookup otherwise,
					// as for the double property.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getActiveConvWindow);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveConvWindow", "()J"));
				} finally {
				}
			}
			[Register ("setActiveConvWindow", "(J)V", "GetSetActiveConvWindow_JHandler")]
			set {
				if (id_setActiveConvWindow_J == IntPtr.Zero)
					id_setActiveConvWindow_J = JNIEnv.GetMethodID (class_ref, "setActiveConvWindow", "(J)V");
				try {
					// ActiveConvWindow = 3000 passes 3000 as the single long argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setActiveConvWindow_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActiveConvWindow", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// This flag has no getter pair in this wrapper: it is written through
		/// SetLaunchDeeplinkFromNotification and read through ShouldLaunchDeeplinkFromNotification,
		/// each with its own delegate.
		/// </summary>
		static Delegate cb_setLaunchDeeplinkFromNotification_Z;
#pragma warning disable 0169
		static Delegate GetSetLaunchDeeplinkFromNotification_ZHandler ()
		{
			if (cb_setLaunchDeeplinkFromNotification_Z == null)
				cb_setLaunchDeeplinkFromNotification_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLaunchDeeplinkFromNotification_Z);
			return cb_setLaunchDeeplinkFromNotification_Z;
		}

		/// <summary>
		/// Forwards Java's setLaunchDeeplinkFromNotification to the managed method, so a managed
		/// override sees the boolean.
		/// </summary>
		static void n_SetLaunchDeeplinkFromNotification_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLaunchDeeplinkFromNotification (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved on first call to setLaunchDeeplinkFromNotification(Z)V and reused.
		/// </summary>
		static IntPtr id_setLaunchDeeplinkFromNotification_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig']/method[@name='setLaunchDeeplinkFromNotification' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLaunchDeeplinkFromNotification", "(Z)V", "GetSetLaunchDeeplinkFromNotification_ZHandler")]
		public virtual unsafe void SetLaunchDeeplinkFromNotification (bool p0)
		{
			if (id_setLaunchDeeplinkFromNotification_Z == IntPtr.Zero)
				id_setLaunchDeeplinkFromNotification_Z = JNIEnv.GetMethodID (class_ref, "setLaunchDeeplinkFromNotification", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// SetLaunchDeeplinkFromNotification(true) passes true as the single boolean
				// argument.
				__args [0] = new JValue (p0);
				// A managed subclass reaches the Java method non-virtually, so an override that
				// calls base does not loop back into itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setLaunchDeeplinkFromNotification_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLaunchDeeplinkFromNotification", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate through which Java's shouldLaunchDeeplinkFromNotification reaches the managed
		/// method; built on first request.
		/// </summary>
		static Delegate cb_shouldLaunchDeeplinkFromNotification;
#pragma warning disable 0169
		static Delegate GetShouldLaunchDeeplinkFromNotificationHandler ()
		{
			if (cb_shouldLaunchDeeplinkFromNotification == null)
				cb_shouldLaunchDeeplinkFromNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShouldLaunchDeeplinkFromNotification);
			return cb_shouldLaunchDeeplinkFromNotification;
		}

		/// <summary>
		/// Returns the managed method's result, so an override answers Java's query.
		/// </summary>
		static bool n_ShouldLaunchDeeplinkFromNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldLaunchDeeplinkFromNotification ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the ()Z query, zero until first use.
		/// </summary>
		static IntPtr id_shouldLaunchDeeplinkFromNotification;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig']/method[@name='shouldLaunchDeeplinkFromNotification' and count(parameter)=0]"
		[Register ("shouldLaunchDeeplinkFromNotification", "()Z", "GetShouldLaunchDeeplinkFromNotificationHandler")]
		public virtual bool ShouldLaunchDeeplinkFromNotification ()
		{
			if (id_shouldLaunchDeeplinkFromNotification == IntPtr.Zero)
				id_shouldLaunchDeeplinkFromNotification = JNIEnv.GetMethodID (class_ref, "shouldLaunchDeeplinkFromNotification", "()Z");
			try {

				// Same dispatch rule as the setter: virtual for the exact type, non-virtual with a
				// fresh lookup for a subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_shouldLaunchDeeplinkFromNotification);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shouldLaunchDeeplinkFromNotification", "()Z"));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig.AgentAvatarType']"
		[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType", DoNotGenerateAcw=true)]
		public sealed class AgentAvatarType : global::Java.Lang.Enum {

			/// <summary>
			/// The nested enum keeps its own cached class reference, separate from the enclosing
			/// ConversationConfig one.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType", ref java_class_handle);
				}
			}

			/// <summary>
			/// These overrides point the base enum wrapper at the AgentAvatarType Java class and
			/// managed type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (AgentAvatarType); }
			}

			/// <summary>
			/// Field ID of the APP_ICON constant, resolved on first access.
			/// </summary>
			static IntPtr APP_ICON_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig.AgentAvatarType']/field[@name='APP_ICON']"
			[Register ("APP_ICON")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType AppIcon {
				get {
					if (APP_ICON_jfieldId == IntPtr.Zero)
						APP_ICON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "APP_ICON", "Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;");
					// Only the field ID is cached; each access reads the static Java field again
					// and wraps the local reference it returns.
					var __ret = JNIEnv.GetStaticObjectField (class_ref, APP_ICON_jfieldId);
					// TransferLocalRef hands the local reference from GetStaticObjectField to the
					// wrapping step, so it is not released here.
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// NONE is read the same way as APP_ICON, with its own cached field ID.
			/// </summary>
			static IntPtr NONE_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig.AgentAvatarType']/field[@name='NONE']"
			[Register ("NONE")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType None {
				get {
					if (NONE_jfieldId == IntPtr.Zero)
						NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;");
					var __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// REAL_AGENT_AVATAR follows the same pattern; the three constants use separate field
			/// IDs because they are separate static fields.
			/// </summary>
			static IntPtr REAL_AGENT_AVATAR_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig.AgentAvatarType']/field[@name='REAL_AGENT_AVATAR']"
			[Register ("REAL_AGENT_AVATAR")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType RealAgentAvatar {
				get {
					if (REAL_AGENT_AVATAR_jfieldId == IntPtr.Zero)
						REAL_AGENT_AVATAR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REAL_AGENT_AVATAR", "Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;");
					var __ret = JNIEnv.GetStaticObjectField (class_ref, REAL_AGENT_AVATAR_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal and taking an existing reference, so code outside this assembly cannot
			/// create new enum values and only wraps constants Java already holds.
			/// </summary>
			internal AgentAvatarType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static method ID of valueOf(String), resolved on first call.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig.AgentAvatarType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;");
				// Creates a Java string from p0 for the call; its local reference belongs to this
				// method.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// An unknown name makes Java's Enum.valueOf throw IllegalArgumentException; a
					// matching name such as "NONE" returns the same constant that None reads.
					var __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Runs on success and on a Java exception alike, so the string's local
					// reference is always released.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Static method ID of values(), resolved on first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ConversationConfig.AgentAvatarType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;", "")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/beans/ConversationConfig$AgentAvatarType;");
				try {
					// Java's values() returns a new array on each call; GetArray takes its local
					// reference and converts it into a managed array of AgentAvatarType wrappers.
					return (global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig.AgentAvatarType));
				} finally {
				}
			}

		}

	}
}
