/*
 * Exposes a Java bean to C# that holds a long marketing id and three int values named delivered,
 * seen and clicked, along with its nested Java builder. Each managed member looks up its JNI
 * method ID once, keeps it in a static field, and forwards the call through JNIEnv to the Java
 * object behind Handle; any Java object that comes back is wrapped in a managed peer. Calls also
 * run the other way: the Register attribute on each member names a Get…Handler method, whose
 * delegate lets Java reach a managed override through a static n_ callback. A caller creates a
 * Builder, chains MarketingId, Delivered, Seen and Clicked, then calls Build; the properties of
 * the resulting status object call the Java getters and setters directly.
 */
using System;
using Android.Runtime;

namespace Com.Sellelio.Consumer.Sdk.Beans {

	/// <summary><para>A class that holds the status of a marketing message. The message may have been delivered, seen or clicked.</para></summary>
	/// <java-name>com/sellelio/consumer/sdk/beans/MarketingMessageStatus</java-name>
	[global::Android.Runtime.Register ("com/sellelio/consumer/sdk/beans/MarketingMessageStatus", DoNotGenerateAcw=true)]
	public class MarketingMessageStatus : global::Java.Lang.Object {


		/// <summary>
		/// <para>Builder class to construct an instance of marketing message status.</para>
		/// </summary>
		[Register ("com/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Holds the cached JNI class reference for the Java builder class; it starts as
			/// IntPtr.Zero and is filled by the first FindClass call through class_ref.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// FindClass receives java_class_handle by ref, so only the first access pays for the
			/// class lookup and later accesses reuse the stored handle; every method ID in Builder
			/// is resolved against this class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// The runtime and the member bodies below compare against this class and ThresholdType
			/// to tell whether the instance is exactly this binding type or a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Shared by every Builder instance; a concurrent first construction may look it up
			/// twice, but both lookups store the same method ID.
			/// </summary>
			static IntPtr id_ctor;
			/// <summary>
			/// Used when an existing Java object has to be wrapped: the transfer value tells the
			/// base class whether to take over, copy or leave the incoming reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			[Register (".ctor", "()V", "")]
			public unsafe Builder ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A handle may already be set if the Java side created the object first and is now
				// activating this managed peer; creating a second Java object would break the
				// pairing, so construction stops here.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the Java object must be an instance of the
					// subclass's own Java type so that overridden methods can be routed back to
					// C#; that is why the type is passed rather than the cached constructor ID.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// Exact Builder instances go through the cached no-argument constructor ID
					// ("()V" means no parameters and a void return) against class_ref.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);

					// StartCreateInstance only allocates the Java object, and this call runs its
					// constructor; the handle is already set by then, so the managed peer is
					// linked before any Java constructor code can call back into it.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// The callback delegate is created lazily and kept in a static field, so the same
			/// delegate instance is handed to Java each time and is not collected while Java still
			/// holds it.
			/// </summary>
			static Delegate cb_build;
			static IntPtr id_build;
#pragma warning disable 0169
			/// <summary>
			/// Not called from C#; the Register attribute on Build names this method so that the
			/// runtime can fetch the delegate when it binds the Java build method to a managed
			/// override.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java enters here when a managed subclass overrides Build. The Java reference is
			/// borrowed, so DoNotTransfer leaves its ownership with the caller, and the result is
			/// turned into a new local JNI reference for Java to receive. The null-forgiving
			/// operator assumes a managed peer exists for native__this.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <java-name>build</java-name>
			[Register ("build", "()Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus;", "GetBuildHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus? Build ()
			{
				// The signature "()L…MarketingMessageStatus;" means no arguments and a return of
				// that Java class; the ID is resolved once per process and reused.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus;");
				try {

					// If the instance is exactly Builder, a virtual call suffices. For a subclass,
					// the nonvirtual call runs the Java implementation declared on ThresholdClass;
					// a virtual call would land back in the subclass override through n_Build and
					// recurse without end when that override calls base.Build. On this path the
					// method ID is looked up on every call instead of being cached.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Field pair for the clicked builder step: the delegate Java uses to call a managed
			/// override, and the cached ID used for calls into Java.
			/// </summary>
			static Delegate cb_clicked_I;
			static IntPtr id_clicked_I;
#pragma warning disable 0169
			static Delegate GetClicked_IHandler ()
			{
				if (cb_clicked_I == null)
					cb_clicked_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Clicked_I);
				return cb_clicked_I;
			}

			/// <summary>
			/// Passes the int Java supplied straight to the managed Clicked override and returns
			/// the builder it produces to Java as a local reference.
			/// </summary>
			static IntPtr n_Clicked_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Clicked (p0));
			}
#pragma warning restore 0169

			/// <java-name>clicked</java-name>
			[Register ("clicked", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;", "GetClicked_IHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder? Clicked (int p0)
			{
				// "(I)L…Builder;" means one int parameter and a builder as the return value, which
				// is what allows calls to be chained.
				if (id_clicked_I == IntPtr.Zero)
					id_clicked_I = JNIEnv.GetMethodID (class_ref, "clicked", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;");
				try {
					// JNI takes arguments as a JValue array; one stack slot matches the single int
					// parameter, and stackalloc memory is only valid for the duration of this
					// call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_clicked_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clicked", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delivered follows the same pattern as Clicked: a lazily created callback delegate
			/// and a method ID resolved on first use.
			/// </summary>
			static Delegate cb_delivered_I;
			static IntPtr id_delivered_I;
#pragma warning disable 0169
			static Delegate GetDelivered_IHandler ()
			{
				if (cb_delivered_I == null)
					cb_delivered_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Delivered_I);
				return cb_delivered_I;
			}

			/// <summary>
			/// Entry point from Java into a managed Delivered override; p0 is forwarded without any
			/// checks, and the value is validated or stored on the Java side, not here.
			/// </summary>
			static IntPtr n_Delivered_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Delivered (p0));
			}
#pragma warning restore 0169

			/// <java-name>delivered</java-name>
			[Register ("delivered", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;", "GetDelivered_IHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder? Delivered (int p0)
			{
				// Cached per process, like the other IDs; the nonvirtual branch below resolves the
				// ID against ThresholdClass on every call.
				if (id_delivered_I == IntPtr.Zero)
					id_delivered_I = JNIEnv.GetMethodID (class_ref, "delivered", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_delivered_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "delivered", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// The suffix J marks the long parameter in JNI notation, in the same way that _I marks
			/// int on the other steps.
			/// </summary>
			static Delegate cb_marketingId_J;
			static IntPtr id_marketingId_J;
#pragma warning disable 0169
			static Delegate GetMarketingId_JHandler ()
			{
				if (cb_marketingId_J == null)
					cb_marketingId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_MarketingId_J);
				return cb_marketingId_J;
			}

			/// <summary>
			/// The delegate type uses long for p0 so that it matches the 64-bit "J" parameter Java
			/// passes; an int here would not fit the native signature.
			/// </summary>
			static IntPtr n_MarketingId_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.MarketingId (p0));
			}
#pragma warning restore 0169

			/// <java-name>marketingId</java-name>
			[Register ("marketingId", "(J)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;", "GetMarketingId_JHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder? MarketingId (long p0)
			{
				// "(J)L…Builder;" reads as one long parameter returning the builder, for example
				// MarketingId(42L) sends 42 as a 64-bit value.
				if (id_marketingId_J == IntPtr.Zero)
					id_marketingId_J = JNIEnv.GetMethodID (class_ref, "marketingId", "(J)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;");
				try {
					// JValue has a long constructor, so the full 64-bit id reaches Java without
					// being truncated.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_marketingId_J, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "marketingId", "(J)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Seen completes the builder's set of int setters, using the same delegate and
			/// method-ID caching as Delivered and Clicked.
			/// </summary>
			static Delegate cb_seen_I;
			static IntPtr id_seen_I;
#pragma warning disable 0169
			static Delegate GetSeen_IHandler ()
			{
				if (cb_seen_I == null)
					cb_seen_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Seen_I);
				return cb_seen_I;
			}

			/// <summary>
			/// Java calls this only for managed subclasses that override Seen; the wrapped return
			/// value becomes a local reference owned by the Java caller.
			/// </summary>
			static IntPtr n_Seen_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Seen (p0));
			}
#pragma warning restore 0169

			/// <java-name>seen</java-name>
			[Register ("seen", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;", "GetSeen_IHandler")]
			public virtual unsafe global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder? Seen (int p0)
			{
				// Every builder step wraps its result with TransferLocalRef, so the managed
				// wrapper takes ownership of the local reference that Java returns.
				if (id_seen_I == IntPtr.Zero)
					id_seen_I = JNIEnv.GetMethodID (class_ref, "seen", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallObjectMethod  (Handle, id_seen_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "seen", "(I)Lcom/sellelio/consumer/sdk/beans/MarketingMessageStatus$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

		/// <summary>
		/// Cached class reference for the outer Java class, separate from the one Builder keeps for
		/// its nested class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/sellelio/consumer/sdk/beans/MarketingMessageStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Property accessors below compare GetType() with ThresholdType to choose between virtual
		/// and nonvirtual JNI calls, just as Builder does.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MarketingMessageStatus); }
		}

		/// <summary>
		/// Build goes through this constructor path when it wraps the Java object it returns;
		/// GetObject hands over the local reference with TransferLocalRef.
		/// </summary>
		protected MarketingMessageStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='MarketingMessageStatus']"
		[Register (".ctor", "()V", "")]
		public unsafe MarketingMessageStatus ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java allocation if a handle is already present, which happens when the Java
			// side created the object and is activating its managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclasses need their own Java type instantiated so that their overrides are
				// reachable from Java; exact instances use the cached constructor ID below.
				if (GetType () != typeof (MarketingMessageStatus)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is shared by all instances and is resolved only the first
				// time an exact MarketingMessageStatus is created.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);

				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// The clicked value uses two delegate/ID pairs, one for the getter and one for the setter,
		/// because Java exposes them as separate methods.
		/// </summary>
		static Delegate cb_getClicked;
		static IntPtr id_getClicked;
#pragma warning disable 0169
		static Delegate GetGetClickedHandler ()
		{
			if (cb_getClicked == null)
				cb_getClicked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetClicked);
			return cb_getClicked;
		}

		/// <summary>
		/// Java reads a managed override of the Clicked getter through this method; the int goes
		/// back as the JNI return value without any conversion.
		/// </summary>
		static int n_GetClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Clicked;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter counterpart; the delegate is an Action because the Java setter returns void.
		/// </summary>
		static Delegate cb_setClicked_I;
		static IntPtr id_setClicked_I;
#pragma warning disable 0169
		static Delegate GetSetClicked_IHandler ()
		{
			if (cb_setClicked_I == null)
				cb_setClicked_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetClicked_I);
			return cb_setClicked_I;
		}

		/// <summary>
		/// Assigns the int from Java to the managed property, which runs any setter override in a
		/// subclass.
		/// </summary>
		static void n_SetClicked_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clicked = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors are virtual so that a subclass can override either one; Java reaches
		/// those overrides through n_GetClicked and n_SetClicked_I.
		/// </summary>
		public virtual unsafe int Clicked {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='MarketingMessageStatus']/method[@name='getClicked' and count(parameter)=0]"
			[Register ("getClicked", "()I", "GetGetClickedHandler")]
			get {
				// "()I" means no parameters with an int result, so CallIntMethod reads the value
				// straight from the Java getter.
				if (id_getClicked == IntPtr.Zero)
					id_getClicked = JNIEnv.GetMethodID (class_ref, "getClicked", "()I");
				try {

					// The nonvirtual branch stops a subclass override that calls base.Clicked from
					// dispatching back into itself through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getClicked);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClicked", "()I"));
				} finally {
				}
			}
			[Register ("setClicked", "(I)V", "GetSetClicked_IHandler")]
			set {
				// The setter resolves its own ID against "(I)V", one int argument and no result;
				// nothing is returned, so any validation happens inside Java.
				if (id_setClicked_I == IntPtr.Zero)
					id_setClicked_I = JNIEnv.GetMethodID (class_ref, "setClicked", "(I)V");
				try {
					// The implicit value keyword is the property's assigned int; it is packed into
					// one JValue slot for the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setClicked_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClicked", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delivered mirrors Clicked exactly, with separate cached IDs for getDelivered and
		/// setDelivered.
		/// </summary>
		static Delegate cb_getDelivered;
		static IntPtr id_getDelivered;
#pragma warning disable 0169
		static Delegate GetGetDeliveredHandler ()
		{
			if (cb_getDelivered == null)
				cb_getDelivered = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDelivered);
			return cb_getDelivered;
		}

		static int n_GetDelivered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Delivered;
		}
#pragma warning restore 0169

		/// <summary>
		/// The delegate used when Java calls a managed Delivered setter override; it is built once
		/// and then reused.
		/// </summary>
		static Delegate cb_setDelivered_I;
		static IntPtr id_setDelivered_I;
#pragma warning disable 0169
		static Delegate GetSetDelivered_IHandler ()
		{
			if (cb_setDelivered_I == null)
				cb_setDelivered_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDelivered_I);
			return cb_setDelivered_I;
		}

		static void n_SetDelivered_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Delivered = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes always go to the Java object on each access; the property keeps no C#
		/// copy, so two reads can differ if Java code changes the value in between.
		/// </summary>
		public virtual unsafe int Delivered {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='MarketingMessageStatus']/method[@name='getDelivered' and count(parameter)=0]"
			[Register ("getDelivered", "()I", "GetGetDeliveredHandler")]
			get {
				if (id_getDelivered == IntPtr.Zero)
					id_getDelivered = JNIEnv.GetMethodID (class_ref, "getDelivered", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDelivered);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDelivered", "()I"));
				} finally {
				}
			}
			[Register ("setDelivered", "(I)V", "GetSetDelivered_IHandler")]
			set {
				if (id_setDelivered_I == IntPtr.Zero)
					id_setDelivered_I = JNIEnv.GetMethodID (class_ref, "setDelivered", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDelivered_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDelivered", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// MarketingId is the only property stored as long, so its getter uses the "()J" signature
		/// and CallLongMethod.
		/// </summary>
		static Delegate cb_getMarketingId;
		static IntPtr id_getMarketingId;
#pragma warning disable 0169
		static Delegate GetGetMarketingIdHandler ()
		{
			if (cb_getMarketingId == null)
				cb_getMarketingId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMarketingId);
			return cb_getMarketingId;
		}

		static long n_GetMarketingId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MarketingId;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter pair for the long id; n_SetMarketingId_J receives a 64-bit p0 from Java.
		/// </summary>
		static Delegate cb_setMarketingId_J;
		static IntPtr id_setMarketingId_J;
#pragma warning disable 0169
		static Delegate GetSetMarketingId_JHandler ()
		{
			if (cb_setMarketingId_J == null)
				cb_setMarketingId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMarketingId_J);
			return cb_setMarketingId_J;
		}

		static void n_SetMarketingId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarketingId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Values travel as 64-bit on both sides, so any long, from long.MinValue to long.MaxValue,
		/// round-trips through Java without truncation.
		/// </summary>
		public virtual unsafe long MarketingId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='MarketingMessageStatus']/method[@name='getMarketingId' and count(parameter)=0]"
			[Register ("getMarketingId", "()J", "GetGetMarketingIdHandler")]
			get {
				if (id_getMarketingId == IntPtr.Zero)
					id_getMarketingId = JNIEnv.GetMethodID (class_ref, "getMarketingId", "()J");
				try {

					// Chooses CallLongMethod for exact instances and the nonvirtual long call for
					// subclasses, so that a base call from an override runs the Java getter
					// instead of recursing.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getMarketingId);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMarketingId", "()J"));
				} finally {
				}
			}
			[Register ("setMarketingId", "(J)V", "GetSetMarketingId_JHandler")]
			set {
				if (id_setMarketingId_J == IntPtr.Zero)
					id_setMarketingId_J = JNIEnv.GetMethodID (class_ref, "setMarketingId", "(J)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The long overload of JValue keeps the whole id for the "(J)V" setter.
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMarketingId_J, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMarketingId", "(J)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Seen returns to the int pattern that Clicked and Delivered use, with its own getter
		/// delegate and method ID.
		/// </summary>
		static Delegate cb_getSeen;
		static IntPtr id_getSeen;
#pragma warning disable 0169
		static Delegate GetGetSeenHandler ()
		{
			if (cb_getSeen == null)
				cb_getSeen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSeen);
			return cb_getSeen;
		}

		static int n_GetSeen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Seen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback pair for seen; the delegate is created once and reused after that.
		/// </summary>
		static Delegate cb_setSeen_I;
		static IntPtr id_setSeen_I;
#pragma warning disable 0169
		static Delegate GetSetSeen_IHandler ()
		{
			if (cb_setSeen_I == null)
				cb_setSeen_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSeen_I);
			return cb_setSeen_I;
		}

		static void n_SetSeen_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus __this = global::Java.Lang.Object.GetObject<global::Com.Sellelio.Consumer.Sdk.Beans.MarketingMessageStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Seen = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like the other properties, Seen makes a JNI call on every get or set, so a tight loop
		/// pays for one crossing into Java per access.
		/// </summary>
		public virtual unsafe int Seen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sellelio.consumer.sdk.beans']/class[@name='MarketingMessageStatus']/method[@name='getSeen' and count(parameter)=0]"
			[Register ("getSeen", "()I", "GetGetSeenHandler")]
			get {
				if (id_getSeen == IntPtr.Zero)
					id_getSeen = JNIEnv.GetMethodID (class_ref, "getSeen", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getSeen);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSeen", "()I"));
				} finally {
				}
			}
			[Register ("setSeen", "(I)V", "GetSetSeen_IHandler")]
			set {
				// Setter ID for "(I)V"; the nonvirtual branch below looks the ID up again against
				// ThresholdClass on every subclass call.
				if (id_setSeen_I == IntPtr.Zero)
					id_setSeen_I = JNIEnv.GetMethodID (class_ref, "setSeen", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSeen_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSeen", "(I)V"), __args);
				} finally {
				}
			}
		}

	}
}
