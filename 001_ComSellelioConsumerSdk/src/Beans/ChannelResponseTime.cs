/*
 * Lets managed code create and use a Java object holding two long values and a nested Java enum
 * value, by forwarding each member through JNI calls. Every managed member looks up its JNI method
 * or field ID on first use, caches it in a static field, and then invokes the Java member on this
 * object's Handle. Calls also run the other way: the static n_ methods are entry points that Java
 * code calls for a managed subclass, and the handler methods named in each Register attribute wrap
 * them as delegates. The n_ methods recover the managed wrapper and call the virtual member, so a
 * managed override runs. The nested enum wrapper exposes the two Java constants plus valueOf and
 * values.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/ChannelResponseTime", DoNotGenerateAcw=true)]
	public class ChannelResponseTime : global::Java.Lang.Object {
		/// <summary>
		/// Holds the Java class reference that FindClass fills in on first use; it is shared by
		/// every member that needs class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Passing the field by ref lets FindClass store the class reference the first time and
		/// return the cached one on later reads.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/ChannelResponseTime", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType drive the dispatch test in each member: an object whose
		/// runtime type equals ThresholdType gets a virtual JNI call, and any subclass gets a
		/// nonvirtual call against ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChannelResponseTime); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected ChannelResponseTime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI method ID for the Java constructor taking two longs, filled the first time
		/// the exact bound type is constructed.
		/// </summary>
		static IntPtr id_ctor_JJ;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/constructor[@name='ChannelResponseTime' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[Register (".ctor", "(JJ)V", "")]
		public unsafe ChannelResponseTime (long p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the base constructor attached an existing Java peer,
			// for example when Java itself created the object. Creating a second Java instance
			// here would orphan that peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two JValue slots on the stack carry p0 and p1 in the order the (JJ)V signature
				// expects.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// For a managed subclass, the instance is started from the subclass type so that
				// the Java peer of that subclass is created rather than a plain base instance.
				// FinishCreateInstance then runs the matching constructor with the same arguments.
				if (GetType () != typeof (ChannelResponseTime)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(JJ)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(JJ)V", __args);
					return;
				}

				// Exact type path: the constructor ID is looked up once on class_ref and reused by
				// every later construction.
				if (id_ctor_JJ == IntPtr.Zero)
					id_ctor_JJ = JNIEnv.GetMethodID (class_ref, "<init>", "(JJ)V");
				// TransferLocalRef hands the new local reference to SetHandle, which takes
				// ownership of it, so nothing is released here.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_JJ, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JJ, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getter callback, built on the first request.
		/// </summary>
		static Delegate cb_getChannelId;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given in the getter's Register attribute and
		/// uses the delegate when it binds a managed subclass's override to Java. Nothing in this
		/// class calls it directly.
		/// </summary>
		static Delegate GetGetChannelIdHandler ()
		{
			if (cb_getChannelId == null)
				cb_getChannelId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetChannelId);
			return cb_getChannelId;
		}

		/// <summary>
		/// Java calls this for a subclass instance. DoNotTransfer leaves the caller's reference
		/// alone, and reading the virtual ChannelId makes any managed override supply the value.
		/// </summary>
		static long n_GetChannelId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChannelId;
		}
#pragma warning restore 0169

		static Delegate cb_setChannelId_J;
#pragma warning disable 0169
		static Delegate GetSetChannelId_JHandler ()
		{
			if (cb_setChannelId_J == null)
				cb_setChannelId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetChannelId_J);
			return cb_setChannelId_J;
		}

		/// <summary>
		/// Java-side setter entry point: finds the wrapper without taking the reference and assigns
		/// through the virtual property, so an override sees the new value p0.
		/// </summary>
		static void n_SetChannelId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChannelId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getChannelId;
		static IntPtr id_setChannelId_J;
		/// <summary>
		/// Getter and setter each cache their own method ID and pick virtual or nonvirtual dispatch
		/// the same way.
		/// </summary>
		public virtual unsafe long ChannelId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/method[@name='getChannelId' and count(parameter)=0]"
			[Register ("getChannelId", "()J", "GetGetChannelIdHandler")]
			get {
				if (id_getChannelId == IntPtr.Zero)
					id_getChannelId = JNIEnv.GetMethodID (class_ref, "getChannelId", "()J");
				try {
					// Suppose a subclass overrides ChannelId and calls base.ChannelId. A virtual
					// JNI call would reach the Java override, which calls back into n_GetChannelId
					// and the managed override again. The nonvirtual call goes straight to the
					// Java implementation. That branch looks up the method ID on every call
					// instead of using the cache.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getChannelId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelId", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/method[@name='setChannelId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setChannelId", "(J)V", "GetSetChannelId_JHandler")]
			set {
				if (id_setChannelId_J == IntPtr.Zero)
					id_setChannelId_J = JNIEnv.GetMethodID (class_ref, "setChannelId", "(J)V");
				try {
					// One stack JValue carries the new long value into setChannelId.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Uses the same dispatch test as the getter, for the same reason: a subclass
					// calling the base setter must reach the Java implementation directly.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChannelId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelId", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the ResponseTime getter callback; ResponseTime follows exactly the
		/// pattern of ChannelId.
		/// </summary>
		static Delegate cb_getResponseTime;
#pragma warning disable 0169
		static Delegate GetGetResponseTimeHandler ()
		{
			if (cb_getResponseTime == null)
				cb_getResponseTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetResponseTime);
			return cb_getResponseTime;
		}

		/// <summary>
		/// Java-side entry point that returns the managed property value, so a subclass override of
		/// ResponseTime answers calls made from Java.
		/// </summary>
		static long n_GetResponseTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResponseTime;
		}
#pragma warning restore 0169

		static Delegate cb_setResponseTime_J;
#pragma warning disable 0169
		static Delegate GetSetResponseTime_JHandler ()
		{
			if (cb_setResponseTime_J == null)
				cb_setResponseTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetResponseTime_J);
			return cb_setResponseTime_J;
		}

		/// <summary>
		/// Java-side entry point that stores p0 through the virtual ResponseTime setter.
		/// </summary>
		static void n_SetResponseTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResponseTime = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getResponseTime;
		static IntPtr id_setResponseTime_J;
		/// <summary>
		/// Wraps the Java getResponseTime and setResponseTime pair as one long property, with the
		/// same cached-ID and dispatch rules as ChannelId.
		/// </summary>
		public virtual unsafe long ResponseTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/method[@name='getResponseTime' and count(parameter)=0]"
			[Register ("getResponseTime", "()J", "GetGetResponseTimeHandler")]
			get {
				if (id_getResponseTime == IntPtr.Zero)
					id_getResponseTime = JNIEnv.GetMethodID (class_ref, "getResponseTime", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getResponseTime);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponseTime", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/method[@name='setResponseTime' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setResponseTime", "(J)V", "GetSetResponseTime_JHandler")]
			set {
				if (id_setResponseTime_J == IntPtr.Zero)
					id_setResponseTime_J = JNIEnv.GetMethodID (class_ref, "setResponseTime", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setResponseTime_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResponseTime", "(J)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getResponseTimeType;
#pragma warning disable 0169
		static Delegate GetGetResponseTimeTypeHandler ()
		{
			if (cb_getResponseTimeType == null)
				cb_getResponseTimeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseTimeType);
			return cb_getResponseTimeType;
		}

		/// <summary>
		/// Java-side entry point for the enum getter. ToLocalJniHandle turns the returned managed
		/// wrapper into a local reference for Java to receive.
		/// </summary>
		static IntPtr n_GetResponseTimeType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetResponseTimeType ());
		}
#pragma warning restore 0169

		static IntPtr id_getResponseTimeType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/method[@name='getResponseTimeType' and count(parameter)=0]"
		[Register ("getResponseTimeType", "()Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;", "GetGetResponseTimeTypeHandler")]
		public virtual global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType GetResponseTimeType ()
		{
			// The ID lookup uses the full JNI signature, whose return type names the nested enum
			// class with a $ separator.
			if (id_getResponseTimeType == IntPtr.Zero)
				id_getResponseTimeType = JNIEnv.GetMethodID (class_ref, "getResponseTimeType", "()Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;");
			try {

				// TransferLocalRef lets the returned wrapper adopt the local reference from the
				// call. A null Java result gives a null managed value.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType> (JNIEnv.CallObjectMethod (Handle, id_getResponseTimeType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponseTimeType", "()Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the enum setter callback; the long name encodes the parameter's JNI
		/// type.
		/// </summary>
		static Delegate cb_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_;
#pragma warning disable 0169
		static Delegate GetSetResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_Handler ()
		{
			if (cb_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_ == null)
				cb_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_);
			return cb_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_;
		}

		/// <summary>
		/// Java-side entry point for SetResponseTimeType: both this object and the enum argument
		/// are wrapped without taking ownership of Java's references.
		/// </summary>
		static void n_SetResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType p0 = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetResponseTimeType (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime']/method[@name='setResponseTimeType' and count(parameter)=1 and parameter[1][@type='com.sellelio.consumer.sdk.beans.ChannelResponseTime.ResponseTimeType']]"
		[Register ("setResponseTimeType", "(Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;)V", "GetSetResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_Handler")]
		public virtual unsafe void SetResponseTimeType (global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType p0)
		{
			if (id_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_ == IntPtr.Zero)
				id_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_ = JNIEnv.GetMethodID (class_ref, "setResponseTimeType", "(Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue carries p0's raw Java handle, which is why p0 has to stay reachable
				// until the call has returned.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setResponseTimeType_Lcom_sellelio_consumer_sdk_beans_ChannelResponseTime_ResponseTimeType_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResponseTimeType", "(Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;)V"), __args);
			} finally {
				// KeepAlive stops p0 from being collected, and its handle released, while the raw
				// handle is still in use by the JNI call above.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime.ResponseTimeType']"
		[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType", DoNotGenerateAcw=true)]
		public sealed class ResponseTimeType : global::Java.Lang.Enum {

			/// <summary>
			/// Cached JNI field ID for the CURRENT_AVG constant, looked up against the enum class.
			/// </summary>
			static IntPtr CURRENT_AVG_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime.ResponseTimeType']/field[@name='CURRENT_AVG']"
			[Register ("CURRENT_AVG")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType CurrentAvg {
				get {
					if (CURRENT_AVG_jfieldId == IntPtr.Zero)
						CURRENT_AVG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CURRENT_AVG", "Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;");
					// Each read fetches the static field again and wraps the returned local
					// reference, taking ownership of it.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CURRENT_AVG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			static IntPtr LAST_WEEK_AVG_jfieldId;
			// Metadata.xml XPath field reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime.ResponseTimeType']/field[@name='LAST_WEEK_AVG']"
			[Register ("LAST_WEEK_AVG")]
			public static global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType LastWeekAvg {
				// LastWeekAvg follows the same lookup-and-wrap steps as CurrentAvg, using the
				// field ID cached in LAST_WEEK_AVG_jfieldId.
				get {
					if (LAST_WEEK_AVG_jfieldId == IntPtr.Zero)
						LAST_WEEK_AVG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LAST_WEEK_AVG", "Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LAST_WEEK_AVG_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// These hide the outer class's class_ref and handle, so every member of the enum
			/// resolves IDs against the enum's own Java class and not against ChannelResponseTime.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ResponseTimeType); }
			}

			/// <summary>
			/// The constructor is internal, so code outside the assembly gets values only from
			/// CurrentAvg, LastWeekAvg, ValueOf or Values.
			/// </summary>
			internal ResponseTimeType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime.ResponseTimeType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;");
				// NewString makes a Java string local reference from p0. The finally block deletes
				// it whether the call returns or throws. ValueOf("CURRENT_AVG") returns the same
				// constant as CurrentAvg. For a name that matches no constant, the Java method
				// throws, and the error surfaces from this call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType __ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='ChannelResponseTime.ResponseTimeType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;", "")]
			public static unsafe global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/sellelio/consumer/sdk/beans/ChannelResponseTime$ResponseTimeType;");
				try {
					// GetArray copies the returned Java array into a managed array of wrappers and
					// takes ownership of the array's local reference. The Java values method
					// returns the constants in declaration order.
					return (global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Sellelio.Consumer.Sdk.Beans.ChannelResponseTime.ResponseTimeType));
				} finally {
				}
			}

		}
	}
}
