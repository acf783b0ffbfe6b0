/*
 * Exposes three Java classes from the com.sellelio.consumer.sdk.beans package to C# as peer
 * wrappers. CsatConfig carries a long interval and a boolean flag. CsatResponse has setters that
 * return a CsatResponse, so calls can be chained. DefaultConversationConfig adds only constructors
 * to ConversationConfig. Outgoing calls resolve a class reference and method IDs once, cache them
 * in static fields, and invoke the Java method on Handle through JNI. When Java invokes a method
 * that a managed subclass overrides, control comes back in through the static n_ callbacks, which
 * find the managed peer and forward to the virtual member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Sellelio.Consumer.Sdk.Beans {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatConfig']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/CsatConfig", DoNotGenerateAcw=true)]
	public partial class CsatConfig : global::Java.Lang.Object, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Cache slot for the JNI class reference: FindClass fills it on the first read of
		/// class_ref and returns the stored value afterwards. The field is declared new so it hides
		/// the same-named member of the base wrapper rather than sharing it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/CsatConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let each member test whether this instance is exactly
		/// this wrapper type. If GetType() differs, the member calls the Java method nonvirtually
		/// on this class. That way a managed override that calls base is not routed back into
		/// itself through Java dispatch and the n_ callback.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CsatConfig); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. transfer
		/// decides whether this wrapper takes over the given reference (TransferLocalRef) or leaves
		/// it with the caller (DoNotTransfer).
		/// </summary>
		protected CsatConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, looked up on the first direct
		/// construction and reused for every later instance.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatConfig']/constructor[@name='CsatConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CsatConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this wrapper, so the
			// constructor stops instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of that subclass's
				// own Java type rather than plain CsatConfig. Creation therefore goes by GetType()
				// and the "()V" signature instead of the cached id_ctor.
				if (GetType () != typeof (CsatConfig)) {
					// Creation is split in two so the handle is attached to this wrapper, owning
					// the returned local reference, between allocating the Java object and running
					// its constructor.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact CsatConfig: resolve <init>()V on class_ref once, then allocate and
				// construct with that ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Each cb_ field caches the JNI-callable delegate wrapping its n_ method, so the handler
		/// getter builds it only on first request.
		/// </summary>
		static Delegate cb_getCsatExpiryInterval;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name from the third argument of the Register attribute on the
		/// CsatExpiryInterval getter, not by direct calls.
		/// </summary>
		static Delegate GetGetCsatExpiryIntervalHandler ()
		{
			if (cb_getCsatExpiryInterval == null)
				cb_getCsatExpiryInterval = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCsatExpiryInterval);
			return cb_getCsatExpiryInterval;
		}

		/// <summary>
		/// Entry point when Java calls getCsatExpiryInterval on a managed subclass. GetObject finds
		/// the peer for native__this, and DoNotTransfer leaves the caller's reference alone. The
		/// virtual property then dispatches to any override.
		/// </summary>
		static long n_GetCsatExpiryInterval (IntPtr jnienv, IntPtr native__this)
		{
			CsatConfig __this = global::Java.Lang.Object.GetObject<CsatConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CsatExpiryInterval;
		}
#pragma warning restore 0169

		static Delegate cb_setCsatExpiryInterval_J;
#pragma warning disable 0169
		static Delegate GetSetCsatExpiryInterval_JHandler ()
		{
			if (cb_setCsatExpiryInterval_J == null)
				cb_setCsatExpiryInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetCsatExpiryInterval_J);
			return cb_setCsatExpiryInterval_J;
		}

		/// <summary>
		/// Setter counterpart: p0 arrives as a Java long, which maps directly to a C# long, so it
		/// is assigned without conversion.
		/// </summary>
		static void n_SetCsatExpiryInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			CsatConfig __this = global::Java.Lang.Object.GetObject<CsatConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CsatExpiryInterval = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the virtual path, filled lazily on first access and shared by all
		/// instances.
		/// </summary>
		static IntPtr id_getCsatExpiryInterval;
		static IntPtr id_setCsatExpiryInterval_J;
		public unsafe virtual long CsatExpiryInterval {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatConfig']/method[@name='getCsatExpiryInterval' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCsatExpiryInterval", "()J", "GetGetCsatExpiryIntervalHandler")]
			get {
				if (id_getCsatExpiryInterval == IntPtr.Zero)
					id_getCsatExpiryInterval = JNIEnv.GetMethodID (class_ref, "getCsatExpiryInterval", "()J");
				try {

					// Exact CsatConfig calls the Java method virtually with the cached ID. A
					// subclass instead looks the ID up on ThresholdClass on every call and invokes
					// it nonvirtually, which reaches the Java CsatConfig implementation directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getCsatExpiryInterval);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCsatExpiryInterval", "()J"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatConfig']/method[@name='setCsatExpiryInterval' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("setCsatExpiryInterval", "(J)V", "GetSetCsatExpiryInterval_JHandler")]
			set {
				if (id_setCsatExpiryInterval_J == IntPtr.Zero)
					id_setCsatExpiryInterval_J = JNIEnv.GetMethodID (class_ref, "setCsatExpiryInterval", "(J)V");
				try {
					// One JValue slot holds the single argument; stackalloc keeps it on the stack
					// for the duration of the call, which is why the member is unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCsatExpiryInterval_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsatExpiryInterval", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler pair for doesCsatAutoExpire and setCsatAutoExpire, using the same lazily cached
		/// delegate scheme as the interval accessors.
		/// </summary>
		static Delegate cb_doesCsatAutoExpire;
#pragma warning disable 0169
		static Delegate GetDoesCsatAutoExpireHandler ()
		{
			if (cb_doesCsatAutoExpire == null)
				cb_doesCsatAutoExpire = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DoesCsatAutoExpire);
			return cb_doesCsatAutoExpire;
		}

		/// <summary>
		/// Forwards a Java call to the virtual DoesCsatAutoExpire, so a managed override supplies
		/// the answer.
		/// </summary>
		static bool n_DoesCsatAutoExpire (IntPtr jnienv, IntPtr native__this)
		{
			CsatConfig __this = global::Java.Lang.Object.GetObject<CsatConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DoesCsatAutoExpire ();
		}
#pragma warning restore 0169

		static Delegate cb_setCsatAutoExpire_Z;
#pragma warning disable 0169
		static Delegate GetSetCsatAutoExpire_ZHandler ()
		{
			if (cb_setCsatAutoExpire_Z == null)
				cb_setCsatAutoExpire_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCsatAutoExpire_Z);
			return cb_setCsatAutoExpire_Z;
		}

		/// <summary>
		/// Passes the Java boolean p0 on to the virtual SetCsatAutoExpire of the managed peer.
		/// </summary>
		static void n_SetCsatAutoExpire_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			CsatConfig __this = global::Java.Lang.Object.GetObject<CsatConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCsatAutoExpire (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached IDs for the boolean pair, which is exposed as two methods rather than as one
		/// property.
		/// </summary>
		static IntPtr id_doesCsatAutoExpire;
		static IntPtr id_setCsatAutoExpire_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatConfig']/method[@name='doesCsatAutoExpire' and count(parameter)=0]"
		[global::Android.Runtime.Register ("doesCsatAutoExpire", "()Z", "GetDoesCsatAutoExpireHandler")]
		public unsafe virtual bool DoesCsatAutoExpire ()
		{
			if (id_doesCsatAutoExpire == IntPtr.Zero)
				id_doesCsatAutoExpire = JNIEnv.GetMethodID (class_ref, "doesCsatAutoExpire", "()Z");
			try {

				// Same virtual versus nonvirtual choice as CsatExpiryInterval; the Java boolean is
				// returned without further checks.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_doesCsatAutoExpire);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doesCsatAutoExpire", "()Z"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatConfig']/method[@name='setCsatAutoExpire' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setCsatAutoExpire", "(Z)V", "GetSetCsatAutoExpire_ZHandler")]
		public unsafe virtual void SetCsatAutoExpire (bool p0)
		{
			if (id_setCsatAutoExpire_Z == IntPtr.Zero)
				id_setCsatAutoExpire_Z = JNIEnv.GetMethodID (class_ref, "setCsatAutoExpire", "(Z)V");
			try {
				// The flag goes into a single JValue and no local reference is created, so nothing
				// has to be released afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCsatAutoExpire_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsatAutoExpire", "(Z)V"), __args);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/CsatResponse", DoNotGenerateAcw=true)]
	public partial class CsatResponse : global::Java.Lang.Object, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// CsatResponse repeats CsatConfig's class-reference caching, threshold members and two
		/// constructors, pointed at its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/CsatResponse", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CsatResponse); }
		}

		protected CsatResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/constructor[@name='CsatResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public CsatResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclass instances are created through their own Java type; exact CsatResponse
				// instances use the cached <init>()V ID.
				if (GetType () != typeof (CsatResponse)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// The callbacks from here to n_SetStars_I cover each of the ten Java methods this wrapper
		/// exposes. Each delegate is built on first request and kept in its static field.
		/// </summary>
		static Delegate cb_getConversationId;
#pragma warning disable 0169
		static Delegate GetGetConversationIdHandler ()
		{
			if (cb_getConversationId == null)
				cb_getConversationId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetConversationId);
			return cb_getConversationId;
		}

		/// <summary>
		/// A Java long return maps straight to a C# long, so the peer's ConversationId is passed
		/// back as is.
		/// </summary>
		static long n_GetConversationId (IntPtr jnienv, IntPtr native__this)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ConversationId;
		}
#pragma warning restore 0169

		static Delegate cb_getCsatId;
#pragma warning disable 0169
		static Delegate GetGetCsatIdHandler ()
		{
			if (cb_getCsatId == null)
				cb_getCsatId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCsatId);
			return cb_getCsatId;
		}

		static long n_GetCsatId (IntPtr jnienv, IntPtr native__this)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CsatId;
		}
#pragma warning restore 0169

		static Delegate cb_getResponse;
#pragma warning disable 0169
		static Delegate GetGetResponseHandler ()
		{
			if (cb_getResponse == null)
				cb_getResponse = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponse);
			return cb_getResponse;
		}

		static IntPtr n_GetResponse (IntPtr jnienv, IntPtr native__this)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Response is a managed string, so it is turned into a new Java string, and that local
			// reference is what the Java caller receives.
			return JNIEnv.NewString (__this.Response);
		}
#pragma warning restore 0169

		static Delegate cb_getStars;
#pragma warning disable 0169
		static Delegate GetGetStarsHandler ()
		{
			if (cb_getStars == null)
				cb_getStars = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStars);
			return cb_getStars;
		}

		static int n_GetStars (IntPtr jnienv, IntPtr native__this)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Stars;
		}
#pragma warning restore 0169

		static Delegate cb_issueResolved;
#pragma warning disable 0169
		static Delegate GetIssueResolvedHandler ()
		{
			if (cb_issueResolved == null)
				cb_issueResolved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IssueResolved);
			return cb_issueResolved;
		}

		static bool n_IssueResolved (IntPtr jnienv, IntPtr native__this)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IssueResolved ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter callbacks return IntPtr rather than void because the Java setters return a
		/// CsatResponse.
		/// </summary>
		static Delegate cb_setConversationId_J;
#pragma warning disable 0169
		static Delegate GetSetConversationId_JHandler ()
		{
			if (cb_setConversationId_J == null)
				cb_setConversationId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetConversationId_J);
			return cb_setConversationId_J;
		}

		static IntPtr n_SetConversationId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the CsatResponse returned by the managed SetConversationId
			// into a local JNI reference, which becomes the Java result.
			return JNIEnv.ToLocalJniHandle (__this.SetConversationId (p0));
		}
#pragma warning restore 0169

		static Delegate cb_setCsatId_J;
#pragma warning disable 0169
		static Delegate GetSetCsatId_JHandler ()
		{
			if (cb_setCsatId_J == null)
				cb_setCsatId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_SetCsatId_J);
			return cb_setCsatId_J;
		}

		static IntPtr n_SetCsatId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetCsatId (p0));
		}
#pragma warning restore 0169

		static Delegate cb_setIssueResolved_Z;
#pragma warning disable 0169
		static Delegate GetSetIssueResolved_ZHandler ()
		{
			if (cb_setIssueResolved_Z == null)
				cb_setIssueResolved_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetIssueResolved_Z);
			return cb_setIssueResolved_Z;
		}

		static IntPtr n_SetIssueResolved_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetIssueResolved (p0));
		}
#pragma warning restore 0169

		static Delegate cb_setResponse_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetResponse_Ljava_lang_String_Handler ()
		{
			if (cb_setResponse_Ljava_lang_String_ == null)
				cb_setResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetResponse_Ljava_lang_String_);
			return cb_setResponse_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string without taking its reference (DoNotTransfer), forwards
		/// it to SetResponse, and hands the returned wrapper back to Java as a local handle.
		/// </summary>
		static IntPtr n_SetResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetResponse (p0));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_setStars_I;
#pragma warning disable 0169
		static Delegate GetSetStars_IHandler ()
		{
			if (cb_setStars_I == null)
				cb_setStars_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetStars_I);
			return cb_setStars_I;
		}

		/// <summary>
		/// A Java int maps to a C# int, so the star value passes through with no range check here.
		/// </summary>
		static IntPtr n_SetStars_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			CsatResponse __this = global::Java.Lang.Object.GetObject<CsatResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetStars (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only in C#: the value is written through the chaining SetConversationId method,
		/// which returns CsatResponse rather than void.
		/// </summary>
		static IntPtr id_getConversationId;
		public unsafe virtual long ConversationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='getConversationId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConversationId", "()J", "GetGetConversationIdHandler")]
			get {
				if (id_getConversationId == IntPtr.Zero)
					id_getConversationId = JNIEnv.GetMethodID (class_ref, "getConversationId", "()J");
				try {

					// Same threshold test as the other getters: a cached ID with a virtual call
					// for exact instances, and a per-call lookup with a nonvirtual call for
					// subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getConversationId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConversationId", "()J"));
				} finally {
				}
			}
		}

		static IntPtr id_getCsatId;
		public unsafe virtual long CsatId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='getCsatId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCsatId", "()J", "GetGetCsatIdHandler")]
			get {
				if (id_getCsatId == IntPtr.Zero)
					id_getCsatId = JNIEnv.GetMethodID (class_ref, "getCsatId", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getCsatId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCsatId", "()J"));
				} finally {
				}
			}
		}

		static IntPtr id_getResponse;
		public unsafe virtual string? Response {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='getResponse' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getResponse", "()Ljava/lang/String;", "GetGetResponseHandler")]
			get {
				if (id_getResponse == IntPtr.Zero)
					id_getResponse = JNIEnv.GetMethodID (class_ref, "getResponse", "()Ljava/lang/String;");
				try {

					// CallObjectMethod yields a local reference to a Java string. GetString with
					// TransferLocalRef converts it to a C# string and releases that reference, so
					// repeated reads do not fill the local reference table.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getResponse), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResponse", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getStars;
		/// <summary>
		/// Stars comes back as a Java int with no conversion or validation.
		/// </summary>
		public unsafe virtual int Stars {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='getStars' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStars", "()I", "GetGetStarsHandler")]
			get {
				if (id_getStars == IntPtr.Zero)
					id_getStars = JNIEnv.GetMethodID (class_ref, "getStars", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStars);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStars", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// The boolean is read with the same virtual or nonvirtual choice as the getters.
		/// </summary>
		static IntPtr id_issueResolved;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='issueResolved' and count(parameter)=0]"
		[global::Android.Runtime.Register ("issueResolved", "()Z", "GetIssueResolvedHandler")]
		public unsafe virtual bool IssueResolved ()
		{
			if (id_issueResolved == IntPtr.Zero)
				id_issueResolved = JNIEnv.GetMethodID (class_ref, "issueResolved", "()Z");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_issueResolved);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "issueResolved", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Chaining setter. The Java method returns a CsatResponse, which GetObject wraps, and the
		/// wrapper takes over the returned local reference through TransferLocalRef. This lets
		/// calls be written as r.SetConversationId(7).SetStars(4).
		/// </summary>
		static IntPtr id_setConversationId_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='setConversationId' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("setConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/CsatResponse;", "GetSetConversationId_JHandler")]
		public unsafe virtual global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse SetConversationId (long p0)
		{
			if (id_setConversationId_J == IntPtr.Zero)
				id_setConversationId_J = JNIEnv.GetMethodID (class_ref, "setConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/CsatResponse;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallObjectMethod  (Handle, id_setConversationId_J, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConversationId", "(J)Lcom/sellelio/consumer/sdk/beans/CsatResponse;"), __args), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Same shape as SetConversationId, with the long id written into the single JValue.
		/// </summary>
		static IntPtr id_setCsatId_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='setCsatId' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("setCsatId", "(J)Lcom/sellelio/consumer/sdk/beans/CsatResponse;", "GetSetCsatId_JHandler")]
		public unsafe virtual global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse SetCsatId (long p0)
		{
			if (id_setCsatId_J == IntPtr.Zero)
				id_setCsatId_J = JNIEnv.GetMethodID (class_ref, "setCsatId", "(J)Lcom/sellelio/consumer/sdk/beans/CsatResponse;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallObjectMethod  (Handle, id_setCsatId_J, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCsatId", "(J)Lcom/sellelio/consumer/sdk/beans/CsatResponse;"), __args), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Boolean version of the chaining setter.
		/// </summary>
		static IntPtr id_setIssueResolved_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='setIssueResolved' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("setIssueResolved", "(Z)Lcom/sellelio/consumer/sdk/beans/CsatResponse;", "GetSetIssueResolved_ZHandler")]
		public unsafe virtual global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse SetIssueResolved (bool p0)
		{
			if (id_setIssueResolved_Z == IntPtr.Zero)
				id_setIssueResolved_Z = JNIEnv.GetMethodID (class_ref, "setIssueResolved", "(Z)Lcom/sellelio/consumer/sdk/beans/CsatResponse;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallObjectMethod  (Handle, id_setIssueResolved_Z, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIssueResolved", "(Z)Lcom/sellelio/consumer/sdk/beans/CsatResponse;"), __args), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		static IntPtr id_setResponse_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='setResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setResponse", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/CsatResponse;", "GetSetResponse_Ljava_lang_String_Handler")]
		public unsafe virtual global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse SetResponse (string? p0)
		{
			if (id_setResponse_Ljava_lang_String_ == IntPtr.Zero)
				id_setResponse_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setResponse", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/CsatResponse;");
			// The C# string must become a Java string before it can be passed. The local reference
			// is created before the try, so the finally block always has a value to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallObjectMethod  (Handle, id_setResponse_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setResponse", "(Ljava/lang/String;)Lcom/sellelio/consumer/sdk/beans/CsatResponse;"), __args), JniHandleOwnership.TransferLocalRef)!;
				return __ret;
			} finally {
				// Deletes the argument string's local reference on every exit, including when the
				// Java call throws, so repeated calls do not accumulate references.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Int version of the chaining setter; any value, including zero or a negative number, is
		/// passed to Java unchanged.
		/// </summary>
		static IntPtr id_setStars_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='CsatResponse']/method[@name='setStars' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setStars", "(I)Lcom/sellelio/consumer/sdk/beans/CsatResponse;", "GetSetStars_IHandler")]
		public unsafe virtual global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse SetStars (int p0)
		{
			if (id_setStars_I == IntPtr.Zero)
				id_setStars_I = JNIEnv.GetMethodID (class_ref, "setStars", "(I)Lcom/sellelio/consumer/sdk/beans/CsatResponse;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallObjectMethod  (Handle, id_setStars_I, __args), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.CsatResponse> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStars", "(I)Lcom/sellelio/consumer/sdk/beans/CsatResponse;"), __args), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='DefaultConversationConfig']"
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/DefaultConversationConfig", DoNotGenerateAcw=true)]
	public partial class DefaultConversationConfig : global::Com.Sellelio.Consumer.Sdk.Beans.ConversationConfig {
		/// <summary>
		/// DefaultConversationConfig derives from ConversationConfig. new hides that base's
		/// class_ref and handle cache and points them at this Java class instead.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/DefaultConversationConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DefaultConversationConfig); }
		}

		/// <summary>
		/// Wraps an existing Java DefaultConversationConfig; the reference and its ownership pass
		/// up through ConversationConfig's constructor.
		/// </summary>
		protected DefaultConversationConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='DefaultConversationConfig']/constructor[@name='DefaultConversationConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public DefaultConversationConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Only constructors are declared here, so creation mirrors the other two classes:
				// subclass types by GetType(), the exact type by the cached <init>()V ID.
				if (GetType () != typeof (DefaultConversationConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs <init>()V on the object whose handle was attached just
				// before.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
