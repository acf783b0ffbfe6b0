/*
 * Wraps a Java com/sellelio/consumer/sdk/beans/RefreshIntervals object so managed code can read
 * and write its ten long-valued fetch-interval properties through JNI. Each property accessor
 * looks up a JNI method ID on first use, caches it in a static field, and then calls the matching
 * Java getter or setter on the wrapped Handle; the class reference it resolves against is cached
 * the same way. Calls can also run from Java to managed code: for each accessor, a handler method
 * builds a delegate that the runtime registers for a managed subclass's Java type, and the
 * matching n_ callback finds the managed peer and runs its virtual property, so an override
 * answers. No value is kept in managed fields, so every read and write needs a live Handle.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/RefreshIntervals", DoNotGenerateAcw=true)]
	public class RefreshIntervals : global::Java.Lang.Object {

		/// <summary>
		/// Cache for the Java class reference, IntPtr.Zero until class_ref first resolves it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The field is passed by ref, so the first access resolves the class and stores it, and
		/// later accesses reuse the stored reference. Every method-ID lookup and the exact-type
		/// constructor path go through this property.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/RefreshIntervals", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the nonvirtual branches of the accessors which Java class's implementation to
		/// invoke when the instance is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares GetType() with this. Equality means the object is exactly
		/// RefreshIntervals, so plain virtual JNI calls are enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (RefreshIntervals); }
		}

		/// <summary>
		/// Builds a managed peer around an existing Java reference. The transfer value says whether
		/// the peer takes over that reference or only borrows it.
		/// </summary>
		protected RefreshIntervals (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// ID of the Java no-argument constructor, looked up on the first construction of an exact
		/// RefreshIntervals and then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/constructor[@name='RefreshIntervals' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RefreshIntervals ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call attached no reference, so a nonzero Handle means this instance is
			// already bound to a Java object. Returning keeps a second Java object from being
			// created and attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of the Java type registered for its own
				// class, not of RefreshIntervals. So it is created from GetType() with the ()V
				// signature, and the shared id_ctor is used only for the exact type.
				if (GetType () != typeof (RefreshIntervals)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// Runs the no-argument Java constructor on the object that StartCreateInstance
					// allocated. The return keeps the exact-type path below from allocating a
					// second object.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved once, against class_ref, and later constructions
				// skip the lookup.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// this peer, which owns it from then on.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs <init>()V through the cached ID. Only after this returns is the Java object
				// ready for the accessors below.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed getter path. It stays null until the runtime first asks
		/// the handler below for it.
		/// </summary>
		static Delegate cb_getActiveConvMaxFetchInterval;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method. The runtime calls it when binding
		/// getActiveConvMaxFetchInterval()J of a managed subclass's Java type to
		/// n_GetActiveConvMaxFetchInterval.
		/// </summary>
		static Delegate GetGetActiveConvMaxFetchIntervalHandler ()
		{
			// The delegate is built on the first request and the same instance is returned
			// afterwards.
			if (cb_getActiveConvMaxFetchInterval == null)
				cb_getActiveConvMaxFetchInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetActiveConvMaxFetchInterval);
			return cb_getActiveConvMaxFetchInterval;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this. DoNotTransfer finds or
		/// creates the managed peer without taking ownership of that borrowed reference. Because
		/// the property is virtual, a subclass override supplies the returned long.
		/// </summary>
		static long n_GetActiveConvMaxFetchInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActiveConvMaxFetchInterval;
		}

		/// <summary>
		/// Setter counterpart of the getter delegate above, built lazily for
		/// setActiveConvMaxFetchInterval(J)V.
		/// </summary>
		static Delegate cb_setActiveConvMaxFetchInterval_J;
#pragma warning disable 0169
		static Delegate GetSetActiveConvMaxFetchInterval_JHandler ()
		{
			if (cb_setActiveConvMaxFetchInterval_J == null)
				cb_setActiveConvMaxFetchInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetActiveConvMaxFetchInterval_J);
			return cb_setActiveConvMaxFetchInterval_J;
		}

		/// <summary>
		/// The Java long arrives as p0 and is assigned through the virtual property, so an override
		/// receives it. Any long, including zero or a negative number, is passed on without a
		/// check.
		/// </summary>
		static void n_SetActiveConvMaxFetchInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActiveConvMaxFetchInterval = p0;
		}

		/// <summary>
		/// Getter and setter method IDs, each IntPtr.Zero until its accessor first runs.
		/// </summary>
		static IntPtr id_getActiveConvMaxFetchInterval;
		static IntPtr id_setActiveConvMaxFetchInterval_J;
		/// <summary>
		/// Reads and writes go straight to the Java object. If Java code changes the value between
		/// two reads, the second read returns the new value.
		/// </summary>
		public unsafe virtual long ActiveConvMaxFetchInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getActiveConvMaxFetchInterval' and count(parameter)=0]"
			[Register ("getActiveConvMaxFetchInterval", "()J", "GetGetActiveConvMaxFetchIntervalHandler")]
			get {
				// The ID is resolved against class_ref, the RefreshIntervals class, so it also
				// addresses the method on instances of Java subclasses.
				if (id_getActiveConvMaxFetchInterval == IntPtr.Zero)
					id_getActiveConvMaxFetchInterval = JNIEnv.GetMethodID (class_ref, "getActiveConvMaxFetchInterval", "()J");
				try {
					// Suppose MyIntervals derives from RefreshIntervals and its override calls
					// base.ActiveConvMaxFetchInterval. GetType() is MyIntervals, not
					// RefreshIntervals, so the nonvirtual call reaches the Java base getter
					// directly. A virtual call would land on the subclass's registered native
					// method, come back to the override, and loop. This branch looks up its method
					// ID on every call and does not store it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getActiveConvMaxFetchInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveConvMaxFetchInterval", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setActiveConvMaxFetchInterval' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setActiveConvMaxFetchInterval", "(J)V", "GetSetActiveConvMaxFetchInterval_JHandler")]
			set {
				if (id_setActiveConvMaxFetchInterval_J == IntPtr.Zero)
					id_setActiveConvMaxFetchInterval_J = JNIEnv.GetMethodID (class_ref, "setActiveConvMaxFetchInterval", "(J)V");
				try {

					// The one long argument goes into a one-element JValue array on the stack,
					// which the property's unsafe modifier allows. For example, setting 60000 puts
					// 60000 in __args[0] as the jlong passed to (J)V. The array lasts only for
					// this call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Uses the same choice as the getter: the exact type makes a virtual call with
					// the cached ID, and a managed subclass makes a nonvirtual call to the Java
					// base setter with an ID fetched on each call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setActiveConvMaxFetchInterval_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActiveConvMaxFetchInterval", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate pattern as ActiveConvMaxFetchInterval, here for
		/// getActiveConvMinFetchInterval()J.
		/// </summary>
		static Delegate cb_getActiveConvMinFetchInterval;
#pragma warning disable 0169
		static Delegate GetGetActiveConvMinFetchIntervalHandler ()
		{
			if (cb_getActiveConvMinFetchInterval == null)
				cb_getActiveConvMinFetchInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetActiveConvMinFetchInterval);
			return cb_getActiveConvMinFetchInterval;
		}

		/// <summary>
		/// Finds the managed peer for the borrowed Java this and returns the virtual property, so a
		/// managed override answers Java callers.
		/// </summary>
		static long n_GetActiveConvMinFetchInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ActiveConvMinFetchInterval;
		}

		static Delegate cb_setActiveConvMinFetchInterval_J;
#pragma warning disable 0169
		static Delegate GetSetActiveConvMinFetchInterval_JHandler ()
		{
			if (cb_setActiveConvMinFetchInterval_J == null)
				cb_setActiveConvMinFetchInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetActiveConvMinFetchInterval_J);
			return cb_setActiveConvMinFetchInterval_J;
		}

		/// <summary>
		/// Nothing here relates this minimum to ActiveConvMaxFetchInterval. A minimum larger than
		/// the maximum is passed to the Java setter unchanged.
		/// </summary>
		static void n_SetActiveConvMinFetchInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActiveConvMinFetchInterval = p0;
		}

		/// <summary>
		/// Cached on first use, like the maximum's IDs. The getter and setter fill their own fields
		/// independently.
		/// </summary>
		static IntPtr id_getActiveConvMinFetchInterval;
		static IntPtr id_setActiveConvMinFetchInterval_J;
		public unsafe virtual long ActiveConvMinFetchInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getActiveConvMinFetchInterval' and count(parameter)=0]"
			[Register ("getActiveConvMinFetchInterval", "()J", "GetGetActiveConvMinFetchIntervalHandler")]
			get {
				// Resolved against class_ref, so a failed lookup would surface on the first access
				// of this property, not at construction.
				if (id_getActiveConvMinFetchInterval == IntPtr.Zero)
					id_getActiveConvMinFetchInterval = JNIEnv.GetMethodID (class_ref, "getActiveConvMinFetchInterval", "()J");
				try {
					// Exact type makes a virtual call with the cached ID. A managed subclass
					// reaches the Java base method nonvirtually so its own override is not
					// re-entered.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getActiveConvMinFetchInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getActiveConvMinFetchInterval", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setActiveConvMinFetchInterval' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setActiveConvMinFetchInterval", "(J)V", "GetSetActiveConvMinFetchInterval_JHandler")]
			set {
				if (id_setActiveConvMinFetchInterval_J == IntPtr.Zero)
					id_setActiveConvMinFetchInterval_J = JNIEnv.GetMethodID (class_ref, "setActiveConvMinFetchInterval", "(J)V");
				try {

					// The long value travels as the only argument of
					// setActiveConvMinFetchInterval(J)V.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setActiveConvMinFetchInterval_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setActiveConvMinFetchInterval", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed path of getChannelsFetchIntervalLaidback()J, created on
		/// demand.
		/// </summary>
		static Delegate cb_getChannelsFetchIntervalLaidback;
#pragma warning disable 0169
		static Delegate GetGetChannelsFetchIntervalLaidbackHandler ()
		{
			// Built once and then reused for any later registration request.
			if (cb_getChannelsFetchIntervalLaidback == null)
				cb_getChannelsFetchIntervalLaidback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetChannelsFetchIntervalLaidback);
			return cb_getChannelsFetchIntervalLaidback;
		}

		static long n_GetChannelsFetchIntervalLaidback (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference with the Java caller, and the peer's virtual
			// property supplies the result.
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChannelsFetchIntervalLaidback;
		}

		static Delegate cb_setChannelsFetchIntervalLaidback_J;
#pragma warning disable 0169
		static Delegate GetSetChannelsFetchIntervalLaidback_JHandler ()
		{
			if (cb_setChannelsFetchIntervalLaidback_J == null)
				cb_setChannelsFetchIntervalLaidback_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetChannelsFetchIntervalLaidback_J);
			return cb_setChannelsFetchIntervalLaidback_J;
		}

		/// <summary>
		/// Java passes the new value as p0, and it is written through the virtual property.
		/// </summary>
		static void n_SetChannelsFetchIntervalLaidback_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChannelsFetchIntervalLaidback = p0;
		}

		/// <summary>
		/// Getter and setter IDs for ChannelsFetchIntervalLaidback, filled lazily and
		/// independently.
		/// </summary>
		static IntPtr id_getChannelsFetchIntervalLaidback;
		static IntPtr id_setChannelsFetchIntervalLaidback_J;
		/// <summary>
		/// A separate Java property from ChannelsFetchIntervalNormal. Setting one does not touch
		/// the other on the managed side.
		/// </summary>
		public unsafe virtual long ChannelsFetchIntervalLaidback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getChannelsFetchIntervalLaidback' and count(parameter)=0]"
			[Register ("getChannelsFetchIntervalLaidback", "()J", "GetGetChannelsFetchIntervalLaidbackHandler")]
			get {
				if (id_getChannelsFetchIntervalLaidback == IntPtr.Zero)
					id_getChannelsFetchIntervalLaidback = JNIEnv.GetMethodID (class_ref, "getChannelsFetchIntervalLaidback", "()J");
				try {
					// For a subclass instance, the nonvirtual call invokes the Java implementation
					// declared on the RefreshIntervals class.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getChannelsFetchIntervalLaidback);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelsFetchIntervalLaidback", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setChannelsFetchIntervalLaidback' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setChannelsFetchIntervalLaidback", "(J)V", "GetSetChannelsFetchIntervalLaidback_JHandler")]
			set {
				if (id_setChannelsFetchIntervalLaidback_J == IntPtr.Zero)
					id_setChannelsFetchIntervalLaidback_J = JNIEnv.GetMethodID (class_ref, "setChannelsFetchIntervalLaidback", "(J)V");
				try {

					// The value is wrapped in a single stack-allocated JValue for the (J)V call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChannelsFetchIntervalLaidback_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelsFetchIntervalLaidback", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily created delegate for getChannelsFetchIntervalNormal()J, following the same
		/// pattern as the other properties.
		/// </summary>
		static Delegate cb_getChannelsFetchIntervalNormal;
#pragma warning disable 0169
		static Delegate GetGetChannelsFetchIntervalNormalHandler ()
		{
			if (cb_getChannelsFetchIntervalNormal == null)
				cb_getChannelsFetchIntervalNormal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetChannelsFetchIntervalNormal);
			return cb_getChannelsFetchIntervalNormal;
		}

		/// <summary>
		/// Returns the managed peer's virtual property, so a managed override controls what Java
		/// sees.
		/// </summary>
		static long n_GetChannelsFetchIntervalNormal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ChannelsFetchIntervalNormal;
		}

		static Delegate cb_setChannelsFetchIntervalNormal_J;
#pragma warning disable 0169
		static Delegate GetSetChannelsFetchIntervalNormal_JHandler ()
		{
			if (cb_setChannelsFetchIntervalNormal_J == null)
				cb_setChannelsFetchIntervalNormal_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetChannelsFetchIntervalNormal_J);
			return cb_setChannelsFetchIntervalNormal_J;
		}

		/// <summary>
		/// Assigns the Java-supplied long to the virtual property without any range check.
		/// </summary>
		static void n_SetChannelsFetchIntervalNormal_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChannelsFetchIntervalNormal = p0;
		}

		/// <summary>
		/// Method IDs for the Normal channels getter and setter, cached on first use.
		/// </summary>
		static IntPtr id_getChannelsFetchIntervalNormal;
		static IntPtr id_setChannelsFetchIntervalNormal_J;
		public unsafe virtual long ChannelsFetchIntervalNormal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getChannelsFetchIntervalNormal' and count(parameter)=0]"
			[Register ("getChannelsFetchIntervalNormal", "()J", "GetGetChannelsFetchIntervalNormalHandler")]
			get {
				if (id_getChannelsFetchIntervalNormal == IntPtr.Zero)
					id_getChannelsFetchIntervalNormal = JNIEnv.GetMethodID (class_ref, "getChannelsFetchIntervalNormal", "()J");
				try {
					// Same virtual or nonvirtual choice as the other getters, keyed on whether
					// GetType() equals ThresholdType.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getChannelsFetchIntervalNormal);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChannelsFetchIntervalNormal", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setChannelsFetchIntervalNormal' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setChannelsFetchIntervalNormal", "(J)V", "GetSetChannelsFetchIntervalNormal_JHandler")]
			set {
				if (id_setChannelsFetchIntervalNormal_J == IntPtr.Zero)
					id_setChannelsFetchIntervalNormal_J = JNIEnv.GetMethodID (class_ref, "setChannelsFetchIntervalNormal", "(J)V");
				try {

					// One JValue carries the long, for example 15000 for a 15000 setting, into
					// setChannelsFetchIntervalNormal.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChannelsFetchIntervalNormal_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChannelsFetchIntervalNormal", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed path of getFaqFetchIntervalLaidback()J.
		/// </summary>
		static Delegate cb_getFaqFetchIntervalLaidback;
#pragma warning disable 0169
		static Delegate GetGetFaqFetchIntervalLaidbackHandler ()
		{
			if (cb_getFaqFetchIntervalLaidback == null)
				cb_getFaqFetchIntervalLaidback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFaqFetchIntervalLaidback);
			return cb_getFaqFetchIntervalLaidback;
		}

		/// <summary>
		/// Looks up the peer without owning the reference and reads the virtual property.
		/// </summary>
		static long n_GetFaqFetchIntervalLaidback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FaqFetchIntervalLaidback;
		}

		static Delegate cb_setFaqFetchIntervalLaidback_J;
#pragma warning disable 0169
		static Delegate GetSetFaqFetchIntervalLaidback_JHandler ()
		{
			if (cb_setFaqFetchIntervalLaidback_J == null)
				cb_setFaqFetchIntervalLaidback_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFaqFetchIntervalLaidback_J);
			return cb_setFaqFetchIntervalLaidback_J;
		}

		/// <summary>
		/// Writes p0 through the virtual property, so subclass overrides see values set from Java.
		/// </summary>
		static void n_SetFaqFetchIntervalLaidback_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FaqFetchIntervalLaidback = p0;
		}

		/// <summary>
		/// The IDs start at zero and are set the first time each accessor runs.
		/// </summary>
		static IntPtr id_getFaqFetchIntervalLaidback;
		static IntPtr id_setFaqFetchIntervalLaidback_J;
		public unsafe virtual long FaqFetchIntervalLaidback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getFaqFetchIntervalLaidback' and count(parameter)=0]"
			[Register ("getFaqFetchIntervalLaidback", "()J", "GetGetFaqFetchIntervalLaidbackHandler")]
			get {
				if (id_getFaqFetchIntervalLaidback == IntPtr.Zero)
					id_getFaqFetchIntervalLaidback = JNIEnv.GetMethodID (class_ref, "getFaqFetchIntervalLaidback", "()J");
				try {
					// A managed subclass goes through ThresholdClass with a freshly looked-up ID
					// on every call. The cached field serves only the exact-type branch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getFaqFetchIntervalLaidback);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFaqFetchIntervalLaidback", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setFaqFetchIntervalLaidback' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setFaqFetchIntervalLaidback", "(J)V", "GetSetFaqFetchIntervalLaidback_JHandler")]
			set {
				if (id_setFaqFetchIntervalLaidback_J == IntPtr.Zero)
					id_setFaqFetchIntervalLaidback_J = JNIEnv.GetMethodID (class_ref, "setFaqFetchIntervalLaidback", "(J)V");
				try {

					// Stack-allocated single argument for setFaqFetchIntervalLaidback(J)V.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFaqFetchIntervalLaidback_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFaqFetchIntervalLaidback", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy delegate caching, here for the Normal FAQ interval getter.
		/// </summary>
		static Delegate cb_getFaqFetchIntervalNormal;
#pragma warning disable 0169
		static Delegate GetGetFaqFetchIntervalNormalHandler ()
		{
			if (cb_getFaqFetchIntervalNormal == null)
				cb_getFaqFetchIntervalNormal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFaqFetchIntervalNormal);
			return cb_getFaqFetchIntervalNormal;
		}

		/// <summary>
		/// Java-to-managed getter callback that returns the peer's virtual property.
		/// </summary>
		static long n_GetFaqFetchIntervalNormal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FaqFetchIntervalNormal;
		}

		static Delegate cb_setFaqFetchIntervalNormal_J;
#pragma warning disable 0169
		static Delegate GetSetFaqFetchIntervalNormal_JHandler ()
		{
			if (cb_setFaqFetchIntervalNormal_J == null)
				cb_setFaqFetchIntervalNormal_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFaqFetchIntervalNormal_J);
			return cb_setFaqFetchIntervalNormal_J;
		}

		/// <summary>
		/// Java-to-managed setter callback that stores p0 through the virtual property.
		/// </summary>
		static void n_SetFaqFetchIntervalNormal_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FaqFetchIntervalNormal = p0;
		}

		static IntPtr id_getFaqFetchIntervalNormal;
		static IntPtr id_setFaqFetchIntervalNormal_J;
		/// <summary>
		/// Kept only on the Java side. Each get and set is one JNI call on Handle.
		/// </summary>
		public unsafe virtual long FaqFetchIntervalNormal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getFaqFetchIntervalNormal' and count(parameter)=0]"
			[Register ("getFaqFetchIntervalNormal", "()J", "GetGetFaqFetchIntervalNormalHandler")]
			get {
				if (id_getFaqFetchIntervalNormal == IntPtr.Zero)
					id_getFaqFetchIntervalNormal = JNIEnv.GetMethodID (class_ref, "getFaqFetchIntervalNormal", "()J");
				try {
					// An exact RefreshIntervals uses the cached ID; any subclass uses the
					// nonvirtual base call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getFaqFetchIntervalNormal);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFaqFetchIntervalNormal", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setFaqFetchIntervalNormal' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setFaqFetchIntervalNormal", "(J)V", "GetSetFaqFetchIntervalNormal_JHandler")]
			set {
				if (id_setFaqFetchIntervalNormal_J == IntPtr.Zero)
					id_setFaqFetchIntervalNormal_J = JNIEnv.GetMethodID (class_ref, "setFaqFetchIntervalNormal", "(J)V");
				try {

					// The long is boxed into one JValue before the setter call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFaqFetchIntervalNormal_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFaqFetchIntervalNormal", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for getMsgFetchIntervalLaidback()J.
		/// </summary>
		static Delegate cb_getMsgFetchIntervalLaidback;
#pragma warning disable 0169
		static Delegate GetGetMsgFetchIntervalLaidbackHandler ()
		{
			if (cb_getMsgFetchIntervalLaidback == null)
				cb_getMsgFetchIntervalLaidback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMsgFetchIntervalLaidback);
			return cb_getMsgFetchIntervalLaidback;
		}

		/// <summary>
		/// Returns the virtual property from the peer found through DoNotTransfer.
		/// </summary>
		static long n_GetMsgFetchIntervalLaidback (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MsgFetchIntervalLaidback;
		}

		static Delegate cb_setMsgFetchIntervalLaidback_J;
#pragma warning disable 0169
		static Delegate GetSetMsgFetchIntervalLaidback_JHandler ()
		{
			if (cb_setMsgFetchIntervalLaidback_J == null)
				cb_setMsgFetchIntervalLaidback_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMsgFetchIntervalLaidback_J);
			return cb_setMsgFetchIntervalLaidback_J;
		}

		/// <summary>
		/// Passes the Java value through to the virtual setter unchanged.
		/// </summary>
		static void n_SetMsgFetchIntervalLaidback_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MsgFetchIntervalLaidback = p0;
		}

		static IntPtr id_getMsgFetchIntervalLaidback;
		static IntPtr id_setMsgFetchIntervalLaidback_J;
		/// <summary>
		/// Paired by name with MsgFetchIntervalNormal, but the two are stored and fetched
		/// independently on the Java object.
		/// </summary>
		public unsafe virtual long MsgFetchIntervalLaidback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getMsgFetchIntervalLaidback' and count(parameter)=0]"
			[Register ("getMsgFetchIntervalLaidback", "()J", "GetGetMsgFetchIntervalLaidbackHandler")]
			get {
				if (id_getMsgFetchIntervalLaidback == IntPtr.Zero)
					id_getMsgFetchIntervalLaidback = JNIEnv.GetMethodID (class_ref, "getMsgFetchIntervalLaidback", "()J");
				try {
					// The nonvirtual branch stops a managed override's base call from coming back
					// into the override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getMsgFetchIntervalLaidback);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsgFetchIntervalLaidback", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setMsgFetchIntervalLaidback' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setMsgFetchIntervalLaidback", "(J)V", "GetSetMsgFetchIntervalLaidback_JHandler")]
			set {
				if (id_setMsgFetchIntervalLaidback_J == IntPtr.Zero)
					id_setMsgFetchIntervalLaidback_J = JNIEnv.GetMethodID (class_ref, "setMsgFetchIntervalLaidback", "(J)V");
				try {

					// The single long goes into a stack JValue for the (J)V signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsgFetchIntervalLaidback_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsgFetchIntervalLaidback", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getMsgFetchIntervalNormal()J, built on the first request and reused.
		/// </summary>
		static Delegate cb_getMsgFetchIntervalNormal;
#pragma warning disable 0169
		static Delegate GetGetMsgFetchIntervalNormalHandler ()
		{
			if (cb_getMsgFetchIntervalNormal == null)
				cb_getMsgFetchIntervalNormal = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMsgFetchIntervalNormal);
			return cb_getMsgFetchIntervalNormal;
		}

		/// <summary>
		/// Java-to-managed getter path through the virtual property.
		/// </summary>
		static long n_GetMsgFetchIntervalNormal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MsgFetchIntervalNormal;
		}

		static Delegate cb_setMsgFetchIntervalNormal_J;
#pragma warning disable 0169
		static Delegate GetSetMsgFetchIntervalNormal_JHandler ()
		{
			if (cb_setMsgFetchIntervalNormal_J == null)
				cb_setMsgFetchIntervalNormal_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMsgFetchIntervalNormal_J);
			return cb_setMsgFetchIntervalNormal_J;
		}

		/// <summary>
		/// Java-to-managed setter path that assigns p0.
		/// </summary>
		static void n_SetMsgFetchIntervalNormal_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MsgFetchIntervalNormal = p0;
		}

		static IntPtr id_getMsgFetchIntervalNormal;
		static IntPtr id_setMsgFetchIntervalNormal_J;
		/// <summary>
		/// Each access is a JNI call, with no managed-side default and no validation.
		/// </summary>
		public unsafe virtual long MsgFetchIntervalNormal {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getMsgFetchIntervalNormal' and count(parameter)=0]"
			[Register ("getMsgFetchIntervalNormal", "()J", "GetGetMsgFetchIntervalNormalHandler")]
			get {
				if (id_getMsgFetchIntervalNormal == IntPtr.Zero)
					id_getMsgFetchIntervalNormal = JNIEnv.GetMethodID (class_ref, "getMsgFetchIntervalNormal", "()J");
				try {
					// Exact type uses a virtual call, and a subclass uses a nonvirtual call to the
					// Java base.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getMsgFetchIntervalNormal);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMsgFetchIntervalNormal", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setMsgFetchIntervalNormal' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setMsgFetchIntervalNormal", "(J)V", "GetSetMsgFetchIntervalNormal_JHandler")]
			set {
				if (id_setMsgFetchIntervalNormal_J == IntPtr.Zero)
					id_setMsgFetchIntervalNormal_J = JNIEnv.GetMethodID (class_ref, "setMsgFetchIntervalNormal", "(J)V");
				try {

					// One-element argument array holding the new long value.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMsgFetchIntervalNormal_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMsgFetchIntervalNormal", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getRemoteConfigFetchInterval()J, created lazily.
		/// </summary>
		static Delegate cb_getRemoteConfigFetchInterval;
#pragma warning disable 0169
		static Delegate GetGetRemoteConfigFetchIntervalHandler ()
		{
			if (cb_getRemoteConfigFetchInterval == null)
				cb_getRemoteConfigFetchInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetRemoteConfigFetchInterval);
			return cb_getRemoteConfigFetchInterval;
		}

		/// <summary>
		/// Returns the managed peer's possibly overridden RemoteConfigFetchInterval.
		/// </summary>
		static long n_GetRemoteConfigFetchInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RemoteConfigFetchInterval;
		}

		static Delegate cb_setRemoteConfigFetchInterval_J;
#pragma warning disable 0169
		static Delegate GetSetRemoteConfigFetchInterval_JHandler ()
		{
			if (cb_setRemoteConfigFetchInterval_J == null)
				cb_setRemoteConfigFetchInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetRemoteConfigFetchInterval_J);
			return cb_setRemoteConfigFetchInterval_J;
		}

		/// <summary>
		/// Stores the Java-supplied long through the virtual property.
		/// </summary>
		static void n_SetRemoteConfigFetchInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoteConfigFetchInterval = p0;
		}

		static IntPtr id_getRemoteConfigFetchInterval;
		static IntPtr id_setRemoteConfigFetchInterval_J;
		/// <summary>
		/// Like every property here, it reads and writes a 64-bit Java long, so values beyond the
		/// int range pass through intact.
		/// </summary>
		public unsafe virtual long RemoteConfigFetchInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getRemoteConfigFetchInterval' and count(parameter)=0]"
			[Register ("getRemoteConfigFetchInterval", "()J", "GetGetRemoteConfigFetchIntervalHandler")]
			get {
				if (id_getRemoteConfigFetchInterval == IntPtr.Zero)
					id_getRemoteConfigFetchInterval = JNIEnv.GetMethodID (class_ref, "getRemoteConfigFetchInterval", "()J");
				try {
					// Chooses virtual or nonvirtual dispatch by comparing the runtime type with
					// ThresholdType.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getRemoteConfigFetchInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRemoteConfigFetchInterval", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setRemoteConfigFetchInterval' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setRemoteConfigFetchInterval", "(J)V", "GetSetRemoteConfigFetchInterval_JHandler")]
			set {
				if (id_setRemoteConfigFetchInterval_J == IntPtr.Zero)
					id_setRemoteConfigFetchInterval_J = JNIEnv.GetMethodID (class_ref, "setRemoteConfigFetchInterval", "(J)V");
				try {

					// Stack-allocated JValue carrying the value to
					// setRemoteConfigFetchInterval(J)V.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRemoteConfigFetchInterval_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRemoteConfigFetchInterval", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getResponseTimeExpectationsFetchInterval()J, built on first request.
		/// </summary>
		static Delegate cb_getResponseTimeExpectationsFetchInterval;
#pragma warning disable 0169
		static Delegate GetGetResponseTimeExpectationsFetchIntervalHandler ()
		{
			if (cb_getResponseTimeExpectationsFetchInterval == null)
				cb_getResponseTimeExpectationsFetchInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetResponseTimeExpectationsFetchInterval);
			return cb_getResponseTimeExpectationsFetchInterval;
		}

		/// <summary>
		/// Finds the peer for the borrowed Java reference and returns its virtual property.
		/// </summary>
		static long n_GetResponseTimeExpectationsFetchInterval (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ResponseTimeExpectationsFetchInterval;
		}

		static Delegate cb_setResponseTimeExpectationsFetchInterval_J;
#pragma warning disable 0169
		static Delegate GetSetResponseTimeExpectationsFetchInterval_JHandler ()
		{
			if (cb_setResponseTimeExpectationsFetchInterval_J == null)
				cb_setResponseTimeExpectationsFetchInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetResponseTimeExpectationsFetchInterval_J);
			return cb_setResponseTimeExpectationsFetchInterval_J;
		}

		/// <summary>
		/// Assigns p0 through the virtual property, with no bounds check.
		/// </summary>
		static void n_SetResponseTimeExpectationsFetchInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Sellelio.Consumer.Sdk.Beans.RefreshIntervals> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResponseTimeExpectationsFetchInterval = p0;
		}

		static IntPtr id_getResponseTimeExpectationsFetchInterval;
		static IntPtr id_setResponseTimeExpectationsFetchInterval_J;
		/// <summary>
		/// The last of the ten long properties, using the same accessor and callback layout as the
		/// others.
		/// </summary>
		public unsafe virtual long ResponseTimeExpectationsFetchInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='getResponseTimeExpectationsFetchInterval' and count(parameter)=0]"
			[Register ("getResponseTimeExpectationsFetchInterval", "()J", "GetGetResponseTimeExpectationsFetchIntervalHandler")]
			get {
				if (id_getResponseTimeExpectationsFetchInterval == IntPtr.Zero)
					id_getResponseTimeExpectationsFetchInterval = JNIEnv.GetMethodID (class_ref, "getResponseTimeExpectationsFetchInterval", "()J");
				try {
					// An exact instance makes a virtual call with the cached ID. A subclass
					// reaches the Java base getter nonvirtually, looking up the ID each time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getResponseTimeExpectationsFetchInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponseTimeExpectationsFetchInterval", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='RefreshIntervals']/method[@name='setResponseTimeExpectationsFetchInterval' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setResponseTimeExpectationsFetchInterval", "(J)V", "GetSetResponseTimeExpectationsFetchInterval_JHandler")]
			set {
				if (id_setResponseTimeExpectationsFetchInterval_J == IntPtr.Zero)
					id_setResponseTimeExpectationsFetchInterval_J = JNIEnv.GetMethodID (class_ref, "setResponseTimeExpectationsFetchInterval", "(J)V");
				try {

					// One JValue carries the long argument for the final (J)V setter call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setResponseTimeExpectationsFetchInterval_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResponseTimeExpectationsFetchInterval", "(J)V"), __args);
				} finally {
				}
			}
		}

	}
}
